/*
 * Shows one map marker's details in a small borderless popup. LoadData stores the connection and
 * marker, always sets the name strip, and then takes one of two paths. A device marker fills the
 * seven detail labels with prefixed device fields and shows them all. A facility marker hides
 * them, refills them in order with its non-empty facility values, and shrinks the form to fit. The
 * Load handler then clips the window to a rounded shape using the size at that moment, so a height
 * set by LoadData before the first show is the one that gets clipped.
 */
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace Teldalia.Client.Shared.Controls.Maps.Common {
    /// <summary>
    /// Borderless popup at 60% opacity that shows one map marker. A device marker fills all seven
    /// detail labels; a third-party marker reuses them for its facility values.
    /// </summary>
    public class FormGISAirViewMarkerProperties : CustomXtraForm {
        /// <summary>
        /// These hold the arguments of the last LoadData call. _marker is read again for the name
        /// and the type text, and _connection only for the facility lookup.
        /// </summary>
        private BRANELORConnection _connection;
        private Marker _marker;
        private IContainer components;
        private TeldaliaGroupBox groupBox;
        private TeldaliaGroupBox teldaliaGroupBox1;
        private Label labelMarkerName;
        private Label labelID;
        private Label labelAddress;
        private Label labelPort;
        private Label labelModel;
        private Label labelManufacturer;
        private Label labelType;
        private Label labelDescription;
        public FormGISAirViewMarkerProperties() {
            InitializeComponent();
        }
        /// <summary>
        /// The connection is only used on the facility path, but it is stored before either path
        /// runs.
        /// </summary>
        public void LoadData(BRANELORConnection connection, Marker marker) {
            _connection = connection;
            _marker = marker;
            labelMarkerName.Text = String.Format("{0}", GISCommonUtility.GetMarkerName(_marker));
            // Every marker other than third-party goes down this branch. Address, port, model,
            // manufacturer and description come from the parent device when there is one. ID and
            // type still come from the marker.
            if (marker.MarkerType != MarkerType.GIS_Facility) {
                // Only one parent level is followed. If the parent has a parent of its own, that
                // is ignored. marker.Device itself is dereferenced here, so this path needs a
                // device on the marker.
                var device = marker.Device;
                if (marker.Device.ParentDevice != null) {
                    device = marker.Device.ParentDevice;
                }
                // Each line is the localized resource prefix joined with the value, so the label
                // reads prefix then value with nothing in between.
                labelID.Text = String.Format("{0}", Properties.Resources.GISInfoMenuID + marker.DeviceID);
                labelAddress.Text = String.Format("{0}", Properties.Resources.GISInfoMenuIP + device.IP);
                labelPort.Text = String.Format("{0}", Properties.Resources.GISInfoMenuPort + device.Port);
                labelModel.Text = String.Format("{0}", Properties.Resources.GISInfoMenuModel + device.DeviceModelDisplayText);
                // Manufacturer is dereferenced without a check, so the chosen device must have
                // one.
                labelManufacturer.Text = String.Format("{0}", Properties.Resources.GISInfoMenuManufacturer + device.Manufacturer.Name);
                labelType.Text = String.Format("{0}", Properties.Resources.GISInfoMenuType + GISCommonUtility.GetMarkerTypeName(_marker.MarkerType));
                labelDescription.Text = String.Format("{0}", Properties.Resources.GISInfoMenuDescription + device.Description);
                SetVisible(true);
            } else {
                // Hide every detail label first so that slots left without a facility value stay
                // hidden. SetFacilityDisplay shows each slot again as it fills it.
                SetVisible(false);
                int index = 0;
                // The values are taken from the connection's loaded data and filtered to this
                // marker's MarkerID, keeping the order that the filtered list enumerates in.
                var facilityList = _connection.Data.GetEntityList<FacilityValue>().Filter(EntityField.FacilityValue_MarkerID, marker.MarkerID);
                foreach (var facility in facilityList) {
                    // Facilities with no attributes or an empty value are skipped and use no slot,
                    // so index counts only the values actually shown.
                    if (facility.FacilityAttributes != null && facility.Value != String.Empty) {
                        SetFacilityDisplay(index, String.Format("{0}", facility.Value));
                        index++;
                    }
                }
                // index is the number of values shown. More than seven values still raise index,
                // for example nine values give index 9. SetFacilityDisplay ignores slots 7 and 8,
                // and SetSize leaves the height unchanged, so only the first seven appear at full
                // height.
                SetSize(index);
            }
        }
        /// <summary>
        /// labelMarkerName is left untouched and stays visible for every marker type.
        /// </summary>
        private void SetVisible(bool isVisible) {
            labelID.Visible = isVisible;
            labelAddress.Visible = isVisible;
            labelPort.Visible = isVisible;
            labelModel.Visible = isVisible;
            labelManufacturer.Visible = isVisible;
            labelType.Visible = isVisible;
            labelDescription.Visible = isVisible;
        }
        /// <summary>
        /// Slots 0 to 6 map onto the seven detail labels from top to bottom. Any index above 6
        /// matches no case, so that value is not shown.
        /// </summary>
        private void SetFacilityDisplay(int index, string msg) {
            switch (index) {
                case 0:
                    labelID.Text = msg;
                    labelID.Visible = true;
                    break;
                case 1:
                    labelAddress.Text = msg;
                    labelAddress.Visible = true;
                    break;
                case 2:
                    labelPort.Text = msg;
                    labelPort.Visible = true;
                    break;
                case 3:
                    labelModel.Text = msg;
                    labelModel.Visible = true;
                    break;
                case 4:
                    labelManufacturer.Text = msg;
                    labelManufacturer.Visible = true;
                    break;
                case 5:
                    labelType.Text = msg;
                    labelType.Visible = true;
                    break;
                case 6:
                    labelDescription.Text = msg;
                    labelDescription.Visible = true;
                    break;
            }
        }
        /// <summary>
        /// Each height is about the Y of the first unused label, which cuts off the hidden rows.
        /// For example, 3 values end before labelModel at 106. A count of 0 or 7 keeps the current
        /// height, which is 206 by default.
        /// </summary>
        private void SetSize(int totalIndex) {
            switch (totalIndex) {
                case 1:
                    Size = new Size(Size.Width, 60);
                    break;
                case 2:
                    Size = new Size(Size.Width, 81);
                    break;
                case 3:
                    Size = new Size(Size.Width, 106);
                    break;
                case 4:
                    Size = new Size(Size.Width, 130);
                    break;
                case 5:
                    Size = new Size(Size.Width, 152);
                    break;
                case 6:
                    Size = new Size(Size.Width, 176);
                    break;
            }
        }
        private void FormGISAirViewMarkerProperties_Load(object sender, EventArgs e) {
            // Clips the form to a rounded rectangle with 10-pixel corner ellipses, built from
            // Width and Height as they are when Load fires.
            SetWindowRgn(Handle, CreateRoundRectRgn(0, 0, Width, Height, 10, 10), true);
        }
        /// <summary>
        /// When SetWindowRgn succeeds, the window takes ownership of the region handle. That is why
        /// the handle made in the Load handler is not deleted there.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowRgn")]
        private static extern int SetWindowRgn(IntPtr hWnd, IntPtr hRgn, bool bRedraw);
        [DllImport("gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn(int x1, int y1, int x2, int y2, int cx, int cy);
        [DllImport("gdi32.dll", EntryPoint = "CombineRgn")]
        private static extern int CombineRgn(IntPtr hrgnDest, IntPtr hrgnSrc1, IntPtr hrgnSrc2, int fnCombineMode);
        /// <summary>The create rect rgn.</summary>
        /// <param name="nLeftRect">The n left rect.</param>
        /// <param name="nTopRect">The n top rect.</param>
        /// <param name="nRightRect">The n right rect.</param>
        /// <param name="nBottomRect">The n bottom rect.</param>
        /// <returns>The System.IntPtr.</returns>
        [DllImport("gdi32.DLL", EntryPoint = "CreateRectRgn")]
        public static extern IntPtr CreateRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect);
        [DllImport("gdi32.dll", EntryPoint = "CreateEllipticRgn")]
        public static extern IntPtr CreateEllipticRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect);
        /// <summary>
        /// components is disposed only on an explicit dispose. base.Dispose runs in both cases so
        /// the form's own resources are released.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds a title strip at (2,2), 176 by 27, holding the name label, and a body box at
        /// (1,1), 177 by 204, holding the seven detail labels at Y 36 to 177. The body is anchored
        /// on all sides, so it follows the height that SetSize sets, while the strip is anchored to
        /// the top only. The strip is added first, which puts it in front, so it overlaps the
        /// body's top edge.
        /// </summary>
        private void InitializeComponent() {
            var titleFormat1 = new StringFormat();
            var titleFormat2 = new StringFormat();
            teldaliaGroupBox1 = new TeldaliaGroupBox();
            labelMarkerName = new Label();
            groupBox = new TeldaliaGroupBox();
            labelDescription = new Label();
            labelType = new Label();
            labelManufacturer = new Label();
            labelModel = new Label();
            labelPort = new Label();
            labelAddress = new Label();
            labelID = new Label();
            teldaliaGroupBox1.SuspendLayout();
            groupBox.SuspendLayout();
            SuspendLayout();
            teldaliaGroupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            teldaliaGroupBox1.BackgroundColor = Color.Red;
            teldaliaGroupBox1.BackgroundGradientColor = Color.White;
            teldaliaGroupBox1.BackgroundGradientMode = TeldaliaGroupBox.GroupBoxGradientMode.None;
            teldaliaGroupBox1.BorderColor = Color.Yellow;
            teldaliaGroupBox1.BorderThickness = 1f;
            teldaliaGroupBox1.Controls.Add(labelMarkerName);
            teldaliaGroupBox1.CustomGroupBoxColor = Color.DarkGray;
            teldaliaGroupBox1.DisabledForeColor = Color.DarkGray;
            teldaliaGroupBox1.FixTopPositionOfBody = false;
            teldaliaGroupBox1.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            teldaliaGroupBox1.ForeColor = Color.Black;
            teldaliaGroupBox1.GroupImage = null;
            teldaliaGroupBox1.GroupTitle = "";
            teldaliaGroupBox1.Location = new Point(2, 2);
            teldaliaGroupBox1.Name = "teldaliaGroupBox1";
            teldaliaGroupBox1.PaintGroupBox = false;
            teldaliaGroupBox1.RoundCorners = 5;
            teldaliaGroupBox1.ShadowColor = Color.DarkGray;
            teldaliaGroupBox1.ShadowControl = false;
            teldaliaGroupBox1.ShadowThickness = 3;
            teldaliaGroupBox1.ShowTitleGroupBox = false;
            teldaliaGroupBox1.ShowTitleGroupBoxBackground = false;
            teldaliaGroupBox1.Size = new Size(176, 27);
            teldaliaGroupBox1.TabIndex = 38;
            titleFormat1.Alignment = StringAlignment.Near;
            titleFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            titleFormat1.LineAlignment = StringAlignment.Near;
            titleFormat1.Trimming = StringTrimming.Character;
            teldaliaGroupBox1.TitleStringFormat = titleFormat1;
            teldaliaGroupBox1.TitleStringMargin = new Padding(5);
            labelMarkerName.AutoSize = true;
            labelMarkerName.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelMarkerName.ForeColor = Color.White;
            labelMarkerName.Location = new Point(6, 6);
            labelMarkerName.Name = "labelMarkerName";
            labelMarkerName.Size = new Size(81, 16);
            labelMarkerName.TabIndex = 0;
            labelMarkerName.Text = "MarkerName";
            groupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBox.BackgroundColor = Color.Yellow;
            groupBox.BackgroundGradientColor = Color.White;
            groupBox.BackgroundGradientMode = TeldaliaGroupBox.GroupBoxGradientMode.None;
            groupBox.BorderColor = Color.Yellow;
            groupBox.BorderThickness = 1f;
            groupBox.Controls.Add(labelDescription);
            groupBox.Controls.Add(labelType);
            groupBox.Controls.Add(labelManufacturer);
            groupBox.Controls.Add(labelModel);
            groupBox.Controls.Add(labelPort);
            groupBox.Controls.Add(labelAddress);
            groupBox.Controls.Add(labelID);
            groupBox.CustomGroupBoxColor = Color.DarkGray;
            groupBox.DisabledForeColor = Color.DarkGray;
            groupBox.FixTopPositionOfBody = false;
            groupBox.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            groupBox.ForeColor = Color.Black;
            groupBox.GroupImage = null;
            groupBox.GroupTitle = "";
            groupBox.Location = new Point(1, 1);
            groupBox.Name = "groupBox";
            groupBox.PaintGroupBox = false;
            groupBox.RoundCorners = 5;
            groupBox.ShadowColor = Color.DarkGray;
            groupBox.ShadowControl = false;
            groupBox.ShadowThickness = 3;
            groupBox.ShowTitleGroupBox = false;
            groupBox.ShowTitleGroupBoxBackground = false;
            groupBox.Size = new Size(177, 204);
            groupBox.TabIndex = 37;
            titleFormat2.Alignment = StringAlignment.Near;
            titleFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            titleFormat2.LineAlignment = StringAlignment.Near;
            titleFormat2.Trimming = StringTrimming.Character;
            groupBox.TitleStringFormat = titleFormat2;
            groupBox.TitleStringMargin = new Padding(5);
            labelDescription.AutoSize = true;
            labelDescription.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelDescription.ForeColor = Color.Blue;
            labelDescription.Location = new Point(9, 177);
            labelDescription.Name = "labelDescription";
            labelDescription.Size = new Size(71, 16);
            labelDescription.TabIndex = 7;
            labelDescription.Text = "Description";
            labelType.AutoSize = true;
            labelType.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelType.ForeColor = Color.Blue;
            labelType.Location = new Point(9, 153);
            labelType.Name = "labelType";
            labelType.Size = new Size(36, 16);
            labelType.TabIndex = 6;
            labelType.Text = "Type";
            labelManufacturer.AutoSize = true;
            labelManufacturer.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelManufacturer.ForeColor = Color.Blue;
            labelManufacturer.Location = new Point(9, 130);
            labelManufacturer.Name = "labelManufacturer";
            labelManufacturer.Size = new Size(84, 16);
            labelManufacturer.TabIndex = 5;
            labelManufacturer.Text = "Manufacturer";
            labelModel.AutoSize = true;
            labelModel.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelModel.ForeColor = Color.Blue;
            labelModel.Location = new Point(9, 106);
            labelModel.Name = "labelModel";
            labelModel.Size = new Size(42, 16);
            labelModel.TabIndex = 4;
            labelModel.Text = "Model";
            labelPort.AutoSize = true;
            labelPort.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelPort.ForeColor = Color.Blue;
            labelPort.Location = new Point(9, 83);
            labelPort.Name = "labelPort";
            labelPort.Size = new Size(31, 16);
            labelPort.TabIndex = 3;
            labelPort.Text = "Port";
            labelAddress.AutoSize = true;
            labelAddress.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelAddress.ForeColor = Color.Blue;
            labelAddress.Location = new Point(9, 59);
            labelAddress.Name = "labelAddress";
            labelAddress.Size = new Size(54, 16);
            labelAddress.TabIndex = 2;
            labelAddress.Text = "Address";
            labelID.AutoSize = true;
            labelID.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelID.ForeColor = Color.Blue;
            labelID.Location = new Point(9, 36);
            labelID.Name = "labelID";
            labelID.Size = new Size(20, 16);
            labelID.TabIndex = 1;
            labelID.Text = "ID";
            Appearance.BackColor = Color.White;
            Appearance.Options.UseBackColor = true;
            AutoScaleMode = AutoScaleMode.Inherit;
            ClientSize = new Size(180, 206);
            Controls.Add(teldaliaGroupBox1);
            Controls.Add(groupBox);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormGISAirViewMarkerProperties";
            Opacity = 0.6;
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "FormGISAirViewMarkerProperties";
            Load += new EventHandler(FormGISAirViewMarkerProperties_Load);
            teldaliaGroupBox1.ResumeLayout(false);
            teldaliaGroupBox1.PerformLayout();
            groupBox.ResumeLayout(false);
            groupBox.PerformLayout();
            ResumeLayout(false);
        }
    }
}
