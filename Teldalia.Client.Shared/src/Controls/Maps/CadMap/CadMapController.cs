using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls.Maps.CadMap
{
	/// <summary>
	/// Has no state or behaviour; the constructor does nothing.
	/// </summary>
	internal class CadMapManager
	{
		public CadMapManager()
		{
		}
	}

	/// <summary>
	/// Empty user control; only the designer size of 468x420 is set.
	/// </summary>
	public class CadMapController : System.Windows.Forms.UserControl
	{
		public CadMapController()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container is created only when the designer adds components, so it can be null
			// here.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			//
			// CadMapController
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "CadMapController";
			this.Size = new System.Drawing.Size(468, 420);
			this.ResumeLayout(false);
		}


		private System.ComponentModel.IContainer components = null;
		#endregion
	}
}
