// Stand-in for a Bluetooth controller, for machines without /sys/class/bluetooth: it lists the
// devices it sees by address and name. A test sets bSilent to have the controller not answer.
using System.Collections;

internal static class StandInBluetooth
{
	public static bool bSilent;

	public static ArrayList Devices()
	{
		return bSilent ? null : new ArrayList { "00:1A:7D:DA:71:13 hci0", "5C:F3:70:8B:12:04 Stand-in headset" };
	}
}
