/*
 * Helpers for a hardware test program. The USB code walks a device descriptor and the
 * configuration descriptor block that follows it, either to check whether any string index is set
 * or to fetch every such string in every supported language into a linked list. GetSizeString
 * formats byte counts, and GetVendor maps a text to a Vendors value by matching substrings. The
 * log routines write the lines buffered in a LogFile2 to a LogFileN and then empty the buffer. The
 * remaining methods copy flags between ProcCfg, MemCfg and DiskCfg and fixed-index arrays of
 * controls, where a flag value of 1 means on; the controls must keep the same index order in both
 * directions.
 */
using System;
using System.Windows.Forms;

internal partial class Module1
{
    /// <summary>
    /// Returns 1 if the device or any configuration or interface descriptor names a string, and 0
    /// otherwise. Under the USB layout, type 2 is the configuration descriptor, with iConfiguration
    /// at offset 6, and type 4 is an interface descriptor, with iInterface at offset 8. The walk
    /// starts at the configuration descriptor itself, so its own index is the first one checked.
    /// </summary>
    internal static unsafe int AreThereStringDescriptors(_USB_DEVICE_DESCRIPTOR* DeviceDesc, _USB_CONFIGURATION_DESCRIPTOR* ConfigDesc)
    {
        // If any of the three device string indexes is nonzero, the answer is already 1 (the final
        // return), and the configuration block is never read.
        if (((DeviceDesc->iManufacturer == 0) && (DeviceDesc->iProduct == 0)) && (DeviceDesc->iSerialNumber == 0))
        {
            byte* desc = (byte*) ConfigDesc;
            // wTotalLength is the little-endian ushort at offset 2. It spans the configuration
            // descriptor and every interface, endpoint and class descriptor after it, so descEnd
            // bounds the whole walk.
            byte* descEnd = desc + *((ushort*) (desc + 2));
            // At least the two header bytes, bLength and bDescriptorType, must fit before anything
            // is read.
            if ((desc + 2) < descEnd)
            {
                while ((desc + 2) <= descEnd)
                {
                    byte length = desc[0];
                    // A zero length would never advance the pointer, and a descriptor that runs
                    // past wTotalLength would be read out of bounds. Either case ends the scan
                    // with the result 0.
                    if ((length == 0) || ((desc + length) > descEnd))
                    {
                        break;
                    }
                    byte type = desc[1];
                    if (type != 2)
                    {
                        if (type == 4)
                        {
                            // An interface descriptor whose length is neither 9 nor 11 stops the
                            // scan instead of being skipped.
                            if ((length != 9) && (length != 11))
                            {
                                break;
                            }
                            if (desc[8] != 0)
                            {
                                return 1;
                            }
                        }
                    }
                    else
                    {
                        if (length != 9)
                        {
                            break;
                        }
                        if (desc[6] != 0)
                        {
                            return 1;
                        }
                    }
                    // Step by bLength to the next descriptor. Example with wTotalLength 25:
                    // configuration (9) at 0, interface (9) at 9, endpoint (7, type 5, ignored) at
                    // 18. The next start is 25, and 25 + 2 > 25 ends the loop.
                    desc += length;
                }
            }
            return 0;
        }
        return 1;
    }

    /// <summary>
    /// Returns the head of a singly linked list: the language node first, then one node per string
    /// index and language that was read successfully. Returns null only when the language request
    /// fails.
    /// </summary>
    internal static unsafe _STRING_DESCRIPTOR_NODE* GetAllStringDescriptors(void* hHubDevice, uint ConnectionIndex, _USB_DEVICE_DESCRIPTOR* DeviceDesc, _USB_CONFIGURATION_DESCRIPTOR* ConfigDesc)
    {
        // String descriptor 0 holds the language IDs the device supports; its node heads the list,
        // and every string is then read once in each of those languages.
        _STRING_DESCRIPTOR_NODE* stringDescNode = GetStringDescriptor(hHubDevice, ConnectionIndex, 0, 0);
        // Without the language list there is no language to ask for, so no other string is
        // requested.
        if (null == stringDescNode)
        {
            return null;
        }
        // bLength counts the 2-byte header, and each LANGID takes 2 bytes. For example, bLength 4
        // gives (4 - 2) / 2 = 1 language, and bLength 6 gives 2.
        uint numLanguageIDs = (uint) ((stringDescNode->bLength - 2) / 2);
        ushort* languageIDs = (ushort*) &stringDescNode->bString;
        // tail always points at the last node linked so far. Each GetStringDescriptors call
        // appends after it and returns the new last node.
        _STRING_DESCRIPTOR_NODE* tail = stringDescNode;
        // iManufacturer, iProduct and iSerialNumber, then the configuration and interface strings
        // at the offsets AreThereStringDescriptors reads them from.
        for (byte* index = &DeviceDesc->iManufacturer; index <= &DeviceDesc->iSerialNumber; index++)
        {
            // The pointer walk relies on iManufacturer, iProduct and iSerialNumber being adjacent
            // bytes in _USB_DEVICE_DESCRIPTOR, as in the USB device descriptor layout. An index of
            // 0 means the device names no string there.
            if (*index != 0)
            {
                tail = GetStringDescriptors(hHubDevice, ConnectionIndex, *index, numLanguageIDs, languageIDs, tail);
            }
        }
        byte* desc = (byte*) ConfigDesc;
        byte* descEnd = desc + *((ushort*) (desc + 2));
        // The loop stops on the same bounds as AreThereStringDescriptors: the header must fit, the
        // length must be nonzero, and the descriptor must end within wTotalLength. It does not
        // stop on an interface length other than 9 or 11.
        for (; (desc + 2) <= descEnd && desc[0] != 0 && (desc + desc[0]) <= descEnd; desc += desc[0])
        {
            // at is the offset of the string index byte: 6 for a configuration descriptor, 8 for
            // an interface descriptor, and 0, meaning no index, for every other type.
            int at = desc[1] == 2 ? 6 : desc[1] == 4 ? 8 : 0;
            // desc[0] > at keeps the index byte inside the descriptor. Indexes are not
            // deduplicated, so an index used by several descriptors is fetched again for each one.
            if (at != 0 && desc[0] > at && desc[at] != 0)
            {
                tail = GetStringDescriptors(hHubDevice, ConnectionIndex, desc[at], numLanguageIDs, languageIDs, tail);
            }
        }
        return stringDescNode;
    }

