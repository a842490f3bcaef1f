using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared;
using Teldalia.Common.Entities;

namespace Teldalia.Client.SystemEventMonitor
{
    /// <summary>
    /// Asks how the selected failures are closed: the status they take (from the data model's alarm
    /// statuses) and a comment.
    /// </summary>
    public class FailureCheckForm : XtraForm
    {
        private readonly ComboBox comboStatus = new ComboBox();
        private readonly TextBox textComment = new TextBox();

        public FailureCheckForm()
        {
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 200);

            comboStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            comboStatus.SetBounds(10, 10, 340, 21);
            textComment.Multiline = true;
            textComment.MaxLength = 500;
            textComment.SetBounds(10, 40, 340, 110);

            Button buttonOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttonOK.SetBounds(190, 162, 75, 26);
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            buttonCancel.SetBounds(275, 162, 75, 26);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            Controls.AddRange(new Control[] { comboStatus, textComment, buttonOK, buttonCancel });
        }

        public void LoadData(DataModel dataModel)
        {
            comboStatus.Items.Clear();
            foreach (AlarmStatus status in dataModel.AlarmStatuses)
            {
                if (status.IsDeleted) continue;
                comboStatus.Items.Add(new StatusItem(status));
            }
            if (comboStatus.Items.Count > 0) comboStatus.SelectedIndex = 0;
        }

        public AlarmStatusEnum SelectedStatusEnum
        {
            get
            {
                StatusItem item = comboStatus.SelectedItem as StatusItem;
                return item == null ? AlarmStatusEnum.Close : (AlarmStatusEnum)item.Status.AlarmStatusID;
            }
        }

        public string Comment
        {
            get { return textComment.Text; }
        }

        private class StatusItem
        {
            public readonly AlarmStatus Status;
            public StatusItem(AlarmStatus status) { Status = status; }
            public override string ToString() { return Status.AlarmStatusName; }
        }
    }
}
