using System;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Controls.Maps.ImageMap
{
    /// <summary>
    /// The properties of a map marker: what it stands for and where it is placed.
    /// </summary>
    public class PopupMapInformation : Form
    {
        public PopupMapInformation(Marker marker)
        {
            Text = "Marker Properties";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 210);

            ListView list = new ListView();
            list.SetBounds(10, 10, 280, 160);
            list.View = View.Details;
            list.HeaderStyle = ColumnHeaderStyle.None;
            list.FullRowSelect = true;
            list.Columns.Add("Name", 110);
            list.Columns.Add("Value", 160);
            AddItem(list, "Name", marker.DisplayText);
            AddItem(list, "Type", marker.MarkerType.ToString());
            AddItem(list, "Device", marker.DeviceName);
            AddItem(list, "Linked Map", marker.TargetMap != null ? marker.TargetMap.MapName : string.Empty);
            AddItem(list, "Position", string.Format("{0}, {1}", marker.PointX, marker.PointY));
            AddItem(list, "Rotation", marker.Rotation.ToString());

            Button buttonClose = new Button();
            buttonClose.SetBounds(215, 178, 75, 24);
            buttonClose.Text = "Close";
            buttonClose.DialogResult = DialogResult.OK;
            Controls.Add(list);
            Controls.Add(buttonClose);
            AcceptButton = buttonClose;
            CancelButton = buttonClose;
        }

        private static void AddItem(ListView list, string name, string value)
        {
            list.Items.Add(new ListViewItem(new string[] { name, value }));
        }
    }
}