    /// <summary>
    /// Requests one string index once per language, in the order the languages are listed, and
    /// links each node returned after the current tail. Returns the last node actually linked. With
    /// zero languages, the tail comes back unchanged.
    /// </summary>
    internal static unsafe _STRING_DESCRIPTOR_NODE* GetStringDescriptors(void* hHubDevice, uint ConnectionIndex, byte DescriptorIndex, uint NumLanguageIDs, ushort* LanguageIDs, _STRING_DESCRIPTOR_NODE* StringDescNodeTail)
    {
        if (0 < NumLanguageIDs)
        {
            _STRING_DESCRIPTOR_NODE* stringDescNode;
            uint uiRemaining = NumLanguageIDs;
            do
            {
                stringDescNode = GetStringDescriptor(hHubDevice, ConnectionIndex, DescriptorIndex, *LanguageIDs);
                // Next is written even when the request returned null, so a failed language leaves
                // the tail's link null. Because the tail does not move in that case, the next
                // successful request overwrites that same link.
                StringDescNodeTail->Next = stringDescNode;
                if (null != stringDescNode)
                {
                    StringDescNodeTail = stringDescNode;
                }
                // Advance by one 16-bit LANGID.
                LanguageIDs = (ushort*) ((byte*) LanguageIDs + 2);
                uiRemaining--;
            }
            while (uiRemaining > 0);
        }
        return StringDescNodeTail;
    }

    internal static string GetSizeString(ulong ulSize)
    {
        // Each pass divides by 1024, since 0.0009765625 is 1/1024. It stops once the value is
        // under 1024 or three divisions have been made.
        double dSize = ulSize;
        int iUnit = 0;
        if (dSize >= 1024.0)
        {
            do
            {
                dSize *= 0.0009765625;
                iUnit++;
            }
            while (dSize >= 1024.0 && iUnit < 3);
        }
        // The count stops at 3, so a size of 1024^4 bytes or more is given in GB.
        switch (iUnit)
        {
            case 0:
            {
                // The value is rounded to the nearest whole by adding 0.5 and truncating. For
                // example, 1536 bytes gives 1.5 after one pass, then (int)2.0, so the result is "2
                // kb". 5,000,000 bytes gives 4.77 after two passes, which prints "5 MB". Anything
                // under 1024 stays in bytes.
                return (((int) (dSize + 0.5)).ToString() + " bytes");
            }
            case 1:
            {
                return (((int) (dSize + 0.5)).ToString() + " kb");
            }
            case 2:
            {
                return (((int) (dSize + 0.5)).ToString() + " MB");
            }
            case 3:
            {
                // Unlike the smaller units, GB is truncated, not rounded. For example, 2.999 GB
                // prints "2.99 GB".
                int iWhole = (int) dSize;
                // The fraction is truncated to hundredths, always written with two digits. For
                // 2.5 GB this gives 50, which prints "2.50 GB"; 5 hundredths print as "2.05 GB".
                int iHundredths = (int) ((dSize - iWhole) * 100.0);
                if (iHundredths < 0)
                {
                    iHundredths = 0;
                }
                return (((iWhole.ToString() + ".") + iHundredths.ToString("D2")) + " GB");
            }
        }
        return "";
    }

