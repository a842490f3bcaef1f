/*
 * Looks up OEMResources entries by name under Culture, returning a fallback or false when the
 * entry is absent or is not a string.
 */
using System;

namespace Teldalia.SharedResources {
	/// <summary>
	/// Сделана для проверки существования перевода в ресурсах.
	/// </summary>
	public class OEMResourcesEx:OEMResources {
		public static string GetString(string name, string defaultString) {
			Object value=ResourceManager.GetObject(name, Culture);
			// A non-string entry counts as missing here, just as in HaveString.
			if((value==null) || (!(value is string)))
				return defaultString;
			return (string)value;
		}

		public static bool HaveString(string name) {
			Object value=ResourceManager.GetObject(name, Culture);
			if((value==null) || (!(value is string)))
				return false;
			return true;
		}
	}
}
