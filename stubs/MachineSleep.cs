// Stands in for putting the host to sleep with a wake timer (a suspend that the machine's
// timer ends): suspending a machine is a host action, so the caller's thread sleeps instead.
using System.Threading;

namespace MinoVo
{
	internal static class MachineSleep
	{
		/// <summary>
		/// Returns when the wake timer of iSeconds ends the sleep.
		/// </summary>
		internal static void Suspend(int iSeconds)
		{
			Thread.Sleep(iSeconds * 1000);
		}
	}
}