    /// <summary>
    /// Matching ignores case because the text is upper-cased for every test. Each test runs in turn
    /// and overwrites the result, so the last pattern that matches wins. For example, "Lenovo by
    /// Acer" yields Acer, and text matching nothing yields Undefined.
    /// </summary>
    internal static Vendors GetVendor(string str)
    {
        Vendors vendor = Vendors.Undefined;
        if (str.ToUpper().IndexOf("QTW FOR HP") != -1)
        {
            vendor = Vendors.HP;
        }
        if (str.ToUpper().IndexOf("VELOCITY") != -1)
        {
            vendor = Vendors.Velocity;
        }
        if (str.ToUpper().IndexOf("LENOVO") != -1)
        {
            vendor = Vendors.Lenovo;
        }
        if (str.ToUpper().IndexOf("FRYS") != -1)
        {
            vendor = Vendors.Frys;
        }
        if (str.ToUpper().IndexOf("QTW FOR EU") != -1)
        {
            vendor = Vendors.EU;
        }
        if (str.ToUpper().IndexOf("QTW FOR KNOW") != -1)
        {
            vendor = Vendors.Know;
        }
        if (str.ToUpper().IndexOf("QTW FOR XPS") != -1)
        {
            vendor = Vendors.XPS;
        }
        if (str.ToUpper().IndexOf("VOSTRO") != -1)
        {
            vendor = Vendors.Vostro;
        }
        if (str.ToUpper().IndexOf("ACER") != -1)
        {
            vendor = Vendors.Acer;
        }
        if (str.ToUpper().IndexOf("JAPAN") != -1)
        {
            vendor = Vendors.Japan;
        }
        // A text containing "WINDOWS" is mapped to the same value as "JAPAN".
        if (str.ToUpper().IndexOf("WINDOWS") != -1)
        {
            vendor = Vendors.Japan;
        }
        if (str.ToUpper().IndexOf("EPSON") != -1)
        {
            vendor = Vendors.Epson;
        }
        return vendor;
    }

    /// <summary>
    /// Zeroes the two ints at offsets 8 and 12 and returns the same pointer. FreeWcharToChar treats
    /// offset 12 as a buffer address, so this must run first; a converter that never allocated then
    /// frees nothing.
    /// </summary>
    internal static unsafe WcharToChar* InitWcharToChar(WcharToChar* converter)
    {
        *((int*) ((byte*) converter + 8)) = 0;
        *((int*) ((byte*) converter + 12)) = 0;
        return converter;
    }

    internal static unsafe void FreeWcharToChar(WcharToChar* converter)
    {
        // The int at offset 12 is used as the buffer address, and zero means no buffer is held.
        // The field is not reset after free.
        uint uiBuffer = (uint) *((int*) ((byte*) converter + 12));
        if (uiBuffer != 0)
        {
            free((void*) uiBuffer);
        }
    }

    /// <summary>
    /// Writes every buffered line to a LogFileN opened with the UTF-16 string stored at offset
    /// 0x2e, then empties the buffer. The LogFile2 begins with a critical section that is held for
    /// the whole flush.
    /// </summary>
    internal static unsafe void LogFlush(LogFile2* logFile)
    {
        // This serializes the flush with any other code that enters the same critical section at
        // the start of the LogFile2.
        EnterCriticalSection((_RTL_CRITICAL_SECTION*) logFile);
        try
        {
            // Each flush opens its own LogFileN and closes it before returning.
            LogFileN log = new LogFileN();
            log.Init(new string((char*) ((byte*) logFile + 0x2e)));
            LogFile2* buffer = (LogFile2*) ((byte*) logFile + 0x1c);
            // The buffer at offset 0x1c is handed to VectorClear only after all lines have been
            // written. If writing throws, VectorClear is skipped and the lines stay in the buffer.
            if (VectorSize((std.string_vector*) buffer) != 0)
            {
                // The size is read again on every pass, so the loop writes exactly the lines
                // present while the lock is held.
                for (uint i = 0; i < VectorSize((std.string_vector*) buffer); i++)
                {
                    log.Log(new string(StringChars(VectorAt((std.string_vector*) buffer, i))), false);
                }
                log.Close();
                VectorClear((std.string_vector*) buffer);
            }
            // Close runs on every successful path, including an empty buffer, where no line was
            // logged.
            log.Close();
            LeaveCriticalSection((_RTL_CRITICAL_SECTION*) logFile);
        }
        catch (Exception exception)
        {
            // The lock is released before the message box is shown, so a waiting thread is not
            // blocked while the dialog is open.
            LeaveCriticalSection((_RTL_CRITICAL_SECTION*) logFile);
            MessageBox.Show("Exception while Flash: " + exception.Message);
        }
    }

