using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Properties;
using Teldalia.Common.Net;

namespace Teldalia.Client.Shared.Forms
{
    /// <summary>
    /// Writes and sends a mail through the given SMTP settings: recipients, sender, copy,
    /// subject, text and attached files (one AttachmentLine each). Send checks the addresses,
    /// the subject and the files first, and reports what fails; a sent mail closes the form
    /// with OK.
    /// </summary>
    public class EmailForm : CustomXtraForm
    {
        /// <summary>
        /// The attachments of one mail may not together exceed this size.
        /// </summary>
        const long MaxAttachmentBytes = 10 * 1024 * 1024;

        readonly SmtpInfo smtpInfo;
        readonly TextBox txtTo = new TextBox(), txtFrom = new TextBox(), txtCC = new TextBox(), txtSubject = new TextBox(), txtBody = new TextBox();
        readonly FlowLayoutPanel attachmentPanel = new FlowLayoutPanel();

        public EmailForm(SmtpInfo smtpInfo, string to, string from, string cc, string subject, string body, List<string> attachments)
        {
            this.smtpInfo = smtpInfo;
            Text = subject;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 520);

            TableLayoutPanel fields = new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(8) };
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddField(fields, "To", txtTo, to);
            AddField(fields, "From", txtFrom, from);
            AddField(fields, "CC", txtCC, cc);
            AddField(fields, "Subject", txtSubject, subject);

            LinkLabel lnkAttach = new LinkLabel { Text = "Attach", AutoSize = true, Dock = DockStyle.Top, Padding = new Padding(8, 0, 0, 0) };
            lnkAttach.LinkClicked += delegate { AttachmentLine line = AddAttachment(string.Empty); line.BrowseForFile(); };
            attachmentPanel.Dock = DockStyle.Top;
            attachmentPanel.AutoSize = true;
            attachmentPanel.FlowDirection = FlowDirection.TopDown;
            if (attachments != null)
                foreach (string file in attachments) AddAttachment(file);

            txtBody.Multiline = true;
            txtBody.ScrollBars = ScrollBars.Vertical;
            txtBody.Dock = DockStyle.Fill;
            txtBody.Text = body;

            PageButtons buttons = new PageButtons { PageButtonsType = PageButtonsType.OKCancel, Dock = DockStyle.Bottom };
            buttons.ButtonClick += buttons_ButtonClick;

            Controls.Add(txtBody);
            Controls.Add(attachmentPanel);
            Controls.Add(lnkAttach);
            Controls.Add(fields);
            Controls.Add(buttons);
        }

        static void AddField(TableLayoutPanel fields, string caption, TextBox box, string value)
        {
            box.Dock = DockStyle.Fill;
            box.Text = value;
            fields.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            fields.Controls.Add(box);
        }

        AttachmentLine AddAttachment(string file)
        {
            AttachmentLine line = new AttachmentLine(file) { Width = 540 };
            line.RemoveClicked += delegate { attachmentPanel.Controls.Remove(line); line.Dispose(); };
            attachmentPanel.Controls.Add(line);
            return line;
        }

        List<string> Attachments
        {
            get
            {
                List<string> files = new List<string>();
                foreach (AttachmentLine line in attachmentPanel.Controls)
                    if (!string.IsNullOrEmpty(line.FilePath)) files.Add(line.FilePath);
                return files;
            }
        }

        /// <summary>
        /// The first thing that stops the mail, or null when it may go.
        /// </summary>
        string Check(List<string> files)
        {
            bool noTo = txtTo.Text.Trim().Length == 0, noCC = txtCC.Text.Trim().Length == 0;
            if (noTo && noCC) return Resources.EmailForm_InvalidAllAddress;
            if (!noTo && !Emailer.IsValidEmailAddress(txtTo.Text)) return Resources.EmailForm_InvalidAddress;
            if (!noCC && !Emailer.IsValidEmailAddress(txtCC.Text)) return Resources.EmailForm_InvalidCCAddress;
            if (!Emailer.IsValidEmailAddress(txtFrom.Text)) return Resources.EmailForm_InvalidSenderAddress;
            if (txtSubject.Text.Trim().Length == 0) return Resources.EmailForm_SubjectError;
            long size = 0;
            foreach (string file in files)
            {
                if (!File.Exists(file)) return Resources.EmailForm_SendAttachedFail + Environment.NewLine + file;
                size += new FileInfo(file).Length;
            }
            if (size > MaxAttachmentBytes) return Resources.EmailForm_SendAttachedFailBySize;
            return null;
        }

        void buttons_ButtonClick(object sender, ButtonEventArgs e)
        {
            if (e.ClickedButtonType != PageButton.OK)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }
            List<string> files = Attachments;
            string problem = Check(files);
            if (problem != null)
            {
                CustomMessageBox.Show(this, problem, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                Emailer.SendMessage(txtTo.Text, txtFrom.Text, txtCC.Text, txtSubject.Text, txtBody.Text, files, smtpInfo);
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(this, Resources.EmailForm_SendFail, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
