// Stand-in for an IEEE 1394 (FireWire) controller, for machines without /sys/bus/firewire: it
// gives its nodes' configuration ROMs, each beginning with its bus information block and the bus
// name "1394". A test sets bSilent to have the controller not answer.
using System.Collections;

internal static class StandInFireWire
{
	public static bool bSilent;

	public static ArrayList ReadRoms()
	{
		if (bSilent)
		{
			return null;
		}
		ArrayList roms = new ArrayList();
		for (byte node = 0; node < 2; node++)
		{
			roms.Add(new byte[] { 4, 4, 0, 0, (byte)'1', (byte)'3', (byte)'9', (byte)'4', 0xe0, 0x64, 0xa2, 0x02, 0, 0x0a, 0x27, node, 0, 0, 0, 1 });
		}
		return roms;
	}
}
