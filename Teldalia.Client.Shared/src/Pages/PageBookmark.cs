using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Interfaces.PresentationModel;
using Teldalia.Client.Shared.Properties;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Pages
{
    /// <summary>
    /// Bookmark page of the add and modify dialogs: name, description and whether it is public, on
    /// the model's selected bookmark (set by AddNew or Load after LoadData). OK saves through the
    /// model once it validates and closes the dialog with OK; Cancel drops the changes.
    /// </summary>
    public class PageBookmark : UserControl
    {
        private readonly TextBox txtName = new TextBox();
        private readonly TextBox txtDescription = new TextBox();
        private readonly CheckBox chkPublic = new CheckBox();
        private IPmodBookmark model;

        public PageBookmark()
        {
            Size = new System.Drawing.Size(360, 170);
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            txtName.Dock = DockStyle.Fill;
            txtDescription.Dock = DockStyle.Fill;
            txtDescription.Multiline = true;
            txtDescription.Height = 60;
            chkPublic.Text = "Public";
            table.Controls.Add(new Label { Text = Resources.Name, AutoSize = true });
            table.Controls.Add(txtName);
            table.Controls.Add(new Label { Text = "Description", AutoSize = true });
            table.Controls.Add(txtDescription);
            table.Controls.Add(new Label());
            table.Controls.Add(chkPublic);

            Button ok = new Button { Text = Resources.OK };
            Button cancel = new Button { Text = Resources.Cancel };
            ok.Click += new EventHandler(ok_Click);
            cancel.Click += new EventHandler(cancel_Click);
            FlowLayoutPanel buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Bottom, Height = 32 };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(table);
            Controls.Add(buttons);
        }

        public void LoadData(IPmodBookmark model, bool isNew)
        {
            this.model = model;
            model.SelectedObjectChanged += new ObjectEventHandler(model_SelectedObjectChanged);
            model.ValidationError += new ValidationErrorHandler(model_ValidationError);
            Disposed += delegate
            {
                model.SelectedObjectChanged -= new ObjectEventHandler(model_SelectedObjectChanged);
                model.ValidationError -= new ValidationErrorHandler(model_ValidationError);
            };
            if (!isNew && model.SelectedBookmark != null)
                model_SelectedObjectChanged(model.SelectedBookmark);
        }

        private void model_SelectedObjectChanged(object selectedObject)
        {
            Bookmark bookmark = selectedObject as Bookmark;
            if (bookmark == null)
                return;
            txtName.Text = bookmark.Name;
            txtDescription.Text = bookmark.Description;
            chkPublic.Checked = bookmark.IsPublic;
        }

        private void model_ValidationError(List<ValidationError> errors)
        {
            StringBuilder text = new StringBuilder();
            foreach (ValidationError error in errors)
                text.AppendLine(error.ErrorMessage);
            MessageBox.Show(this, text.ToString(), ParentForm != null ? ParentForm.Text : string.Empty);
        }

        private void ok_Click(object sender, EventArgs e)
        {
            Bookmark bookmark = model.SelectedBookmark;
            bookmark.Name = txtName.Text;
            bookmark.Description = txtDescription.Text;
            bookmark.IsPublic = chkPublic.Checked;
            if (!model.IsSaveOK())
                return;
            model.SaveData();
            ParentForm.DialogResult = DialogResult.OK;
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            model.CancelData();
            ParentForm.DialogResult = DialogResult.Cancel;
        }
    }
}