    /// <summary>
    /// Flushes like LogFlush but without entering the critical section. When there are lines to
    /// write, it writes them, clears the buffer and leaves the byte at offset 0x2c set to 1. With
    /// an empty buffer, the method changes nothing.
    /// </summary>
    internal static unsafe void LogClose(LogFile2* logFile)
    {
        try
        {
            LogFile2* buffer = (LogFile2*) ((byte*) logFile + 0x1c);
            if (VectorSize((std.string_vector*) buffer) != 0)
            {
                LogFileN log = new LogFileN();
                log.Init(new string((char*) ((byte*) logFile + 0x2e)));
                if (VectorSize((std.string_vector*) buffer) != 0)
                {
                    for (uint i = 0; i < VectorSize((std.string_vector*) buffer); i++)
                    {
                        log.Log(new string(StringChars(VectorAt((std.string_vector*) buffer, i))), false);
                    }
                    log.Close();
                    *((sbyte*) ((byte*) logFile + 0x2c)) = 0;
                    VectorClear((std.string_vector*) buffer);
                }
                log.Close();
                *((sbyte*) ((byte*) logFile + 0x2c)) = 1;
            }
        }
        catch (Exception exception)
        {
            // An exception skips the buffer clear and the write to offset 0x2c; only the message
            // is shown.
            MessageBox.Show("Exception while Close: " + exception.Message);
        }
    }

    /// <summary>
    /// The first int of battTest is the step count, and the pointer after it is the base address of
    /// the step records. Each record is 0xa68 bytes, and its name string starts at offset 0x204. For
    /// example, index 2 reads at base + 0x14d0 + 0x204. An index outside 0 to count-1 returns "".
    /// </summary>
    internal static unsafe string GetBattStepName(BattTest* battTest, int indx)
    {
        string strName = "";
        if ((indx < *((int*) battTest)) && (indx >= 0))
        {
            // new string(char*) reads up to the first zero character, so the name field of the
            // record must end with a zero character.
            strName = new string((char*) (((indx * 0xa68) + *((long*) ((byte*) battTest + 4))) + 0x204));
        }
        return strName;
    }

    /// <summary>
    /// Sets each of the 32 checkboxes, pCh[0] to pCh[31], from one ProcCfg flag. Only the value 1
    /// checks a box; 0 or any other value clears it. The index order must match SetProcCfg and the
    /// form's array, otherwise flags would change places on a round trip.
    /// </summary>
    internal static void SetProcCheckBoxes(ProcCfg pCfg, CheckBox[] pCh)
    {
        if (pCfg.isIntelEnabled == 1)
        {
            pCh[0].Checked = true;
        }
        else
        {
            pCh[0].Checked = false;
        }
        if (pCfg.isAMDEnabled == 1)
        {
            pCh[1].Checked = true;
        }
        else
        {
            pCh[1].Checked = false;
        }
        if (pCfg.isMMXEnabled == 1)
        {
            pCh[2].Checked = true;
        }
        else
        {
            pCh[2].Checked = false;
        }
        if (pCfg.isSSEEnabled == 1)
        {
            pCh[3].Checked = true;
        }
        else
        {
            pCh[3].Checked = false;
        }
        if (pCfg.is3DNowEnabled == 1)
        {
            pCh[4].Checked = true;
        }
        else
        {
            pCh[4].Checked = false;
        }
        if (pCfg.isGpMoveEnabled == 1)
        {
            pCh[5].Checked = true;
        }
        else
        {
            pCh[5].Checked = false;
        }
        if (pCfg.isGpArithEnabled == 1)
        {
            pCh[6].Checked = true;
        }
        else
        {
            pCh[6].Checked = false;
        }
        if (pCfg.isGpShiftEnabled == 1)
        {
            pCh[7].Checked = true;
        }
        else
        {
            pCh[7].Checked = false;
        }
        if (pCfg.isGpLogicEnabled == 1)
        {
            pCh[8].Checked = true;
        }
        else
        {
            pCh[8].Checked = false;
        }
        if (pCfg.isFpMoveEnabled == 1)
        {
            pCh[9].Checked = true;
        }
        else
        {
            pCh[9].Checked = false;
        }
        if (pCfg.isFpArithEnabled == 1)
        {
            pCh[10].Checked = true;
        }
        else
        {
            pCh[10].Checked = false;
        }
        if (pCfg.isFpTsdEnabled == 1)
        {
            pCh[11].Checked = true;
        }
        else
        {
            pCh[11].Checked = false;
        }
        if (pCfg.isMmxMoveEnabled == 1)
        {
            pCh[12].Checked = true;
        }
        else
        {
            pCh[12].Checked = false;
        }
        if (pCfg.isMmxArithEnabled == 1)
        {
            pCh[13].Checked = true;
        }
        else
        {
            pCh[13].Checked = false;
        }
        if (pCfg.isMmxLogicEnabled == 1)
        {
            pCh[14].Checked = true;
        }
        else
        {
            pCh[14].Checked = false;
        }
        if (pCfg.isMmxShiftEnabled == 1)
        {
            pCh[15].Checked = true;
        }
        else
        {
            pCh[15].Checked = false;
        }
        // From index 16 on, the indexes are written in hex except for 30. For example, isL2Enabled
        // is pCh[30], which is 0x1e, between 0x1d (L1) and 0x1f (L3).
        if (pCfg.isSseMoveEnabled == 1)
        {
            pCh[0x10].Checked = true;
        }
        else
        {
            pCh[0x10].Checked = false;
        }
        if (pCfg.isSseArithEnabled == 1)
        {
            pCh[0x11].Checked = true;
        }
        else
        {
            pCh[0x11].Checked = false;
        }
        if (pCfg.isSseLogicEnabled == 1)
        {
            pCh[0x12].Checked = true;
        }
        else
        {
            pCh[0x12].Checked = false;
        }
        if (pCfg.isSse2FpMoveEnabled == 1)
        {
            pCh[0x13].Checked = true;
        }
        else
        {
            pCh[0x13].Checked = false;
        }
        if (pCfg.isSse2FpArithEnabled == 1)
        {
            pCh[0x14].Checked = true;
        }
        else
        {
            pCh[0x14].Checked = false;
        }
        if (pCfg.isSse2FpLogicEnabled == 1)
        {
            pCh[0x15].Checked = true;
        }
        else
        {
            pCh[0x15].Checked = false;
        }
        if (pCfg.isSse2IntMoveEnabled == 1)
        {
            pCh[0x16].Checked = true;
        }
        else
        {
            pCh[0x16].Checked = false;
        }
        if (pCfg.isSse2IntArithEnabled == 1)
        {
            pCh[0x17].Checked = true;
        }
        else
        {
            pCh[0x17].Checked = false;
        }
        if (pCfg.isSse2IntLogicEnabled == 1)
        {
            pCh[0x18].Checked = true;
        }
        else
        {
            pCh[0x18].Checked = false;
        }
        if (pCfg.isSse2IntShiftEnabled == 1)
        {
            pCh[0x19].Checked = true;
        }
        else
        {
            pCh[0x19].Checked = false;
        }
        if (pCfg.isSse3MoveEnabled == 1)
        {
            pCh[0x1a].Checked = true;
        }
        else
        {
            pCh[0x1a].Checked = false;
        }
        if (pCfg.isSse3ArithEnabled == 1)
        {
            pCh[0x1b].Checked = true;
        }
        else
        {
            pCh[0x1b].Checked = false;
        }
        if (pCfg.isSsse3ArithEnabled == 1)
        {
            pCh[0x1c].Checked = true;
        }
        else
        {
            pCh[0x1c].Checked = false;
        }
        if (pCfg.isL1Enabled == 1)
        {
            pCh[0x1d].Checked = true;
        }
        else
        {
            pCh[0x1d].Checked = false;
        }
        if (pCfg.isL2Enabled == 1)
        {
            pCh[30].Checked = true;
        }
        else
        {
            pCh[30].Checked = false;
        }
        if (pCfg.isL3Enabled == 1)
        {
            pCh[0x1f].Checked = true;
        }
        else
        {
            pCh[0x1f].Checked = false;
        }
    }

