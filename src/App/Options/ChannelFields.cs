/*
 * Declares zone and channel layout values as virtual accessors that each return a byte. Every
 * accessor here returns 0 and the class holds no state, so any other value has to come from a
 * derived class overriding the member. Nothing in this type ties one value to another or checks
 * ranges.
 */
using System;
using System.Runtime.CompilerServices;

namespace App.Options
{
	internal class ChannelFields
	{
		/// <summary>
		/// Byte results bound every value to 0..255; on a plain ChannelFields instance, each call
		/// yields 0.
		/// </summary>
		[SpecialName]
		public virtual byte MaxZones()
		{
			return 0;
		}

		[SpecialName]
		public virtual byte MaxChannelNameLength()
		{
			return 0;
		}

		[SpecialName]
		public virtual byte ZoneNameLength()
		{
			return 0;
		}

		[SpecialName]
		public virtual byte Kind()
		{
			return 0;
		}

		[SpecialName]
		public virtual byte ScanMode()
		{
			return 0;
		}

		[SpecialName]
		public virtual byte ChannelNumber()
		{
			return 0;
		}

		[SpecialName]
		public virtual byte BandPlanId()
		{
			return 0;
		}

		[SpecialName]
		public virtual byte Power()
		{
			return 0;
		}

		[SpecialName]
		public virtual byte Bandwidth()
		{
			return 0;
		}

		[SpecialName]
		public virtual byte NameLength()
		{
			return 0;
		}

		[SpecialName]
		public virtual byte Index()
		{
			return 0;
		}

		[SpecialName]
		public virtual byte MaxActiveZones()
		{
			return 0;
		}

		[SpecialName]
		public virtual byte MaxChannels()
		{
			return 0;
		}

		[SpecialName]
		public virtual byte MaxZoneChannels()
		{
			return 0;
		}

		[SpecialName]
		public virtual byte Squelch()
		{
			return 0;
		}

		[SpecialName]
		public virtual byte Tone()
		{
			return 0;
		}

		[SpecialName]
		public virtual byte IsHidden()
		{
			return 0;
		}

		[SpecialName]
		public virtual byte IsLocked()
		{
			return 0;
		}

		[SpecialName]
		public virtual byte Offset()
		{
			return 0;
		}

		[SpecialName]
		public virtual byte ReservedFieldA()
		{
			return 0;
		}

		[SpecialName]
		public virtual byte ReservedFieldB()
		{
			return 0;
		}

		[SpecialName]
		public virtual byte Priority()
		{
			return 0;
		}

		[SpecialName]
		public virtual byte Timeslot()
		{
			return 0;
		}

		[SpecialName]
		public virtual byte ColorCode()
		{
			return 0;
		}
	}
}
