/*
 * Exposes one property that returns a new two-string array on every read.
 */
namespace DevExpress.UserSkins {
	public class DWCustomSkins121 {
		public DWCustomSkins121() {}
		public string[] SkinInfo1 {
			get { return new string[] { "Custom Metropolis Dark1", "custom metropolis dark1." }; }
		}
	}
}
