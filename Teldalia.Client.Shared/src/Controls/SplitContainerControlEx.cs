using System.ComponentModel;
using DevExpress.XtraEditors;

namespace Teldalia.Client.Shared.Controls
{
	/// <summary>
	/// The pages' split container, made with the form's component container as the designer
	/// files create it.
	/// </summary>
	public class SplitContainerControlEx : SplitContainerControl
	{
		public SplitContainerControlEx()
		{
		}

		public SplitContainerControlEx(IContainer container)
			: this()
		{
			container.Add(this);
		}
	}
}
