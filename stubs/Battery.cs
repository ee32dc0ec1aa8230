// Stand-in for a notebook battery, for machines without one in /sys/class/power_supply: on battery
// power its charge falls with time. A test sets bStuck to have the charge stop falling, and
// bCharger to plug the charger in.
using System;

internal static class StandInBattery
{
	public static bool bStuck;
	public static bool bCharger;

	private static readonly DateTime start = DateTime.Now;
	private static long lUsed;

	public static BattState Read()
	{
		BattState state = new BattState();
		state.lDesign = 50000;
		state.lFull = 46000;
		if (!bStuck && !bCharger)
		{
			lUsed = (long)(DateTime.Now - start).TotalMilliseconds / 50;
		}
		state.lNow = Math.Max(0, 41400 - lUsed);
		state.strStatus = bCharger ? "Charging" : "Discharging";
		return state;
	}
}
