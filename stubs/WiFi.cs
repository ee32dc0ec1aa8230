// Stand-in for a wireless (WiFi) network adapter, which this machine lacks: a card joined to a
// network over the loopback interface, so its address and gateway are the loopback's and what is
// pinged or sent through it goes through the loopback. The network's name (SSID) and the signal
// level change with time, as for a card that is carried about. Attenuation takes that many
// percent off the level, so a test can make the signal check fail.
using System;
using System.Linq;
using System.Net.NetworkInformation;

internal class WiFiAdapter
{
    public static int Attenuation;

    public NetworkInterface Card = NetworkInterface.GetAllNetworkInterfaces().First(n => n.NetworkInterfaceType == NetworkInterfaceType.Loopback);

    public string Name
    {
        get { return "Wireless stand-in on " + Card.Name; }
    }

    /// <summary>
    /// With a loopback plug the gateway is the card's own address.
    /// </summary>
    public string Gateway
    {
        get { return Module1.GetNetIP(Card); }
    }

    /// <summary>
    /// The network in reach: another access point every ten minutes.
    /// </summary>
    public string SSID
    {
        get { return "loopback-" + (DateTime.Now.Minute / 10 + 1); }
    }

    /// <summary>
    /// The link quality in percent: from 45 to 95 and back over two minutes.
    /// </summary>
    public int Signal
    {
        get { return Math.Max(0, (int)(70 + 25 * Math.Sin(DateTime.Now.TimeOfDay.TotalSeconds * Math.PI / 60)) - Attenuation); }
    }
}
