using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common.Entities;
using Teldalia.Common.Actions;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
	/// <summary>
	/// Settings page of a send-mail action (PageMacroAction shows it for SendMail): the
	/// recipients, title and body of the mail, kept as an ActionSendMail serialized into the
	/// action item as PageActionPTZ keeps its ActionCamera.
	/// </summary>
	public class PageActionSendMail : ConfigPageBase, IConfigActionPage
	{
		IActionItem selectedActionItem = null;
		ActionSendMail actionSendMail = null;

		private DevExpress.XtraEditors.LabelControl labelTo;
		private DevExpress.XtraEditors.LabelControl labelTitle;
		private DevExpress.XtraEditors.LabelControl labelBody;
		private DevExpress.XtraEditors.TextEdit txtTo;
		private DevExpress.XtraEditors.TextEdit txtTitle;
		private DevExpress.XtraEditors.MemoEdit txtBody;

		public PageActionSendMail()
		{
			InitializeComponent();
		}

		private void actionSendMail_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Every change re-serializes the whole ActionSendMail into the item.
			selectedActionItem.SerializeBehavior(actionSendMail);
		}

		public void LoadData(PmodConfigManager model, ActionType actionType, IActionItem actionItem)
		{
			selectedActionItem = actionItem;
			if (actionSendMail != null)
				actionSendMail.PropertyChanged -= actionSendMail_PropertyChanged;

			// An item with no stored behavior gets a fresh ActionSendMail.
			selectedActionItem.DeserializeBehavior(out actionSendMail);
			if (actionSendMail == null)
				actionSendMail = new ActionSendMail();

			txtTo.Text = actionSendMail.To;
			txtTitle.Text = actionSendMail.Title;
			txtBody.Text = actionSendMail.Body;
			actionSendMail.PropertyChanged += actionSendMail_PropertyChanged;
		}

		private void txtTo_TextChanged(object sender, EventArgs e)
		{
			if (actionSendMail != null) actionSendMail.To = txtTo.Text;
		}

		private void txtTitle_TextChanged(object sender, EventArgs e)
		{
			if (actionSendMail != null) actionSendMail.Title = txtTitle.Text;
		}

		private void txtBody_TextChanged(object sender, EventArgs e)
		{
			if (actionSendMail != null) actionSendMail.Body = txtBody.Text;
		}

		#region IConfigActionPage Members
		Control IConfigActionPage.Parent
		{
			get { return base.Parent; }
			set { base.Parent = value; }
		}

		Point IConfigActionPage.Location
		{
			get { return base.Location; }
			set { base.Location = value; }
		}

		Size IConfigActionPage.Size
		{
			get { return base.Size; }
			set { base.Size = value; }
		}
		#endregion

		private void InitializeComponent()
		{
			this.labelTo = new DevExpress.XtraEditors.LabelControl();
			this.labelTitle = new DevExpress.XtraEditors.LabelControl();
			this.labelBody = new DevExpress.XtraEditors.LabelControl();
			this.txtTo = new DevExpress.XtraEditors.TextEdit();
			this.txtTitle = new DevExpress.XtraEditors.TextEdit();
			this.txtBody = new DevExpress.XtraEditors.MemoEdit();
			this.SuspendLayout();
			this.labelTo.Text = "To";
			this.labelTo.Location = new Point(0, 3);
			this.labelTitle.Text = "Title";
			this.labelTitle.Location = new Point(0, 31);
			this.labelBody.Text = "Body";
			this.labelBody.Location = new Point(0, 59);
			// Sized to their text, as DevExpress labels are (a label's default width of 100 covered
			// the first characters typed into the fields at 80).
			this.labelTo.AutoSize = this.labelTitle.AutoSize = this.labelBody.AutoSize = true;
			this.txtTo.Location = new Point(80, 0);
			this.txtTo.Width = 300;
			this.txtTo.TextChanged += new EventHandler(this.txtTo_TextChanged);
			this.txtTitle.Location = new Point(80, 28);
			this.txtTitle.Width = 300;
			this.txtTitle.Properties.MaxLength = ActionSendMail.MaxLengthTitle;
			this.txtTitle.TextChanged += new EventHandler(this.txtTitle_TextChanged);
			this.txtBody.Location = new Point(80, 56);
			this.txtBody.Size = new Size(300, 80);
			this.txtBody.Properties.MaxLength = ActionSendMail.MaxLengthBody;
			this.txtBody.TextChanged += new EventHandler(this.txtBody_TextChanged);
			this.labelTo.Name = "labelTo";
			this.labelTitle.Name = "labelTitle";
			this.labelBody.Name = "labelBody";
			this.txtTo.Name = "txtTo";
			this.txtTitle.Name = "txtTitle";
			this.txtBody.Name = "txtBody";
			this.Controls.Add(this.labelTo);
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.labelBody);
			this.Controls.Add(this.txtTo);
			this.Controls.Add(this.txtTitle);
			this.Controls.Add(this.txtBody);
			this.Name = "PageActionSendMail";
			this.Size = new Size(400, 150);
			this.ResumeLayout(false);
		}
	}
}
