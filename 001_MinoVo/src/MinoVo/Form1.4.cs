using System.Windows.Forms;
using System.Management;
using Microsoft.Win32;
using System.Drawing.Printing;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;

using Microsoft.SqlServer.Server;
using Microsoft.Win32.SafeHandles;
using System.Security;
using System.Security.Permissions;
using System.ServiceProcess;
using System.IO.Ports;


namespace MinoVo
{
    public partial class Form1 : Form
    {
    }
}
