using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared.Export.AVI;

namespace Teldalia.Client.Shared.Export
{
    /// <summary>
    /// Codec and quality choice of an AVI export, shown in PageAviFormat's codec popup.
    /// </summary>
    public class PageAviOption : XtraUserControl
    {
        private readonly Dictionary<string, uint> codecList = AviManager.GetCompressCodecList();
        private readonly ComboBoxEdit cmbCodec = new ComboBoxEdit();
        private readonly SpinEdit spinQuality = new SpinEdit();
        private readonly LabelControl lblCodec = new LabelControl();
        private readonly LabelControl lblQuality = new LabelControl();

        public PageAviOption()
        {
            lblCodec.Text = "Codec";
            lblQuality.Text = Properties.Resources.ExportQuality;
            spinQuality.Properties.MinValue = 0;
            spinQuality.Properties.MaxValue = 100;
            foreach (string name in codecList.Keys)
                cmbCodec.Items.Add(name);

            TableLayoutPanel layout = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2 };
            layout.Controls.Add(lblCodec, 0, 0);
            layout.Controls.Add(cmbCodec, 1, 0);
            layout.Controls.Add(lblQuality, 0, 1);
            layout.Controls.Add(spinQuality, 1, 1);
            cmbCodec.Dock = DockStyle.Fill;
            spinQuality.Dock = DockStyle.Fill;
            this.Controls.Add(layout);
            this.Size = new System.Drawing.Size(300, 64);
        }

        /// <summary>
        /// The four character code of the chosen codec.
        /// </summary>
        public uint CodecID
        {
            get
            {
                string name = cmbCodec.SelectedItem as string;
                return (name != null && codecList.ContainsKey(name)) ? codecList[name] : 0;
            }
        }

        public int Quality
        {
            get { return Convert.ToInt32(spinQuality.Value); }
        }

        /// <summary>
        /// Shows the current codec and quality; the signature settings stay with PageAviFormat.
        /// </summary>
        public void LoadData(uint codecID, int quality, bool useDigitalSignature, string digitalSignatureKey)
        {
            foreach (KeyValuePair<string, uint> codec in codecList)
            {
                if (codec.Value == codecID)
                    cmbCodec.SelectedItem = codec.Key;
            }
            spinQuality.Value = Math.Max(0, Math.Min(100, quality));
        }
    }
}
