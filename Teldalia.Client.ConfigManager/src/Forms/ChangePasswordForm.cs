/*
 * A fixed dialog that sets a new password for one user through a PmodUser presentation model.
 * LoadData creates the model on its first call and subscribes to its events. OK copies both text
 * boxes onto the selected user, checks IsSaveOK, and asks the model to save; any other button
 * cancels. The form closes only when the model raises its save- or cancel-finished event, and
 * validation errors appear in lblError. Dispose unsubscribes from the model and disposes it.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.EventHandlers;

using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.PresentationModel.ConfigManager;

namespace Teldalia.Client.ConfigManager.Forms
{
	public class ChangePasswordForm : CustomXtraForm
	{
		/// <summary>
		/// Null until the first LoadData call. It is disposed through Uninitialize when the form is
		/// disposed.
		/// </summary>
		private PmodUser pmodUser;
		private System.ComponentModel.IContainer components = null;
		private PageButtons pageButtons1;
		private TeldaliaTableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.TextEdit txtNewPassword;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.TextEdit txtConfirmPassword;
		private MultiLineLabel lblError;
		private MultiLineLabel multiLineLabel1;

		public ChangePasswordForm()
		{
			InitializeComponent();
			this.Icon = Teldalia.SharedResources.SharedResources.ConfigManager;
		}
		
		protected PmodUser PresentationModel
		{
			get
			{
				return pmodUser;
			}
			set
			{
				pmodUser = value;
			}
		}

		private void Initialize(PmodConfigManager model)
		{
			// Runs only while no model exists, so each handler is attached once.
			this.PresentationModel = new PmodUser(model);

			this.PresentationModel.SelectedObjectChanged += new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
			this.PresentationModel.ValidationError += new ValidationErrorHandler(PresentationModel_ValidationError);
			this.PresentationModel.SaveChangesFinished += new System.EventHandler(PresentationModel_SaveChangesFinished);
			this.PresentationModel.CancelChangesFinished += new System.EventHandler(PresentationModel_CancelChangesFinished);
			this.PresentationModel.MessageRaised += new MessageRaisedEventHandler(PresentationModel_MessageRaised);
		}

		private void Uninitialize()
		{
			// A form disposed before any LoadData call has nothing to detach.
			if(this.PresentationModel == null)
				return;

			// Fresh delegates detach the original handlers because delegate equality compares
			// target and method, not the instance.
			this.PresentationModel.SelectedObjectChanged -= new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
			this.PresentationModel.ValidationError -= new ValidationErrorHandler(PresentationModel_ValidationError);
			this.PresentationModel.SaveChangesFinished -= new System.EventHandler(PresentationModel_SaveChangesFinished);
			this.PresentationModel.CancelChangesFinished -= new System.EventHandler(PresentationModel_CancelChangesFinished);
			this.PresentationModel.MessageRaised -= new MessageRaisedEventHandler(PresentationModel_MessageRaised);

			this.PresentationModel.Dispose();
		}

		private void BeforeDisposeComponents(bool disposing)
		{
			Uninitialize();
		}

		/// <summary>
		/// Runs on every SelectedObjectChanged and caps both password boxes at 32 characters.
		/// </summary>
		private void InitControlsRange()
		{
			this.txtNewPassword.Properties.MaxLength = 32;
			this.txtConfirmPassword.Properties.MaxLength = 32;
		}

		/// <summary>
		/// Base handling comes first; only keys it leaves unhandled reach the controls inside the
		/// table panel.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			bool Result = false;

			if(!Result)
				Result = base.ProcessDialogKey(keyData);

			if(!Result)
				Result = AfterProcessDialogKey(keyData);

			return Result;
		}

		/// <summary>
		/// Stops at the first IProcessDialogKey child in the table panel whatever it returns, so
		/// only that one control ever sees the key.
		/// </summary>
		protected virtual bool AfterProcessDialogKey(Keys keyData)
		{
			bool Result = false;

			foreach(Control ctl in tableLayoutPanel1.Controls)
			{
				IProcessDialogKey processDialogKey = ctl as IProcessDialogKey;
				if(processDialogKey != null)
				{
					Result = processDialogKey.DoKeyStroke(keyData);

					break;
				}
			}

			return Result;
		}

		/// <summary>
		/// A repeat call with the same user reference returns without reloading. A different user
		/// reloads on the existing model, and the model argument is used only on the first call.
		/// </summary>
		public void LoadData(PmodConfigManager model, User user)
		{
			if(this.PresentationModel == null)
				Initialize(model);
			else if(this.PresentationModel.SelectedUser == user)
				return;

			this.PresentationModel.LoadData(user);

			// The rule text shown depends on the system's password rule kind: one message for
			// Kind1, the other for every other kind.
			multiLineLabel1.Text = (this.PresentationModel.DataModel.SystemSettings.General_PasswordRuleKind == PasswordRuleKind.Kind1)

							? Properties.Resources.MsgPasswordRule1
							: Properties.Resources.MsgPasswordRule2;
		}

		private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
		{
			// The model may raise this on another thread. Invoke re-runs the handler on the UI
			// thread, and the return keeps it from running twice.
			if(this.InvokeRequired)
			{
				this.Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] {sender, e});
				return;
			}

			// DialogResult is set before Close so the code that showed the dialog sees OK.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
		{
			if(this.InvokeRequired)
			{
				this.Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] {sender, e});
				return;
			}

			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void PresentationModel_SelectedObjectChanged(object selectedObject)
		{
			InitControlsRange();
		}

		private void PresentationModel_ValidationError(List<ValidationError> errorList)
		{
			// Only the first error is shown, so the list must be non-empty. "Password_Invalid"
			// gets the form's own resource text; any other error shows the model's message.
			if(errorList[0].PropertyName == "Password_Invalid")
				lblError.Text = Properties.Resources.InvalidPassword;
			else
				lblError.Text = errorList[0].ErrorMessage;

			this.lblError.Visible = true;

		}

		private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
		{
			// Only the first message is shown, owned by this form.
			e.Messages[0].ShowMessageBox(this);
		}

		private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
		{
			// Any button other than OK counts as cancel. Both passwords go onto the selected user
			// before IsSaveOK so validation sees them. On failure the form stays open; on success,
			// closing waits for SaveChangesFinished.
			if(e.ClickedButtonType == PageButton.OK)
			{
				this.PresentationModel.SelectedUser.Password = this.txtNewPassword.Text;
				this.PresentationModel.SelectedUser.ConfirmPassword = this.txtConfirmPassword.Text;

				if(this.PresentationModel.IsSaveOK() == false)
					return;

				this.PresentationModel.SaveChanges();
			}
			else
			{
				this.PresentationModel.CancelChanges();
			}
		}

        protected override void Dispose(bool disposing)
        {
            // Detaches from the model whether or not disposing is true, before the components are
            // released.
            BeforeDisposeComponents(disposing);

            if (disposing && (components != null)) 
			{
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangePasswordForm));
			this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
			this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
			this.txtNewPassword = new DevExpress.XtraEditors.TextEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.txtConfirmPassword = new DevExpress.XtraEditors.TextEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.lblError = new Teldalia.Client.Shared.Controls.MultiLineLabel();
			this.multiLineLabel1 = new Teldalia.Client.Shared.Controls.MultiLineLabel();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtNewPassword.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConfirmPassword.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.pageButtons1, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.txtNewPassword, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.labelControl1, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.txtConfirmPassword, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.labelControl2, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblError, 2, 4);
			this.tableLayoutPanel1.Controls.Add(this.multiLineLabel1, 1, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// pageButtons1
			// 
			resources.ApplyResources(this.pageButtons1, "pageButtons1");
			this.pageButtons1.Appearance.Options.UseFont = true;
			this.pageButtons1.AutoSizeToText = false;
			this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
			this.tableLayoutPanel1.SetColumnSpan(this.pageButtons1, 4);
			this.pageButtons1.Name = "pageButtons1";
			this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.OKCancel;
			this.pageButtons1.ShowHorzBar = true;
			this.pageButtons1.UseKeyStroke = true;
			this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
			// 
			// txtNewPassword
			// 
			resources.ApplyResources(this.txtNewPassword, "txtNewPassword");
			this.txtNewPassword.Name = "txtNewPassword";
			this.txtNewPassword.Properties.PasswordChar = '*';
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// txtConfirmPassword
			// 
			resources.ApplyResources(this.txtConfirmPassword, "txtConfirmPassword");
			this.txtConfirmPassword.Name = "txtConfirmPassword";
			this.txtConfirmPassword.Properties.PasswordChar = '*';
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// lblError
			// 
			this.lblError.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblError.Appearance.Font")));
			this.lblError.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblError.Appearance.ForeColor")));
			this.lblError.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			resources.ApplyResources(this.lblError, "lblError");
			this.tableLayoutPanel1.SetColumnSpan(this.lblError, 2);
			this.lblError.Name = "lblError";
			// 
			// multiLineLabel1
			// 
			resources.ApplyResources(this.multiLineLabel1, "multiLineLabel1");
			this.multiLineLabel1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.tableLayoutPanel1.SetColumnSpan(this.multiLineLabel1, 2);
			this.multiLineLabel1.Name = "multiLineLabel1";
			// 
			// ChangePasswordForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChangePasswordForm";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtNewPassword.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConfirmPassword.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
