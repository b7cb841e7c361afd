/*
 * An abstract set of integer levels that a subclass reports, plus IsBelowMaximum, which compares
 * two of them. With a current index of 3 and a maximum of 5 it is true; it turns false once the
 * current index reaches or passes the maximum.
 */
using App.Options;

namespace Alerts
{
	internal abstract class ValueRange
	{
		public bool IsBelowMaximum
		{
			get
			{
				int num = this.GetCurrentIndex();
				int num2 = this.GetMaximumIndex();
				return num < num2;
			}
		}

		public abstract int GetLevel01();

		public abstract int GetLevel02();

		public abstract int GetLevel03();

		public abstract int GetLevel04();

		public abstract int GetLevel05();

		public abstract int GetLevel06();

		public abstract int GetLevel07();

		public abstract int GetLevel08();

		public abstract int GetLevel09();

		public abstract int GetLevel10();

		public abstract int GetMaximumIndex();

		public abstract int GetCurrentIndex();

		public abstract int GetLevel13();

		public abstract int GetLevel14();

		public abstract int GetLevel15();

		public abstract int GetLevel16();

		public abstract int GetLevel17();

		public abstract int GetLevel18();
	}
}
