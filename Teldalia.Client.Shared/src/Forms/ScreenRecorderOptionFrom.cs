/*
 * Collects screen-recording settings in a modal dialog and writes them back into the
 * ScreenRecorderOption passed in. LoadData must run before the dialog is shown: it keeps the owner
 * form and the option, fills the resolution and scope lookups, and copies the current values into
 * the editors. On OK the handler checks the path and the signature key, copies the editor values
 * into that same option object, and closes with DialogResult.OK; Cancel closes without touching
 * the option. ResolutionItem and RecorderModeItem are the rows bound to the two lookups.
 */
namespace Teldalia.Client.Shared.Forms {
	#region using

	using Teldalia.Client.Shared.Controls;
	using Teldalia.Client.Shared.Export;
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	#endregion

	public partial class ScreenRecorderOptionFrom : CustomXtraForm {

		/// <summary>
		/// When the target-window scope is chosen, the handle of this form becomes the recording
		/// target.
		/// </summary>
		private Form mainForm;
		private ScreenRecorderOption recorderOption;
		
		public ScreenRecorderOptionFrom() {
			InitializeComponent();
			this.Icon = Teldalia.SharedResources.SharedResources.ExportVideo;
		}

		/// <summary>
		/// The key label and box are enabled only while the signature checkbox is checked. This
		/// runs from LoadData and on every CheckedChanged.
		/// </summary>
		private void UpdateSignatureControls() {
			lblSignatureKey.Enabled = chkUseDigitalSignature.Checked;
			txtSignatureKey.Enabled = chkUseDigitalSignature.Checked;
		}

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
		}

		/// <summary>
		/// The name is built from local time to the second, so two names made within the same
		/// second are identical.
		/// </summary>
		protected string GetTargetFileName() {
			return string.Format("SR_{0}.avi", DateTime.Now.ToString("yyyyMMddHHmmss"));
		}

		public void LoadData(Form main, ScreenRecorderOption option) {
			mainForm = main;
			recorderOption = option;
			// option.TargetFolder must not be null here, because Path.Combine throws on null.
			txtTargetPath.Text = Path.Combine(option.TargetFolder, GetTargetFileName());
			List<ResolutionItem> resolutionItems = new List<ResolutionItem>();
			resolutionItems.Add(new ResolutionItem("Full HD", new Size(1920, 1080)));
			resolutionItems.Add(new ResolutionItem("HD", new Size(1280, 720)));
			resolutionItems.Add(new ResolutionItem("SD", new Size(720, 480)));
			resolutionItems.Add(new ResolutionItem(
				Teldalia.Client.Shared.Properties.Resources.ScreenResolution,
				new Size(
					Screen.PrimaryScreen.Bounds.Width,
					Screen.PrimaryScreen.Bounds.Height
				)
			));
			// cboResolution uses Value as its value member, so EditValue is matched against a
			// Size, not against the display text.
			cboResolution.Properties.DataSource = resolutionItems;
			cboResolution.EditValue = option.Resolution;
			List<RecorderModeItem> recorderModeItems = new List<RecorderModeItem>();
			Screen[] screens = Screen.AllScreens;
			// Screens get IDs 1 to N in Screen.AllScreens order. With two monitors, IDs 1 and 2
			// are screens and ID 3 is the target-window entry.
			for (int i = 0; i < screens.Length; i++) {
				recorderModeItems.Add(new RecorderModeItem(i + 1,
					Teldalia.Client.Shared.Properties.Resources.Screen + (i + 1).ToString() + (screens[i].Primary ? string.Format(" ({0})", Teldalia.Client.Shared.Properties.Resources.Primary) : ""),
					RecorderMode.Screen,
					screens[i].Bounds));
			}
			recorderModeItems.Add(new RecorderModeItem(screens.Length + 1,
				Teldalia.Client.Shared.Properties.Resources.TargetWindow, RecorderMode.TargetWindow));
			cboScope.Properties.DataSource = recorderModeItems;
			// Screen mode always preselects ID 1, the first entry of AllScreens, which is not
			// necessarily the primary screen. Any other mode selects the target-window entry.
			cboScope.EditValue = option.RecorderMode == RecorderMode.Screen ? 1 : screens.Length + 1;
			chkShowCursor.Checked = option.ShowCursor;
			chkUseDigitalSignature.Checked = option.UseDigitalSignature;
			// Called directly so the enabled state is right even if setting Checked raised no
			// CheckedChanged.
			UpdateSignatureControls();
			txtSignatureKey.Text = option.SignatureKey;
		}

