using System;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls.Wizard
{
	/// <summary>
	/// One page of a Wizard.
	/// </summary>
	public class WizardPage : Panel
	{
		public bool IsFinishPage { get; set; }
	}
}
