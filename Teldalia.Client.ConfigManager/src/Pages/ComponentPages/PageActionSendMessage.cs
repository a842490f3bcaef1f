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
	/// Settings page of a send-message action (PageMacroAction shows it for SendMessage): the
	/// title and contents of the message to the users, kept as an ActionSendMessage serialized into the
	/// action item as PageActionPTZ keeps its ActionCamera, and the send group of those users, the
	/// action's MessageSendGroupID (which PmodMacroAction.IsSaveOK asks for), picked as
	/// PageActionSound picks its file.
	/// </summary>
	public class PageActionSendMessage : ConfigPageBase, IConfigActionPage
	{
		IActionItem selectedActionItem = null;
		ActionSendMessage actionSendMessage = null;

		private DevExpress.XtraEditors.LabelControl labelGroup;
		private DevExpress.XtraEditors.LookUpEdit lookUpGroup;
		private DevExpress.XtraEditors.LabelControl labelTitle;
		private DevExpress.XtraEditors.LabelControl labelBody;
		private DevExpress.XtraEditors.TextEdit txtTitle;
		private DevExpress.XtraEditors.MemoEdit txtBody;

		public PageActionSendMessage()
		{
			InitializeComponent();
		}

		private void actionSendMessage_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Every change re-serializes the whole ActionSendMessage into the item.
			selectedActionItem.SerializeBehavior(actionSendMessage);
		}

		public void LoadData(PmodConfigManager model, ActionType actionType, IActionItem actionItem)
		{
			selectedActionItem = actionItem;
			if (actionSendMessage != null)
				actionSendMessage.PropertyChanged -= actionSendMessage_PropertyChanged;

			// An item with no stored behavior gets a fresh ActionSendMessage.
			selectedActionItem.DeserializeBehavior(out actionSendMessage);
			if (actionSendMessage == null)
				actionSendMessage = new ActionSendMessage();

			lookUpGroup.Properties.DataSource = model.DataModel.MessageSendGroups;
			lookUpGroup.EditValue = model.DataModel.MessageSendGroups.FindByID(((ActionItem)selectedActionItem).MessageSendGroupID);
			txtTitle.Text = actionSendMessage.Title;
			txtBody.Text = actionSendMessage.Contents;
			actionSendMessage.PropertyChanged += actionSendMessage_PropertyChanged;
		}

		private void lookUpGroup_EditValueChanged(object sender, EventArgs e)
		{
			MessageSendGroup group = lookUpGroup.EditValue as MessageSendGroup;
			((ActionItem)selectedActionItem).MessageSendGroupID = group == null ? 0 : group.ID;
		}

		private void txtTitle_TextChanged(object sender, EventArgs e)
		{
			if (actionSendMessage != null) actionSendMessage.Title = txtTitle.Text;
		}

		private void txtBody_TextChanged(object sender, EventArgs e)
		{
			if (actionSendMessage != null) actionSendMessage.Contents = txtBody.Text;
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
			this.labelGroup = new DevExpress.XtraEditors.LabelControl();
			this.lookUpGroup = new DevExpress.XtraEditors.LookUpEdit();
			this.labelTitle = new DevExpress.XtraEditors.LabelControl();
			this.labelBody = new DevExpress.XtraEditors.LabelControl();
			this.txtTitle = new DevExpress.XtraEditors.TextEdit();
			this.txtBody = new DevExpress.XtraEditors.MemoEdit();
			this.SuspendLayout();
			this.labelGroup.Text = "Send Group";
			this.labelGroup.Location = new Point(0, 3);
			this.labelGroup.AutoSize = true;
			this.lookUpGroup.Location = new Point(80, 0);
			this.lookUpGroup.Width = 300;
			this.lookUpGroup.Properties.DisplayMember = "Description";
			this.lookUpGroup.EditValueChanged += new EventHandler(this.lookUpGroup_EditValueChanged);
			this.labelGroup.Name = "labelGroup";
			this.lookUpGroup.Name = "lookUpGroup";
			this.Controls.Add(this.labelGroup);
			this.Controls.Add(this.lookUpGroup);
			this.labelTitle.Text = "Title";
			this.labelTitle.Location = new Point(0, 31);
			this.labelBody.Text = "Contents";
			this.labelBody.Location = new Point(0, 59);
			// Sized to their text, as DevExpress labels are (a label's default width of 100 covered
			// the first characters typed into the fields at 80).
			this.labelTitle.AutoSize = this.labelBody.AutoSize = true;
			this.txtTitle.Location = new Point(80, 28);
			this.txtTitle.Width = 300;
			this.txtTitle.Properties.MaxLength = ActionSendMessage.MaxLengthTitle;
			this.txtTitle.TextChanged += new EventHandler(this.txtTitle_TextChanged);
			this.txtBody.Location = new Point(80, 56);
			this.txtBody.Size = new Size(300, 80);
			this.txtBody.Properties.MaxLength = ActionSendMessage.MaxLengthMessage;
			this.txtBody.TextChanged += new EventHandler(this.txtBody_TextChanged);
			this.labelTitle.Name = "labelTitle";
			this.labelBody.Name = "labelBody";
			this.txtTitle.Name = "txtTitle";
			this.txtBody.Name = "txtBody";
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.labelBody);
			this.Controls.Add(this.txtTitle);
			this.Controls.Add(this.txtBody);
			this.Name = "PageActionSendMessage";
			this.Size = new Size(400, 150);
			this.ResumeLayout(false);
		}
	}
}
