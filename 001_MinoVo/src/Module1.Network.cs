using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;

internal unsafe partial class Module1
{
    /// <summary>
    /// The wired network cards: Ethernet interfaces that are devices of the machine. On Linux a
    /// card has a device under /sys/class/net; the interfaces the system makes up have none.
    /// </summary>
    internal static NetworkInterface[] GetNetCards()
    {
        return NetworkInterface.GetAllNetworkInterfaces().Where(n => n.NetworkInterfaceType == NetworkInterfaceType.Ethernet
            && (!Directory.Exists("/sys/class/net") || Directory.Exists("/sys/class/net/" + n.Name + "/device"))).ToArray();
    }

    /// <summary>
    /// A card's first IPv4 address, or "" where it has none.
    /// </summary>
    internal static string GetNetIP(NetworkInterface pCard)
    {
        UnicastIPAddressInformation pAddr = pCard.GetIPProperties().UnicastAddresses.FirstOrDefault(a => a.Address.AddressFamily == AddressFamily.InterNetwork);
        return pAddr == null ? "" : pAddr.Address.ToString();
    }

    internal static string GetNetMAC(NetworkInterface pCard)
    {
        byte[] pMac = pCard.GetPhysicalAddress().GetAddressBytes();
        fixed (byte* pBuf = pMac)
        {
            return ConvertMACtoString(pBuf, pMac.Length);
        }
    }

    /// <summary>
    /// A card's settings with every sub-test selected: its name, address, MAC, GUID and default
    /// gateway (strDG, this computer unless the settings give another; an empty one takes the card's route), and the folder the
    /// transfer writes to.
    /// </summary>
    internal static NetCfg GetNetCardCfg(NetworkInterface pCard, int indx, string strDG, string strDest)
    {
        NetCfg pCfg = new NetCfg();
        pCfg.indx = indx;
        pCfg.strCardName = pCard.Name;
        pCfg.strIP = GetNetIP(pCard);
        pCfg.strMAC = GetNetMAC(pCard);
        pCfg.strGUID = pCard.Id;
        GatewayIPAddressInformation pGate = pCard.GetIPProperties().GatewayAddresses.FirstOrDefault();
        pCfg.strDG = strDG.Length > 0 || pGate == null ? strDG : pGate.Address.ToString();
        pCfg.iPingLocal = pCfg.iPingGate = pCfg.iTrasfer = pCfg.iInternetTest = 1;
        pCfg.iTransferSize = 5;
        pCfg.strDest = strDest;
        return pCfg;
    }

    /// <summary>
    /// Four echo requests to the address, each given a second: 0 when all are answered, 1 when
    /// one is not or the address cannot be reached at all.
    /// </summary>
    internal static int NetPing(string strAddress, bool* isTestStopped)
    {
        try
        {
            using (Ping pPing = new Ping())
            {
                for (int i = 0; i < 4 && !*isTestStopped; i++)
                {
                    if (pPing.Send(strAddress, 1000).Status != IPStatus.Success)
                    {
                        return 1;
                    }
                }
            }
            return 0;
        }
        catch (Exception)
        {
            return 1;
        }
    }

    /// <summary>
    /// The host a destination names: that of a URL or of a \\host\share path. A folder on this
    /// computer names this computer.
    /// </summary>
    internal static string GetDestHost(string strDest)
    {
        Uri pUri;
        return Uri.TryCreate(strDest ?? "", UriKind.Absolute, out pUri) && pUri.Host.Length > 0 ? pUri.Host : "localhost";
    }

    /// <summary>
    /// Lists the card's properties. The WiFi stand-in is shown as the loopback it runs over, with
    /// its network and signal.
    /// </summary>
    internal static void GetNetInfo(string strCardName, ListView lstView)
    {
        WiFiAdapter pWiFi = new WiFiAdapter();
        bool bWiFi = strCardName == pWiFi.Name;
        lstView.Items.Clear();
        foreach (NetworkInterface pCard in NetworkInterface.GetAllNetworkInterfaces())
        {
            if (pCard.Name != (bWiFi ? pWiFi.Card.Name : strCardName))
            {
                continue;
            }
            IPInterfaceProperties pProp = pCard.GetIPProperties();
            AddNetInfo(lstView, "Name", strCardName);
            AddNetInfo(lstView, "Description", pCard.Description);
            AddNetInfo(lstView, "Type", bWiFi ? "Wireless80211" : pCard.NetworkInterfaceType.ToString());
            AddNetInfo(lstView, "Status", pCard.OperationalStatus.ToString());
            AddNetInfo(lstView, "Speed", pCard.Speed / 1000000 + " Mbit/s");
            AddNetInfo(lstView, "MAC address", GetNetMAC(pCard));
            foreach (UnicastIPAddressInformation pAddr in pProp.UnicastAddresses)
            {
                AddNetInfo(lstView, "IP address", pAddr.Address.ToString());
            }
            foreach (GatewayIPAddressInformation pGate in pProp.GatewayAddresses)
            {
                AddNetInfo(lstView, "Default gateway", pGate.Address.ToString());
            }
            foreach (IPAddress pDns in pProp.DnsAddresses)
            {
                AddNetInfo(lstView, "DNS server", pDns.ToString());
            }
            AddNetInfo(lstView, "GUID", pCard.Id);
        }
        if (bWiFi)
        {
            AddNetInfo(lstView, "Network name (SSID)", pWiFi.SSID);
            AddNetInfo(lstView, "Signal", pWiFi.Signal + "%");
        }
    }

    private static void AddNetInfo(ListView lstView, string strName, string strValue)
    {
        lstView.Items.Add(strName).SubItems.Add(strValue);
    }
}