    /// <summary>
    /// The inverse of SetProcCheckBoxes: it writes 1 for a checked box and 0 otherwise, using the
    /// same 32 indexes. After a round trip through both methods, each flag is therefore either 0 or
    /// 1.
    /// </summary>
    internal static void SetProcCfg(ProcCfg pCfg, CheckBox[] pCh)
    {
        if (pCh[0].Checked)
        {
            pCfg.isIntelEnabled = 1;
        }
        else
        {
            pCfg.isIntelEnabled = 0;
        }
        if (pCh[1].Checked)
        {
            pCfg.isAMDEnabled = 1;
        }
        else
        {
            pCfg.isAMDEnabled = 0;
        }
        if (pCh[2].Checked)
        {
            pCfg.isMMXEnabled = 1;
        }
        else
        {
            pCfg.isMMXEnabled = 0;
        }
        if (pCh[3].Checked)
        {
            pCfg.isSSEEnabled = 1;
        }
        else
        {
            pCfg.isSSEEnabled = 0;
        }
        if (pCh[4].Checked)
        {
            pCfg.is3DNowEnabled = 1;
        }
        else
        {
            pCfg.is3DNowEnabled = 0;
        }
        if (pCh[5].Checked)
        {
            pCfg.isGpMoveEnabled = 1;
        }
        else
        {
            pCfg.isGpMoveEnabled = 0;
        }
        if (pCh[6].Checked)
        {
            pCfg.isGpArithEnabled = 1;
        }
        else
        {
            pCfg.isGpArithEnabled = 0;
        }
        if (pCh[7].Checked)
        {
            pCfg.isGpShiftEnabled = 1;
        }
        else
        {
            pCfg.isGpShiftEnabled = 0;
        }
        if (pCh[8].Checked)
        {
            pCfg.isGpLogicEnabled = 1;
        }
        else
        {
            pCfg.isGpLogicEnabled = 0;
        }
        if (pCh[9].Checked)
        {
            pCfg.isFpMoveEnabled = 1;
        }
        else
        {
            pCfg.isFpMoveEnabled = 0;
        }
        if (pCh[10].Checked)
        {
            pCfg.isFpArithEnabled = 1;
        }
        else
        {
            pCfg.isFpArithEnabled = 0;
        }
        if (pCh[11].Checked)
        {
            pCfg.isFpTsdEnabled = 1;
        }
        else
        {
            pCfg.isFpTsdEnabled = 0;
        }
        if (pCh[12].Checked)
        {
            pCfg.isMmxMoveEnabled = 1;
        }
        else
        {
            pCfg.isMmxMoveEnabled = 0;
        }
        if (pCh[13].Checked)
        {
            pCfg.isMmxArithEnabled = 1;
        }
        else
        {
            pCfg.isMmxArithEnabled = 0;
        }
        if (pCh[14].Checked)
        {
            pCfg.isMmxLogicEnabled = 1;
        }
        else
        {
            pCfg.isMmxLogicEnabled = 0;
        }
        if (pCh[15].Checked)
        {
            pCfg.isMmxShiftEnabled = 1;
        }
        else
        {
            pCfg.isMmxShiftEnabled = 0;
        }
        if (pCh[0x10].Checked)
        {
            pCfg.isSseMoveEnabled = 1;
        }
        else
        {
            pCfg.isSseMoveEnabled = 0;
        }
        if (pCh[0x11].Checked)
        {
            pCfg.isSseArithEnabled = 1;
        }
        else
        {
            pCfg.isSseArithEnabled = 0;
        }
        if (pCh[0x12].Checked)
        {
            pCfg.isSseLogicEnabled = 1;
        }
        else
        {
            pCfg.isSseLogicEnabled = 0;
        }
        if (pCh[0x13].Checked)
        {
            pCfg.isSse2FpMoveEnabled = 1;
        }
        else
        {
            pCfg.isSse2FpMoveEnabled = 0;
        }
        if (pCh[0x14].Checked)
        {
            pCfg.isSse2FpArithEnabled = 1;
        }
        else
        {
            pCfg.isSse2FpArithEnabled = 0;
        }
        if (pCh[0x15].Checked)
        {
            pCfg.isSse2FpLogicEnabled = 1;
        }
        else
        {
            pCfg.isSse2FpLogicEnabled = 0;
        }
        if (pCh[0x16].Checked)
        {
            pCfg.isSse2IntMoveEnabled = 1;
        }
        else
        {
            pCfg.isSse2IntMoveEnabled = 0;
        }
        if (pCh[0x17].Checked)
        {
            pCfg.isSse2IntArithEnabled = 1;
        }
        else
        {
            pCfg.isSse2IntArithEnabled = 0;
        }
        if (pCh[0x18].Checked)
        {
            pCfg.isSse2IntLogicEnabled = 1;
        }
        else
        {
            pCfg.isSse2IntLogicEnabled = 0;
        }
        if (pCh[0x19].Checked)
        {
            pCfg.isSse2IntShiftEnabled = 1;
        }
        else
        {
            pCfg.isSse2IntShiftEnabled = 0;
        }
        if (pCh[0x1a].Checked)
        {
            pCfg.isSse3MoveEnabled = 1;
        }
        else
        {
            pCfg.isSse3MoveEnabled = 0;
        }
        if (pCh[0x1b].Checked)
        {
            pCfg.isSse3ArithEnabled = 1;
        }
        else
        {
            pCfg.isSse3ArithEnabled = 0;
        }
        if (pCh[0x1c].Checked)
        {
            pCfg.isSsse3ArithEnabled = 1;
        }
        else
        {
            pCfg.isSsse3ArithEnabled = 0;
        }
        if (pCh[0x1d].Checked)
        {
            pCfg.isL1Enabled = 1;
        }
        else
        {
            pCfg.isL1Enabled = 0;
        }
        if (pCh[30].Checked)
        {
            pCfg.isL2Enabled = 1;
        }
        else
        {
            pCfg.isL2Enabled = 0;
        }
        if (pCh[0x1f].Checked)
        {
            pCfg.isL3Enabled = 1;
        }
        else
        {
            pCfg.isL3Enabled = 0;
        }
    }

