using System;

namespace Belrilio.Parser
{
	/// <summary>
	/// Wraps System.Version so that comparisons can be written with operators, each one deferring
	/// to CompareTo. With missing components, "1.2" sorts below "1.2.0".
	/// </summary>
	public class Version
	{
		private System.Version version;

		public Version(string v)
		{
			this.version = new System.Version(v);
		}

		public override bool Equals(object o)
		{
			try
			{
				// Returns false for null or a non-Version object, because the failed cast or null
				// access is caught.
				return this.version.CompareTo(((Version)o).version) == 0;
			}
			catch
			{
				return false;
			}
		}

		public override int GetHashCode()
		{
			return version.GetHashCode();
		}

		/// <summary>
		/// The relational operators throw if either argument is null. Only == and != handle null.
		/// </summary>
		public static bool operator >(Version arg1, Version arg2)
		{
			return arg1.version.CompareTo(arg2.version) > 0;
		}

		public static bool operator <(Version arg1, Version arg2)
		{
			return arg1.version.CompareTo(arg2.version) < 0;
		}

		public static bool operator ==(Version arg1, Version arg2)
		{
			if (ReferenceEquals(arg1, null) || ReferenceEquals(arg2, null))
				return ReferenceEquals(arg1, arg2);
			return arg1.version.CompareTo(arg2.version) == 0;
		}

		public static bool operator !=(Version arg1, Version arg2)
		{
			return !(arg1 == arg2);
		}

		public static bool operator >=(Version arg1, Version arg2)
		{
			return arg1.version.CompareTo(arg2.version) >= 0;
		}

		public static bool operator <=(Version arg1, Version arg2)
		{
			return arg1.version.CompareTo(arg2.version) <= 0;
		}
	}
}