		private void pageButtons1_ButtonClick(object sender, Teldalia.Client.Shared.Pages.ButtonEventArgs e) {
			switch (e.ClickedButtonType) {
				case Teldalia.Client.Shared.Pages.PageButton.OK:
					// The path is checked first, then the key. Returning keeps the dialog open. A
					// bare file name yields an empty directory, which Directory.Exists rejects.
					if (string.IsNullOrEmpty(txtTargetPath.Text) || !Directory.Exists(Path.GetDirectoryName(txtTargetPath.Text))) {
						MessageBox.Show(this, Teldalia.Client.Shared.Properties.Resources.MsgInvalidTargetPath, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					if (chkUseDigitalSignature.Checked && string.IsNullOrEmpty(txtSignatureKey.Text)) {
						MessageBox.Show(this, Teldalia.Client.Shared.Properties.Resources.MsgEmptySignatureKey, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					recorderOption.TargetPath = this.txtTargetPath.Text;
					recorderOption.TargetFolder = Path.GetDirectoryName(this.txtTargetPath.Text);
					// This unboxing cast throws if no resolution row is selected.
					recorderOption.Resolution = (Size)cboResolution.EditValue;
					RecorderModeItem recorderModeItem = (RecorderModeItem)cboScope.GetSelectedDataRow();
					recorderOption.RecorderMode = recorderModeItem.RecorderMode;
					if (recorderOption.RecorderMode == RecorderMode.Screen) {
						recorderOption.ScreenBounds = recorderModeItem.ScreenBounds;
					} else {
						recorderOption.TargetWindowHandle = mainForm.Handle.ToInt32();
					}
					recorderOption.ShowCursor = chkShowCursor.Checked;
					recorderOption.UseDigitalSignature = chkUseDigitalSignature.Checked;
					recorderOption.SignatureKey = txtSignatureKey.Text;
					DialogResult = System.Windows.Forms.DialogResult.OK;
					Close();
					break;
				case Teldalia.Client.Shared.Pages.PageButton.Cancel:
					DialogResult = System.Windows.Forms.DialogResult.Cancel;
					Close();
					break;
			}
		}

		private void chkUseDigitalSignature_CheckedChanged(object sender, EventArgs e) {
			UpdateSignatureControls();
		}

		private void txtTargetPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
			saveFileDialog1.InitialDirectory = string.IsNullOrEmpty(txtTargetPath.Text) ? string.Empty : Path.GetDirectoryName(txtTargetPath.Text);
			saveFileDialog1.FileName = GetTargetFileName();
			if (saveFileDialog1.ShowDialog() != DialogResult.OK) {
				return;
			}
			this.txtTargetPath.Text = saveFileDialog1.FileName;
		}
	}

	/// <summary>
	/// DisplayText is shown in cboResolution, and Value is the Size stored as its edit value.
	/// </summary>
	public class ResolutionItem {
		private string _displayText;
		private Size _resolution;

		public ResolutionItem(string text, Size value) {
			_displayText = text;
			_resolution = value;
		}

		public string DisplayText {
			get { return _displayText; }
		}

		public Size Value {
			get { return _resolution; }
		}
	}

	/// <summary>
	/// ID is cboScope's value member. ScreenBounds stays Rectangle.Empty for the target-window row
	/// built by the three-argument constructor.
	/// </summary>
	public class RecorderModeItem {
		private int _id;
		private string _displayText;
		private RecorderMode _recorderMode;
		private Rectangle _screenBounds;

		public RecorderModeItem(int id, string text, RecorderMode mode)
			: this(id, text, mode, Rectangle.Empty) { }

		public RecorderModeItem(int id, string text, RecorderMode mode, Rectangle bound) {
			_id = id;
			_displayText = text;
			_recorderMode = mode;
			_screenBounds = bound;
		}

		public int ID {
			get { return _id; }
		}

		public string DisplayText {
			get { return _displayText; }
		}

		public RecorderMode RecorderMode {
			get { return _recorderMode; }
		}

		public Rectangle ScreenBounds {
			get { return _screenBounds; }
		}
	}
}