    /// <summary>
    /// Counts the ProcCfg flags equal to 1 and returns true if the count is nonzero. Only whether
    /// the count is zero matters, and a flag holding any other nonzero value is not counted.
    /// </summary>
    internal static bool isAnyProcSubTestsSelected(ProcCfg pCfg)
    {
        int iNumSubTests = 0;
        if (pCfg.isIntelEnabled == 1)
        {
            // Setting the count to 1 here has the same effect as incrementing it from 0.
            iNumSubTests = 1;
        }
        if (pCfg.isAMDEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isMMXEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isSSEEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.is3DNowEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isGpMoveEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isGpArithEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isGpShiftEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isGpLogicEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isFpMoveEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isFpArithEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isFpTsdEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isMmxMoveEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isMmxArithEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isMmxLogicEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isMmxShiftEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isSseMoveEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isSseArithEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isSseLogicEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isSse2FpMoveEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isSse2FpArithEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isSse2FpLogicEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isSse2IntMoveEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isSse2IntArithEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isSse2IntLogicEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isSse2IntShiftEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isSse3MoveEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isSse3ArithEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isSsse3ArithEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isL1Enabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isL2Enabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isL3Enabled == 1)
        {
            iNumSubTests++;
        }
        return iNumSubTests != 0;
    }

