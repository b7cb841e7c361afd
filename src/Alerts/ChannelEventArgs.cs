/*
 * Event data carrying one ChannelConfig, fixed in the constructor and read through Channel.
 */
using System;

namespace Alerts
{
	internal class ChannelEventArgs : EventArgs
	{
		private ChannelConfig channel;

		[System.Runtime.CompilerServices.SpecialName]
		public ChannelConfig Channel()
		{
			return channel;
		}

		public ChannelEventArgs(ChannelConfig e)
		{
			channel = e;
		}
	}
}
