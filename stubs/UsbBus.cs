// Stand-in for a USB bus, for machines without /sys/bus/usb: a root hub with a flash drive and a
// keyboard on its ports, each answering with its device and configuration descriptors and its
// strings. A test sets iSilentPort to have the device on that port answer nothing.
using System.Collections;

internal class StandInUsbDevice : UsbDev
{
	public static uint iSilentPort;

	private byte[] desc;
	private string[] strings;

	/// <summary>
	/// strings[0] is the language list; 1 to 3 are the manufacturer, product and serial number.
	/// </summary>
	private static StandInUsbDevice Make(uint iPort, byte cls, byte pid, byte maxPower, params string[] strings)
	{
		StandInUsbDevice dev = new StandInUsbDevice();
		dev.iHub = 1;
		dev.iPort = iPort;
		dev.strings = strings;
		dev.desc = new byte[] { 18, 1, 0, 2, cls, 0, 0, 64, 0x34, 0x12, pid, 0, 0, 1, 1, 2, 3, 1,
			9, 2, 18, 0, 1, 1, 0, 0x80, maxPower, 9, 4, 0, 0, 0, cls, 0, 0, 0 };
		return dev;
	}

	public static ArrayList Devices()
	{
		return new ArrayList { Make(1, 9, 1, 0, "\u0409", "Stand-in", "Root hub", "0000:00:00.0"),
			Make(2, 0, 2, 100, "\u0409", "Stand-in", "Flash drive", "0001"),
			Make(3, 0, 3, 50, "\u0409", "Stand-in", "Keyboard", "0002") };
	}

	public override byte[] ReadDescriptors()
	{
		return iPort == iSilentPort ? null : (byte[])desc.Clone();
	}

	public override string ReadString(byte idx, ushort lang)
	{
		return iPort == iSilentPort || idx >= strings.Length ? null : strings[idx];
	}
}
