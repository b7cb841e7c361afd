/*
 * Event data carrying one Zone, fixed in the constructor and read through Zone.
 */
using System;

namespace Alerts
{
	internal class ZoneEventArgs : EventArgs
	{
		private Zone zone;

		[System.Runtime.CompilerServices.SpecialName]
		public Zone Zone()
		{
			return zone;
		}

		public ZoneEventArgs(Zone e)
		{
			zone = e;
		}
	}
}