    /// <summary>
    /// Copies 20 checkboxes, pCh[0] to pCh[0x13], into the MemCfg flags as 1 or 0, so the array
    /// needs at least 20 entries. The memory surge flag comes from a radio button instead.
    /// </summary>
    internal static void SetMemCfg(MemCfg pCfg, CheckBox[] pCh, RadioButton[] pRb)
    {
        if (pCh[0].Checked)
        {
            pCfg.isPageFileTestsEnabled = 1;
        }
        else
        {
            pCfg.isPageFileTestsEnabled = 0;
        }
        if (pCh[1].Checked)
        {
            pCfg.isStuckHigh = 1;
        }
        else
        {
            pCfg.isStuckHigh = 0;
        }
        if (pCh[2].Checked)
        {
            pCfg.isStuckLow = 1;
        }
        else
        {
            pCfg.isStuckLow = 0;
        }
        if (pCh[3].Checked)
        {
            pCfg.isSequential = 1;
        }
        else
        {
            pCfg.isSequential = 0;
        }
        if (pCh[4].Checked)
        {
            pCfg.isWeave = 1;
        }
        else
        {
            pCfg.isWeave = 0;
        }
        if (pCh[5].Checked)
        {
            pCfg.isGallop = 1;
        }
        else
        {
            pCfg.isGallop = 0;
        }
        if (pCh[6].Checked)
        {
            pCfg.isMatrix = 1;
        }
        else
        {
            pCfg.isMatrix = 0;
        }
        if (pCh[7].Checked)
        {
            pCfg.isMatrixRandom = 1;
        }
        else
        {
            pCfg.isMatrixRandom = 0;
        }
        if (pCh[8].Checked)
        {
            pCfg.isBounceX = 1;
        }
        else
        {
            pCfg.isBounceX = 0;
        }
        if (pCh[9].Checked)
        {
            pCfg.isBounceRand = 1;
        }
        else
        {
            pCfg.isBounceRand = 0;
        }
        if (pCh[10].Checked)
        {
            pCfg.isBounceDat = 1;
        }
        else
        {
            pCfg.isBounceDat = 0;
        }
        if (pCh[11].Checked)
        {
            pCfg.isToggle1EhEnabled = 1;
        }
        else
        {
            pCfg.isToggle1EhEnabled = 0;
        }
        if (pCh[12].Checked)
        {
            pCfg.isToggleE1hEnabled = 1;
        }
        else
        {
            pCfg.isToggleE1hEnabled = 0;
        }
        if (pCh[13].Checked)
        {
            pCfg.isBounce1Enabled = 1;
        }
        else
        {
            pCfg.isBounce1Enabled = 0;
        }
        if (pCh[14].Checked)
        {
            pCfg.isBounce2Enabled = 1;
        }
        else
        {
            pCfg.isBounce2Enabled = 0;
        }
        if (pCh[15].Checked)
        {
            pCfg.isBounce3Enabled = 1;
        }
        else
        {
            pCfg.isBounce3Enabled = 0;
        }
        if (pCh[0x10].Checked)
        {
            pCfg.isBounce4Enabled = 1;
        }
        else
        {
            pCfg.isBounce4Enabled = 0;
        }
        if (pCh[0x11].Checked)
        {
            pCfg.isMarthWithoutEnabled = 1;
        }
        else
        {
            pCfg.isMarthWithoutEnabled = 0;
        }
        if (pCh[0x12].Checked)
        {
            pCfg.isMarthWithEnabled = 1;
        }
        else
        {
            pCfg.isMarthWithEnabled = 0;
        }
        if (pCh[0x13].Checked)
        {
            pCfg.isWinErrLogEnabled = 1;
        }
        else
        {
            pCfg.isWinErrLogEnabled = 0;
        }
        // This flag is inverted: pRb[0] checked means surge off (0). Only pRb[0] is read, so the
        // surge is on whenever pRb[0] is not checked.
        if (pRb[0].Checked)
        {
            pCfg.isMemSurgeEnabled = 0;
        }
        else
        {
            pCfg.isMemSurgeEnabled = 1;
        }
    }

    /// <summary>
    /// Returns true if any of the 20 checkbox-backed flags is 1. isMemSurgeEnabled is not counted,
    /// so a configuration with only the surge on counts as nothing selected.
    /// </summary>
    internal static bool isAnyMemSubTestsSelected(MemCfg pCfg)
    {
        int iNumSubTests = 0;
        if (pCfg.isPageFileTestsEnabled == 1)
        {
            iNumSubTests = 1;
        }
        if (pCfg.isStuckHigh == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isStuckLow == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isSequential == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isWeave == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isGallop == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isMatrix == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isMatrixRandom == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isBounceX == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isBounceRand == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isBounceDat == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isToggle1EhEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isToggleE1hEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isBounce1Enabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isBounce2Enabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isBounce3Enabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isBounce4Enabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isMarthWithoutEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isMarthWithEnabled == 1)
        {
            iNumSubTests++;
        }
        if (pCfg.isWinErrLogEnabled == 1)
        {
            iNumSubTests++;
        }
        return iNumSubTests != 0;
    }

