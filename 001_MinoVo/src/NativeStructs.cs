using System.Runtime.InteropServices;

// Native value types of the C++ part of the program. The code reaches most of them only through
// pointers and raw byte offsets, so they are declared empty or with the size those offsets step by;
// fields are given where the code names them.

/// <summary>
/// The window a handle points at (HWND is HWND__*). The code only passes its address around.
/// </summary>
public struct HWND__ { }
internal struct HINSTANCE__ { }
internal struct WideString { }
internal struct NarrowString { }
internal struct TextStream { }
internal struct StreamBuffer { }
internal struct ValueBox { }
internal struct RefBox { }
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _GUID { }
internal struct _RTL_CRITICAL_SECTION { }
internal struct _ULARGE_INTEGER { }
internal struct _OVERLAPPED { }
internal struct _SP_DEVINFO_DATA { }
internal struct _SP_DEVICE_INTERFACE_DATA { }
internal struct _SP_DEVICE_INTERFACE_DETAIL_DATA_W { }
internal struct _DCB { }
internal struct _COMMTIMEOUTS { }
internal struct _SYSTEM_POWER_STATUS { }
internal struct _SYSTEM_INFO { }
internal struct _SECURITY_ATTRIBUTES { }
internal struct _OSVERSIONINFOW { }
internal struct _IP_ADAPTER_INFO { }
internal struct _IP_ADAPTER_ADDRESSES_XP { }
internal struct _EXCEPTION_POINTERS { }
internal struct _s__ThrowInfo { }
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal unsafe struct tagWAVEINCAPSW
{
    public ushort wMid;
    public ushort wPid;
    public uint vDriverVersion;
    public fixed char szPname[32];
    public uint dwFormats;
    public ushort wChannels;
    public ushort wReserved1;
}
/// <summary>
/// WAVEOUTCAPSW is WAVEINCAPSW's fields and then dwSupport.
/// </summary>
internal struct tagWAVEOUTCAPSW
{
    public tagWAVEINCAPSW In;
    public uint dwSupport;
}
[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct _MIB_IPFORWARDROW { }
internal struct _MIB_IPFORWARDTABLE { }
internal struct _USB_CONFIGURATION_DESCRIPTOR { }
/// <summary>
/// One string descriptor of a USB device, linked after the one before it: the string descriptor
/// (its length, type 3 and its UTF-16 text, which runs on past bString) follows the index and
/// language it was read with.
/// </summary>
internal unsafe struct _STRING_DESCRIPTOR_NODE
{
    public _STRING_DESCRIPTOR_NODE* Next;
    public byte DescriptorIndex;
    public ushort LanguageID;
    public byte bLength;
    public byte bDescriptorType;
    public char bString;
}
internal struct WcharToChar { }
internal struct LogFile2 { }
internal struct BattTest { }
internal struct hlper_lsi { }
internal struct pwrsheme { }
internal struct _videoInfo { }

/// <summary>
/// The standard USB device descriptor; the string indexes sit at bytes 14 to 16.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 18)]
internal struct _USB_DEVICE_DESCRIPTOR
{
    [FieldOffset(14)] public byte iManufacturer;
    [FieldOffset(15)] public byte iProduct;
    [FieldOffset(16)] public byte iSerialNumber;
}

/// <summary>
/// One memory module's SPD data as FillMemLV shows it, filled by Module1.ReadSpd from the module's
/// SPD bytes; the flags of one SPD byte follow each other, bit 0 first.
/// </summary>
internal unsafe struct _SPD_INFO
{
    public byte Module_Type;
    public ushort Module_Size;
    public byte SPD_Used;
    public byte SPD_Total;
    public byte Bank_Rows1;
    public byte Bank_Rows2;
    public byte Bank_Columns1;
    public byte Bank_Columns2;
    public byte Rows;
    public byte Data_Width;
    public byte Signal_Levels;
    public byte Period_Cycle;
    public byte Time_Clock;
    public byte Config_Type;
    public byte Refresh;
    public byte Self_Refresh;
    public byte Sdwidth;
    public byte Sdsame_Width;
    public byte Error_Width;
    public byte Error_Same_Width;
    public byte Back_To_Back;
    public byte Burst_Length_1;
    public byte Burst_Length_2;
    public byte Burst_Length_4;
    public byte Burst_Length_8;
    public byte Burst_Length_P;
    public byte Bank_Num;
    public byte CAS_Latency_1;
    public byte CAS_Latency_2;
    public byte CAS_Latency_3;
    public byte CAS_Latency_4;
    public byte CAS_Latency_5;
    public byte CAS_Latency_6;
    public byte CAS_Latency_7;
    public byte CS_Latency_1;
    public byte CS_Latency_2;
    public byte CS_Latency_3;
    public byte CS_Latency_4;
    public byte CS_Latency_5;
    public byte CS_Latency_6;
    public byte CS_Latency_7;
    public byte WE_Latency_1;
    public byte WE_Latency_2;
    public byte WE_Latency_3;
    public byte WE_Latency_4;
    public byte WE_Latency_5;
    public byte WE_Latency_6;
    public byte WE_Latency_7;
    public byte Buffered_Address;
    public byte Registered_Address;
    public byte On_Card_PLL;
    public byte Buffered_DQMB;
    public byte Registered_DQMB;
    public byte Diff_Clock;
    public byte Redundant_Row;
    public byte Early_RAS;
    public byte Auto_Precharge;
    public byte Pre_Charge_All;
    public byte Write1_Read_Burst;
    public byte Lower_VCC;
    public byte Upper_VCC;
    public byte Cycle_Time_2;
    public byte Access_Time_2;
    public byte Cycle_Time_3;
    public byte Access_Time_3;
    public byte Row_Precharge;
    public byte Row_Active;
    public byte Ras_Cas;
    public byte Ras_Min;
    public byte Ca_Setup;
    public byte Ca_Hold;
    public byte Ds_Setup;
    public byte Ds_Hold;
    public byte Revision;
    public byte Check_Sum;
    public fixed byte Jedec_ID[8];
    public byte Mf_Location;
    public fixed sbyte Mf_Part[19];
    public byte Rev_Code;
    public uint Ass_SN;
    public ushort Speed;
    public byte CLK0_EN;
    public byte CLK1_EN;
    public byte CLK2_EN;
    public byte CLK3_EN;
    public byte Junction_Temp;
}

namespace std
{
    internal struct _Container_base { }
    internal struct _Nonscalar_ptr_iterator_tag { }
    internal struct _Range_checked_iterator_tag { }
    internal struct _Scalar_ptr_iterator_tag { }
    internal struct _Unchanged_checked_iterator_base_type_tag { }
    internal struct _Undefined_move_tag { }
    internal struct random_access_iterator_tag { }
    internal struct forward_iterator_tag { }
    internal struct exception { }
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct string_record { }
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct destructible_record { }
    internal struct string_vector { }
    internal struct checked_iterator { }
    internal struct route_const_iterator { }
    internal struct dword_const_iterator { }
    internal struct route_allocator { }
    internal struct dword_buffer_allocator { }
    internal struct record_allocator { }
    internal struct dword_allocator { }
    internal struct route_iterator { }
    internal struct dword_iterator { }
    internal struct route_buffer_allocator { }
    internal struct handle { }
    internal struct iterator { }
}

namespace CrtImplementationDetails
{
    internal class Progress
    {
        internal enum State { Uninitialized, Started, Completed }
    }
}
