/*
 * Assembly metadata strings; being const, they are compiled into callers, so changing them
 * requires callers to be rebuilt.
 */
namespace Teldalia.Common.Generic
{
	public static class TeldaliaVersion
	{
		public const string AssemblyVersion = "1.0.0.1";
		public const string FileVersion = "1.5.0.34566";
		public const string Copyright = "Copyright 2010. All rights reserved.";
		public const string Company = "Example Video Systems";
        public const string Product = "Pivot Pro";
    }
}
