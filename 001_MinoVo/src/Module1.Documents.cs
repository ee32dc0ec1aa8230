using System.ComponentModel;
using System.Diagnostics;

internal unsafe partial class Module1
{
    /// <summary>
    /// Opens a file or an address with the program the system gives it; where the system names
    /// none (Mono on Linux), with the desktop's opener, xdg-open.
    /// </summary>
    internal static void OpenDocument(string strPath)
    {
        try
        {
            Process.Start(strPath);
        }
        catch (Win32Exception)
        {
            Process.Start("xdg-open", "\"" + strPath + "\"");
        }
    }
}
