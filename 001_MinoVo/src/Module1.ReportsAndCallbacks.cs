/*
 * Formats data for reports and hands control back to long-running tests. GetHashForPass and the
 * buffer readers and writers turn passwords, lengths, dates and bytes into fixed layouts.
 * SaveLvToFileInt lays out a ListView as a bordered text table, SaveLvToFile2 writes that table to
 * disk, and DoWinEventsReport fills such a list from the System and Application event logs before
 * saving it. The unsafe helpers walk raw native structures at fixed byte offsets. The many cb and
 * GlobalFunk callbacks all read the shared bStopTests and bPauseTests flags, block while a pause
 * is on and report whether the run should stop.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

using System.Diagnostics;

internal partial class Module1
{
  /// <summary>
  /// Builds a 24-character string from a 192-bit TripleDES key, derived by PasswordDeriveBytes with
  /// SHA1 from the password and a fresh 7-byte random salt. Each key byte becomes one char from 0
  /// to 255. Any exception during derivation leaves the result empty.
  /// </summary>
  internal static string GetHashForPass(string strPass)
  {
    byte[] arrRandomSalt;
    TripleDESCryptoServiceProvider tdes;
    string strResult;
    int i;
    byte[] localGetHashForPass;
    char[] arChars;

    strResult = "";
    arrRandomSalt = new byte[7];
    new RNGCryptoServiceProvider().GetBytes(arrRandomSalt);
    tdes = new TripleDESCryptoServiceProvider();
    // This is the same array as the salt, not a copy, so the ClearBytes call in finally is handed
    // the salt itself once the key is built.
    localGetHashForPass = arrRandomSalt;
    try
    {
      PasswordDeriveBytes pass = new PasswordDeriveBytes(strPass, arrRandomSalt);
      tdes.Key = pass.CryptDeriveKey("TripleDES", "SHA1", 192, tdes.IV);
      arChars = new char[tdes.Key.Length];
      for (i = 0; i < tdes.Key.Length; i = i + 1)
        arChars[i] = (char)(byte)tdes.Key.GetValue(i);
      strResult = new string(arChars);
    }
    catch (Exception)
    {
    }
    finally
    {
      ClearBytes(localGetHashForPass);
      tdes.Clear();
    }
    return strResult;
  }

  /// <summary>
  /// Reads a string stored as a length byte at offset, three further header bytes, then two bytes
  /// per character, of which only the first is kept. Example: length 3 at offset 10 takes the bytes
  /// at 14, 16 and 18. Only the byte at offset is read for the count, so at most 255 characters
  /// come back.
  /// </summary>
  internal static string ReadStringFromBufSecU(byte[] arrBuf, int offset)
  {
    int nChars;
    byte[] arrUnicodeChars;
    int i;

    nChars = arrBuf[offset];
    offset = offset + 4;
    arrUnicodeChars = new byte[nChars];
    for (i = 0; i < nChars; i = i + 1)
    {
      arrUnicodeChars[i] = arrBuf[offset];
      offset = offset + 2;
    }
    return new UTF8Encoding().GetString(arrUnicodeChars);
  }

  /// <summary>
  /// Expects the stored string to be the decimal text of a DateTime.ToBinary value; Convert.ToInt64
  /// throws on any other text, and the caller must handle that.
  /// </summary>
  internal static DateTime ReadDateFromBuf(byte[] arrBuf, int offset)
  {
    return DateTime.FromBinary(Convert.ToInt64(ReadStringFromBufSecU(arrBuf, offset)));
  }

  /// <summary>
  /// Each byte occupies two slots: the value at offset and a random filler from 1 to 153 at
  /// offset+1. ReadByteFromBuf ignores the filler by reading only offset.
  /// </summary>
  internal static void WriteByteToBuf(byte uch, byte[] arrBuf, int offset)
  {
    Random r = new Random();

    arrBuf[offset] = uch;
    arrBuf[offset + 1] = (byte)r.Next(1, 154);
  }

  internal static byte ReadByteFromBuf(byte[] arrBuf, int offset)
  {
    return arrBuf[offset];
  }

  /// <summary>
  /// Computes each column width as the longer of the header text and the longest subitem text in
  /// that column, then appends the table to sb. Data cells take the width plus three characters:
  /// the text and its padding, then space, separator and space.
  /// </summary>
  internal static void SaveLvToFileInt(ListView lv, ref StringBuilder sb, [MarshalAs(UnmanagedType.U1)] bool bCentre, [MarshalAs(UnmanagedType.U2)] char chSeparator, [MarshalAs(UnmanagedType.U1)] bool bDoNotDrawHeaders, int iIndent)
  {
    int iSumColWidths;
    int p;
    List<int> vectLens;
    int i, j, pp;
    List<int> vectTempWid;
    int k, iHeadLen, nNumColumns;
    List<string> strListHeader;
    string strLine, strHorizLine, strSeparator, strTmp, strTemp;
    string strIndent, strIndent2;

    // Clamped to at least 1 because the second indent is one space shorter and ends in the
    // separator, which forms the left border under the top line.
    if (iIndent < 1)
      iIndent = 1;
    strIndent = new string(' ', iIndent);
    strIndent2 = new string(' ', iIndent - 1) + chSeparator;
    strLine = "";
    iSumColWidths = 0;

    strTmp = "";
    nNumColumns = lv.Columns.Count;
    p = nNumColumns;
    vectLens = new List<int>(p);
    vectTempWid = new List<int>(p);
    List<int> vectColumnWidth = new List<int>(p);

    strListHeader = new List<string>(lv.Columns.Count);
    for (i = 0; i < lv.Columns.Count; i++)
      strListHeader.Add(lv.Columns[i].Text);

    for (i = 0; i < nNumColumns; i = i + 1)
      vectLens.Add(strListHeader[i].Length);

    for (k = 0; k < nNumColumns; k = k + 1)
      vectTempWid.Add(0);

    for (i = 0; i < lv.Items.Count; i = i + 1)
    {
      // Subitem j is measured against column j, so an item is expected to have no more subitems
      // than there are columns.
      for (j = 0; j < lv.Items[i].SubItems.Count; j = j + 1)
        if (lv.Items[i].SubItems[j].Text.Length > vectTempWid[j])
          vectTempWid[j] = lv.Items[i].SubItems[j].Text.Length;
    }

    for (pp = 0; pp < nNumColumns; ++pp)
    {
      if (vectLens[pp] > vectTempWid[pp])
        vectColumnWidth.Add(vectLens[pp]);
      else
        vectColumnWidth.Add(vectTempWid[pp]);
    }

    if (!bDoNotDrawHeaders && strListHeader != null)
    {
      iSumColWidths = 0;
      for (i = 0; i < vectColumnWidth.Count; ++i)
        iSumColWidths = vectColumnWidth[i] + iSumColWidths;

      // 3symbol=a padding and =a separator symol, -1=last separator symbol...
      iSumColWidths = vectColumnWidth.Count * 3 + iSumColWidths - 1;
      // Example: widths 5 and 3 give 2*3+8-1 = 13, so the underscore line is 12 characters long.
      strHorizLine = new string('_', iSumColWidths - 1);
      // after const above draw top horizontal line (above headers)
      sb.AppendLine(strIndent + strHorizLine);

      // construct headers and then draw it...
      strLine = "";
      for (j = 0; j < strListHeader.Count; j = j + 1)
      {
        if (j == 0)
        {
          // Example: header "Name" in a width-5 first column gives 5+1-4 = 2 spaces plus the
          // separator, "  |"; inserting at index 1 yields " Name |". Later columns get one more
          // space so they line up with the three-character gap of data cells.
          iHeadLen = 1 - strListHeader[0].Length;
          strSeparator = new string(' ', vectColumnWidth[0] + iHeadLen) + chSeparator;
        }
        else
        {
          iHeadLen = 2 - strListHeader[j].Length;
          strSeparator = new string(' ', vectColumnWidth[j] + iHeadLen) + chSeparator;
        }
        // insert header to center of odd-length string...
        strLine = strLine + strSeparator.Insert(strSeparator.Length / 2, strListHeader[j]);
      }
      sb.AppendLine(strIndent2 + strLine);

      // draw lower horisontal line so either above headers and below headers have same line...
      strLine = "";
      // The dash line uses the same width+1 and width+2 counts as the header line, so its
      // separators fall in the same places.
      for (k = 0; k < strListHeader.Count; k = k + 1)
      {
        if (k == 0)
          strSeparator = new string('-', vectColumnWidth[0] + 1) + chSeparator;
        else
          strSeparator = new string('-', vectColumnWidth[k] + 2) + chSeparator;
        strLine = strLine + strSeparator;
      }
      // set below header lower horisontal line and draw it
      strTmp = strIndent2 + strLine;
      sb.AppendLine(strIndent2 + strLine);
    }

    for (i = 0; i < lv.Items.Count; ++i)
    {
      strLine = "";
      if (!bCentre)
      {
        for (j = 0; j < lv.Items[i].SubItems.Count; ++j)
        {
          strTemp = " ";
          // Left-aligned cells: the text, then width minus text length spaces, then " | ".
          // Example: width 5 and text "ab" give "ab    | ".
          strSeparator = new string(' ', vectColumnWidth[j] - lv.Items[i].SubItems[j].Text.Length) + strTemp + chSeparator + strTemp;
          strSeparator = lv.Items[i].SubItems[j].Text + strSeparator;
          // + sep + space
          strLine = strLine + strSeparator;
        }
      }
      else
        if (bCentre == true)
        {
          for (j = 0; j < lv.Items[i].SubItems.Count; ++j)
          {
            strTemp = " ";
            strSeparator = new string(' ', vectColumnWidth[j] - lv.Items[i].SubItems[j].Text.Length) + strTemp + chSeparator + strTemp;
            // Centred cells: the same padded cell, with the text inserted at (length-2)/2.
            // Example: width 5 and text "ab" give a six-character pad, insertion at 2 and "  ab  |
            // ".
            strSeparator = strSeparator.Insert((strSeparator.Length - 2) / 2, lv.Items[i].SubItems[j].Text);
            strLine = strLine + strSeparator;
          }
        }
      // indent every new string line... and save...
      sb.AppendLine(strIndent2 + strLine);
    }
    if (!bDoNotDrawHeaders)
    {
      sb.AppendLine(strTmp); // after list lower line
    }
  }

  /// <summary>
  /// Builds the whole table in memory first, then writes it in one go; StreamWriter replaces any
  /// existing file at strPath.
  /// </summary>
  internal static void SaveLvToFile2(ListView lv, string strPath, [MarshalAs(UnmanagedType.U1)] bool bCentre, [MarshalAs(UnmanagedType.U2)] char chSeparator, [MarshalAs(UnmanagedType.U1)] bool bDoNotDrawHeaders, int iIndent)
  {
    StreamWriter sw;
    StringBuilder sb = new StringBuilder();

    SaveLvToFileInt(lv, ref sb, bCentre, chSeparator, bDoNotDrawHeaders, iIndent);

    sw = new StreamWriter(strPath);
    sw.Write(sb.ToString());
    sw.Close();
  }

  /// <summary>
  /// Returns false if anything throws, for example when an event log can't be opened or the file
  /// can't be written. The list then keeps whatever rows were added before the failure.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool DoWinEventsReport(string strPath, ListView lvWinEvents,
    List<string> strListHed)
  {
    EventLog logs;
    int i;
    ListViewItem li;
    int iEventID;
    bool bRet = true;

    try
    {
      lvWinEvents.Items.Clear();
      lvWinEvents.BeginUpdate();

      logs = new EventLog("System");
      // Walks each log from its last entry down to index 0, so rows go in from the highest index
      // to the lowest.
      i = logs.Entries.Count - 1;
      while (i > -1)
      {
        // Only the low 16 bits of the ID are compared, so qualifier bits in the upper half don't
        // hide a match.
        iEventID = logs.Entries[i].EventID & 0xFFFF;
        if (iEventID == 12)
        {
          if ((logs.Entries[i].Source.ToUpper().IndexOf("HAL") != -1))
          {
            const int eventId = 12;
            li = lvWinEvents.Items.Add(eventId.ToString());
            li.SubItems.Add(logs.Entries[i].Message.Replace("\r\n", ""));
            li.SubItems.Add(logs.Entries[i].TimeGenerated.ToString());
            li.SubItems.Add(logs.Entries[i].EntryType.ToString());
          }
        }
        else if (iEventID == 16)
        {
          if ((logs.Entries[i].Source.ToUpper().IndexOf("WINDOWS UPDATE") != -1))
          {
            // 0x0010
            const int eventId = 16;
            li = lvWinEvents.Items.Add(eventId.ToString());
            li.SubItems.Add(logs.Entries[i].Message.Replace("\r\n", ""));
            li.SubItems.Add(logs.Entries[i].TimeGenerated.ToString());
            li.SubItems.Add(logs.Entries[i].EntryType.ToString());
          }
        }
        else if (iEventID == 4101)
        {
          if ((logs.Entries[i].Source.ToUpper().IndexOf("DISPLAY") != -1))
          {
            // 0x1005
            const int eventId = 4101;
            li = lvWinEvents.Items.Add(eventId.ToString());
            li.SubItems.Add(logs.Entries[i].Message.Replace("\r\n", ""));
            li.SubItems.Add(logs.Entries[i].TimeGenerated.ToString());
            li.SubItems.Add(logs.Entries[i].EntryType.ToString());
          }
        }
        else if (iEventID == 6008)
        {
          // Event 6008 is taken from any source, unlike the three IDs above, which also need a
          // matching source name.
          const int eventId = 6008;
          li = lvWinEvents.Items.Add(eventId.ToString());
          li.SubItems.Add(logs.Entries[i].Message.Replace("\r\n", ""));
          li.SubItems.Add(logs.Entries[i].TimeGenerated.ToString());
          li.SubItems.Add(logs.Entries[i].EntryType.ToString());
        }
        --i;
      }
      logs.Close();

      // Application
      logs = new EventLog("Application");
      i = logs.Entries.Count - 1;
      while (i > -1)
      {
        iEventID = logs.Entries[i].EventID & 0xFFFF;
        // Here the full ID is compared, while the row shows the masked value; entries must also be
        // of type Error.
        if (logs.Entries[i].EventID == 1000 || logs.Entries[i].EventID == 1002)
          if (logs.Entries[i].EntryType.ToString() == "Error")
          {
            li = lvWinEvents.Items.Add(iEventID.ToString());
            li.SubItems.Add(logs.Entries[i].Message.Replace("\r\n", ""));
            li.SubItems.Add(logs.Entries[i].TimeGenerated.ToString());
            li.SubItems.Add(logs.Entries[i].EntryType.ToString());
          }
        --i;
      }
      logs.Close();

      // Sorts by subitem 2, the TimeGenerated text, in descending order. The sorter is removed
      // afterwards, so later additions such as the placeholder row are not re-sorted.
      lvWinEvents.ListViewItemSorter = new ListViewItemComparer(2, SortOrder.Descending);
      lvWinEvents.Sort();

      lvWinEvents.EndUpdate();
      lvWinEvents.ListViewItemSorter = null;
      // An empty list still produces a file, with one placeholder row.
      if (lvWinEvents.Items.Count == 0)
        lvWinEvents.Items.Add("-").SubItems.Add("No events in the System and Application logs");

      // Saved with left-aligned cells, '|' separators, headers and an indent of four.
      SaveLvToFile2(lvWinEvents, strPath, false, '|', false, 4);
    }
    catch (Exception)
    {
      bRet = false;
    }
    return bRet;
  }

  /// <summary>
  /// Example: bytes 0x00, 0x1A and 0xFF with len 3 give "00-1A-FF"; len 0 gives an empty string.
  /// </summary>
  internal unsafe static string ConvertMACtoString(byte* uchBuf, int len)
  {
    int i;
    string ret = "";
    string strBuffer;

    for (i = 0; i < len; ++i)
    {
      strBuffer = uchBuf[i].ToString("X2");
      if (i < (len - 1))
        ret = ret + strBuffer + "-";
      else
        ret = ret + strBuffer;
    }
    return ret;
  }

  internal unsafe static string ConvertSoketAddrToIP(byte* uchBuf, int len)
  {
    int i;
    string ret = "";
    string strBuffer;

    if (uchBuf != null)
    {
      for (i = 2; i < 6; ++i)
      {
        strBuffer = uchBuf[i].ToString("D");
        if (i < 5)
          ret = ret + strBuffer + ".";
        else
          ret = ret + strBuffer;
      }
    }
    return ret;
  }

  /// <summary>
  /// Treats the buffer as an IP forward table: a 32-bit entry count, then 56-byte rows starting at
  /// offset 4. Each row whose first 32-bit field, the destination, is zero is passed to
  /// DeleteIpForwardEntry. The count is read again from the table header on every pass.
  /// </summary>
  internal unsafe static void DeleteDefaultRoutes(_MIB_IPFORWARDTABLE* pTable)
  {
    _MIB_IPFORWARDTABLE* pTab = (_MIB_IPFORWARDTABLE*)((byte*)pTable + 4);
    int i = 0;

    if (0 < (uint)(*(int*)pTable))
    {
      do
      {
        if ((*(int*)pTab) == 0)
        {
          DeleteIpForwardEntry((_MIB_IPFORWARDROW*)pTab);
        }
        i = i + 1;
        pTab = (_MIB_IPFORWARDTABLE*)((byte*)pTab + 56);
      } while ((uint)i < (uint)(*(int*)pTable));
    }
  }

  /// <summary>
  /// Clears the two bytes at 64 and 65 and the handle field at 100. ReleasePowerScheme relies on
  /// that field being zero unless a library was loaded, so this must run first on a fresh
  /// structure.
  /// </summary>
  internal unsafe static pwrsheme* InitPowerScheme(pwrsheme* pthis)
  {
    *(sbyte*)((byte*)pthis + 64) = 0;
    *(sbyte*)((byte*)pthis + 65) = 0;
    *(int*)((byte*)pthis + 100) = 0;
    return pthis;
  }

  internal unsafe static void ReleasePowerScheme(pwrsheme* pthis)
  {
    uint hModule;

    // A nonzero value here is taken as a module handle and released with FreeLibrary.
    hModule = (uint)(*(int*)((byte*)pthis + 100));
    if (hModule != 0)
    {
      FreeLibrary((HINSTANCE__*)hModule);
    }
  }

  /// <summary>
  /// Divides by 1024 at most three times, so anything from a terabyte upward still shows in GB.
  /// Bytes, kb and MB are rounded half up; GB keeps two truncated decimals. Example: 1536 gives
  /// 1.5, which rounds to "2 kb"; 1610612736 gives "1.50 GB".
  /// </summary>
  internal static string FormatSize(ulong ulSize)
  {
    double dbl;
    string str;
    int metricIndex;

    str = "";
    dbl = ulSize;
    if (dbl >= 1024.0)
    {
      for (metricIndex = 0; dbl >= 1024.0 && metricIndex < 3; ++metricIndex)
        dbl = dbl / 1024.0;
    }
    else
    {
      metricIndex = 0;
    }
    switch (metricIndex)
    {
    case 0:
      int yBytes = (int)(dbl + 0.5);
      str = yBytes.ToString() + " bytes";
      break;
    case 1:
      int y1K = (int)(dbl + 0.5);
      str = y1K.ToString() + " kb";
      break;
    case 2:
      int y1Mg = (int)(dbl + 0.5);
      str = y1Mg.ToString() + " MB";
      break;
    case 3:
      int yGB = (int)dbl;
      // Truncation, not rounding: 1.999 GB shows as "1.99 GB".
      int yGBdig = (int)((dbl - yGB) * 100);
      if (yGBdig < 0)
        yGBdig = 0;
      str = yGB.ToString() + "." + yGBdig.ToString("D2") + " GB";
      break;
    }
    return str;
  }

  internal static int IsLeapYear(int year)
  {
    // year - year/400*400 is year % 400. For example, 400 gives 1, 300 gives 0 through the second
    // test, and 8 gives 1.
    if (year - year / 400 * 400 == 0)
      return 1;
    if (year % 4 == 0 && !(year - year / 100 * 100 == 0))
      return 1;
    else
      return 0;
  }

  /// <summary>
  /// Resets the shared static fields rather than anything behind pthis: axj is set to -1 and the
  /// rest to 0. pthis is returned unchanged.
  /// </summary>
  internal unsafe static hlper_lsi* InitLsiHelper(hlper_lsi* pthis)
  {
    axr = 0;
    axq = 0;
    axp = 0;
    axv = 0;
    axu = 0;
    axt = 0;
    axs = 0;
    axk = 0;
    axj = -1;
    axi = 0;
    axh = 0;
    axg = 0;
    return pthis;
  }

  /// <summary>
  /// Looks for the active flag 128 in the partition-table entries of a sector dump, starting at
  /// byte 446 and stepping 16 bytes while below count. A count of 446 or less returns 0 without
  /// reading anything.
  /// </summary>
  internal unsafe static int HasActivePartition(hlper_lsi* pthis, byte* dump, int count)
  {
    int i;

    i = 446;
    if (i < count)
    {
      do
      {
        if (dump[i] == 128)
          return 1;
        i = i + 16;
      } while (i < count);
    }
    return 0;
  }

  /// <summary>
  /// Callback shape shared by the routines below: copy the stop flag into the out parameter, block
  /// in 1500 ms sleeps while paused, then return the stop flag read again. A stop set during the
  /// pause therefore shows in the return value but not in the out parameter.
  /// </summary>
  internal unsafe static int GlobalFunk(int TestID, int* iStop)
  {
    *iStop = bStopTests ? 1 : 0;
    if (bPauseTests)
    {
      do
      {
        Sleep(1500);
      } while (bPauseTests);
    }
    return bStopTests ? 1 : 0;
  }

  internal unsafe static int cbUsbError(int* iStop)
  {
    *iStop = bStopTests ? 1 : 0;
    if (bPauseTests)
    {
      do
      {
        Sleep(1500);
      } while (bPauseTests);
    }
    return bStopTests ? 1 : 0;
  }

  internal unsafe static int cbSoundError(int* iStop)
  {
    *iStop = bStopTests ? 1 : 0;
    if (bPauseTests)
    {
      do
      {
        Sleep(1500);
      } while (bPauseTests);
    }
    return bStopTests ? 1 : 0;
  }

  /// <summary>
  /// Unlike its siblings this one never waits on a pause; it only reports the stop flag.
  /// </summary>
  internal unsafe static int cbSoundError1(int* iStop)
  {
    *iStop = bStopTests ? 1 : 0;
    return bStopTests ? 1 : 0;
  }

  internal unsafe static int cbLptError(int* iStop)
  {
    *iStop = bStopTests ? 1 : 0;
    if (bPauseTests)
    {
      do
      {
        Sleep(1500);
      } while (bPauseTests);
    }
    return bStopTests ? 1 : 0;
  }

  /// <summary>
  /// Writes the flag as a bool rather than an int but otherwise behaves like the callbacks above.
  /// </summary>
  internal unsafe static int cbModemError(int iTestID, bool* iStop)
  {
    *iStop = bStopTests;
    if (bPauseTests)
    {
      do
      {
        Sleep(1500);
      } while (bPauseTests);
    }
    return bStopTests ? 1 : 0;
  }

  internal unsafe static int cbKBError(int iTestID, bool* iStop)
  {
    *iStop = bStopTests;
    if (bPauseTests)
    {
      do
      {
        Sleep(1500);
      } while (bPauseTests);
    }
    return bStopTests ? 1 : 0;
  }

  internal unsafe static int cbComError(int* iStop)
  {
    *iStop = bStopTests ? 1 : 0;
    if (bPauseTests)
    {
      do
      {
        Sleep(1500);
      } while (bPauseTests);
    }
    return bStopTests ? 1 : 0;
  }

  internal unsafe static int cbNetCallBack(int* iStop)
  {
    *iStop = bStopTests ? 1 : 0;
    if (bPauseTests)
    {
      do
      {
        Sleep(1500);
      } while (bPauseTests);
    }
    return bStopTests ? 1 : 0;
  }

  internal unsafe static int cbSmCallBack(int iTestID, int* iStop)
  {
    *iStop = bStopTests ? 1 : 0;
    if (bPauseTests)
    {
      do
      {
        Sleep(1500);
      } while (bPauseTests);
    }
    return bStopTests ? 1 : 0;
  }

  /// <summary>
  /// Skips the pause wait when a stop is already set. It returns the stop value captured before
  /// waiting rather than reading it again.
  /// </summary>
  internal unsafe static int GlobalFunkDispl(int iTestID, bool* bStop)
  {
    *bStop = bStopTests;
    if (!bStopTests && bPauseTests)
    {
      do
      {
        Sleep(1500);
      } while (bPauseTests);
    }
    return *bStop ? 1 : 0;
  }

  internal unsafe static int GlobalFunkMB(int iTestID, bool* bStop)
  {
    *bStop = bStopTests;
    if (bPauseTests)
    {
      do
      {
        Sleep(1500);
      } while (bPauseTests);
    }
    return bStopTests ? 1 : 0;
  }

  internal unsafe static int GlobalFunkMEM(int iTestID, bool* bStop)
  {
    *bStop = bStopTests;
    if (bPauseTests)
    {
      do
      {
        Sleep(1500);
      } while (bPauseTests);
    }
    return bStopTests ? 1 : 0;
  }

  internal unsafe static int GlobalFunkIEEE(int iTestID, bool* bStop)
  {
    *bStop = bStopTests;
    if (bPauseTests)
    {
      do
      {
        Sleep(1500);
      } while (bPauseTests);
    }
    return bStopTests ? 1 : 0;
  }

  internal unsafe static int GlobalFunkBLUE(int iTestID, bool* bStop)
  {
    *bStop = bStopTests;
    if (bPauseTests)
    {
      do
      {
        Sleep(1500);
      } while (bPauseTests);
    }
    return bStopTests ? 1 : 0;
  }

  internal unsafe static int GlobalFunkDVD(int iTestID, bool* bStop)
  {
    *bStop = bStopTests;
    if (bPauseTests)
    {
      do
      {
        Sleep(1500);
      } while (bPauseTests);
    }
    return bStopTests ? 1 : 0;
  }

  internal unsafe static int GlobalFunkHdd(int iTestID, bool* bStop)
  {
    *bStop = bStopTests;
    if (bPauseTests)
    {
      do
      {
        Sleep(1500);
      } while (bPauseTests);
    }
    return bStopTests ? 1 : 0;
  }

  internal unsafe static int GlobalFunkCPU(int iTestID, bool* bStop)
  {
    *bStop = bStopTests;
    if (bPauseTests)
    {
      do
      {
        Sleep(1500);
      } while (bPauseTests);
    }
    return bStopTests ? 1 : 0;
  }

  /// <summary>
  /// Posts message 1040 to hwMemTest with the overall percentage in bits 16 to 23 of wParam.
  /// Example: dw 64 with uchNumMemTests 2 and uiMemDonePercent 50 gives 64/128/2*100 = 25; adding
  /// 50 and 0.5 gives 75.5, truncated to 75 and shifted to 0x4B0000. It then waits while paused and
  /// returns the stop flag, with no out parameter.
  /// </summary>
  internal unsafe static int cbProgressPageFile(uint dw)
  {
    PostMessageW(hwMemTest,
      1040, (((uint)((float)(dw / 128.0 / uchNumMemTests * 100.0) + uiMemDonePercent + 0.5)) & 0xFF) << 16, 0);

    if (bPauseTests)
    {
      do
      {
        Sleep(1500);
      } while (bPauseTests);
    }
    return bStopTests ? 1 : 0;
  }

  internal unsafe static int cbProgressVirtMem(int iTestID, int* piStopTest)
  {
    *piStopTest = bStopTests ? 1 : 0;
    if (bPauseTests)
    {
      do
      {
        Sleep(1500);
      } while (bPauseTests);
    }
    return bStopTests ? 1 : 0;
  }

  internal unsafe static int cbHddProgress(int iTestID, bool* bStop)
  {
    *bStop = bStopTests;
    if (bPauseTests)
    {
      do
      {
        Sleep(1500);
      } while (bPauseTests);
    }
    return bStopTests ? 1 : 0;
  }
}