    /// <summary>
    /// Fills the disk test controls from a DiskCfg. pCh needs indexes 0 to 14, and pRb and pNu need
    /// two entries each. Read, write and drive-to-drive tests use boxes 0 to 6, SMART uses 7, the
    /// self-tests use 8 to 10 and 12, Windows event logging uses 11, and the vendor SSD tests use
    /// 13 and 14.
    /// </summary>
    internal static void SetDiskCheckBoxes(DiskCfg pCfg, CheckBox[] pCh, RadioButton[] pRb, NumericUpDown[] pNu)
    {
        if (pCfg.iReadLinTest == 1)
        {
            pCh[0].Checked = true;
        }
        else
        {
            pCh[0].Checked = false;
        }
        if (pCfg.iReadFunnTest == 1)
        {
            pCh[1].Checked = true;
        }
        else
        {
            pCh[1].Checked = false;
        }
        if (pCfg.iReadRandTest == 1)
        {
            pCh[2].Checked = true;
        }
        else
        {
            pCh[2].Checked = false;
        }
        if (pCfg.iWriteLinTest == 1)
        {
            pCh[3].Checked = true;
        }
        else
        {
            pCh[3].Checked = false;
        }
        if (pCfg.iWriteFunnTest == 1)
        {
            pCh[4].Checked = true;
        }
        else
        {
            pCh[4].Checked = false;
        }
        if (pCfg.iWriteRandTest == 1)
        {
            pCh[5].Checked = true;
        }
        else
        {
            pCh[5].Checked = false;
        }
        if (pCfg.iDriveToDrive == 1)
        {
            pCh[6].Checked = true;
        }
        else
        {
            pCh[6].Checked = false;
        }
        // When SMART is not possible, the SMART and self-test fields in pCfg are zeroed here, so
        // boxes 8, 9, 10 and 12 below always end up unchecked. This branch leaves boxes 13 and 14
        // as they were.
        if (!pCfg.bSMARTpossible)
        {
            pCfg.iSMART = 0;
            pCfg.iSTshort = 0;
            pCfg.iSTextended = 0;
            pCfg.iSTconveyance = 0;
            pCfg.iSTlog = 0;
            pCh[7].Checked = false;
            pCh[7].Enabled = false;
        }
        else
        {
            pCh[7].Enabled = true;
            // Unlike the other flags, iSMART counts as on for any nonzero value, not just 1.
            pCh[7].Checked = pCfg.iSMART != 0;
            // The vendor box is enabled only if the drive name contains "INTEL" in any letter
            // case. A null strName would throw here.
            if (pCfg.strName.ToUpper().IndexOf("INTEL") != -1)
            {
                pCh[13].Enabled = true;
                pCh[13].Checked = pCfg.iSSDintel != 0;
            }
            else
            {
                pCh[13].Enabled = false;
                pCh[13].Checked = false;
            }
            if (pCfg.strName.ToUpper().IndexOf("SAMSUNG") != -1)
            {
                pCh[14].Enabled = true;
                pCh[14].Checked = pCfg.iSSDsams != 0;
            }
            else
            {
                pCh[14].Enabled = false;
                pCh[14].Checked = false;
            }
        }
        if (pCfg.iSTshort == 1)
        {
            pCh[8].Checked = true;
        }
        else
        {
            pCh[8].Checked = false;
        }
        if (pCfg.iSTextended == 1)
        {
            pCh[9].Checked = true;
        }
        else
        {
            pCh[9].Checked = false;
        }
        if (pCfg.iSTconveyance == 1)
        {
            pCh[10].Checked = true;
        }
        else
        {
            pCh[10].Checked = false;
        }
        if (pCfg.iWinEL == 1)
        {
            pCh[11].Checked = true;
        }
        else
        {
            pCh[11].Checked = false;
        }
        if (pCfg.iSTlog == 1)
        {
            pCh[12].Checked = true;
        }
        else
        {
            pCh[12].Checked = false;
        }
        // Only one button is set. The other is left as it was unless both share a container with
        // automatic checking, in which case WinForms clears it.
        if (pCfg.isSize == 1)
            pRb[0].Checked = true;
        else
            pRb[1].Checked = true;

        // NumericUpDown.Value throws ArgumentOutOfRangeException if iSize or iPercent lies outside
        // the control's Minimum to Maximum range.
        pNu[0].Value = Convert.ToDecimal(pCfg.iSize);
        pNu[1].Value = Convert.ToDecimal(pCfg.iPercent);
        
    }
}
