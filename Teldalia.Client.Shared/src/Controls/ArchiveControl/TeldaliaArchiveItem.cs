using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;

using DevExpress.XtraEditors;

using Teldalia.Common.Entities;
using Teldalia.Common.Generic;


namespace Teldalia.Client.Shared.Controls.ArchiveControl
{
    public partial class TeldaliaArchiveItem : DevExpress.XtraEditors.XtraUserControl
    {
        private bool selection = false;
        TeldaliaArchiveItemType itemType;

        private RecordingStorage selectedRecordingStorage = null;
        private RecordingSpace selectedRecordingSpace = null;
        private VolumeInformation selectedVolumeInformation = null;
        private long spaceSize = 0;

        /// <summary>
        /// Ocuring when the <see cref="SpaceSize">Size</see> of the item is changed.
        /// </summary>
        public event EventHandler SpaceSizeChanged;

        /// <summary>
        /// Without entities the item shows only its type caption and a size of 0 MB.
        /// </summary>
        public TeldaliaArchiveItem(TeldaliaArchiveItemType type)
            : this(type, null, null, null)
        {
        }

        public TeldaliaArchiveItem(TeldaliaArchiveItemType type, VolumeInformation volume, RecordingStorage recordingStorage, RecordingSpace recordingSpace)
        {
            InitializeComponent();
            this.TabStop = false;
            this.itemType = type;

            this.selectedRecordingStorage = recordingStorage;
            this.selectedRecordingSpace = recordingSpace;
            this.selectedVolumeInformation = volume;

            // Double buffering keeps the custom caption line and selection fill from flickering on
            // repaint.
            this.DoubleBuffered = true;

            this.lblDescription.MouseDown += new MouseEventHandler(lblDescription_MouseDown);
            this.lblSizeValue.MouseDown += new MouseEventHandler(lblSizeValue_MouseDown);

            // The SpaceSize setter ignores a value equal to the current one, so the initial 0
            // would never reach the label without this call.
            UpdateSizeValueText(this.spaceSize);

            // Types outside the listed ones show only the name prefix with empty text.
            switch (type)
            {
                case TeldaliaArchiveItemType.Fixed:
                    {
                        UpdateDescriptionText(global::Teldalia.Client.Shared.Properties.Resources.FixedSpace, global::Teldalia.Client.Shared.Properties.Resources.FixedSpaceDescription);
                        break;
                    }
                case TeldaliaArchiveItemType.Available:
                    {
                        UpdateDescriptionText(global::Teldalia.Client.Shared.Properties.Resources.AvailableSpace, global::Teldalia.Client.Shared.Properties.Resources.AvailableSpaceDescription);
                        break;
                    }
                case TeldaliaArchiveItemType.NotUsedInRecording:
                    {
                        UpdateDescriptionText(global::Teldalia.Client.Shared.Properties.Resources.NotUsedSpace, global::Teldalia.Client.Shared.Properties.Resources.NotUsedSpaceDescription);
                        break;
                    }
                default:
                    {
                        UpdateDescriptionText("");
                        break;
                    }
            }
            // Size and description come from the entities only when all three are given; otherwise
            // the item keeps size 0 and its type caption.
            if (volume != null &&
                selectedRecordingStorage != null &&
                selectedRecordingSpace != null)
            {
                // The free part of the volume is scaled by two percentages, e.g. (1000 - 200) MB *
                // 50 / 100 * 25 / 100 = 100 MB.
                SpaceSize = (volume.TotalSizeByMB - volume.TotalUnknownUsedSpaceByMB) * recordingStorage.MaximumRecordSpace / 100 * recordingSpace.RecordingQuota / 100;
                // This replaces the type caption, and its tooltip falls back to the label text.
                Description = recordingSpace.Description;
                // Removing first is a no-op when the handler is not attached and keeps this item
                // subscribed at most once.
                selectedRecordingSpace.PropertyChanged -= new PropertyChangedEventHandler(recordingSpace_PropertyChanged);
                selectedRecordingSpace.PropertyChanged += new PropertyChangedEventHandler(recordingSpace_PropertyChanged);
            }
        }

        public Color CaptionColor
        {
            get
            {
                return this.picCaption.BackColor;
            }
            set
            {
                this.picCaption.BackColor = value;
            }
        }

        private string description = "";
        /// <summary>
        /// Gets or sets the description of the item.
        /// </summary>
        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                if (this.description == value)
                {
                    return;
                }
                this.description = value;
                UpdateDescriptionText(value);
            }
        }

        /// <summary>
        /// Gets or sets the size of the item.
        /// </summary>
        public long SpaceSize
        {
            get
            {
                return this.spaceSize;
            }
            set
            {
                if (this.spaceSize == value)
                {
                    return;
                }
                this.spaceSize = value;
                UpdateSizeValueText(value);
                OnSpaceSizeChanged();
            }
        }

        public bool Selection
        {
            get
            {
                return this.selection;
            }
            set
            {
                if (this.selection == value)
                {
                    return;
                }
                this.selection = value;
                // Only this control is repainted, because the selection fill is drawn by this
                // control and not by its children.
                this.Invalidate(false);
            }
        }

        [Browsable(false)]
        public TeldaliaArchiveItemType ItemType
        {
            get
            {
                return this.itemType;
            }
        }

        [Browsable(false)]
        public RecordingStorage RecordingStorage
        {
            get
            {
                return this.selectedRecordingStorage;
            }
        }

        [Browsable(false)]
        public RecordingSpace RecordingSpace
        {
            get
            {
                return this.selectedRecordingSpace;
            }
        }

        [Browsable(false)]
        public bool TabStop
        {
            get
            {
                return base.TabStop;
            }
            set
            {
                base.TabStop = value;
            }
        }

        protected void OnSpaceSizeChanged()
        {
            if (SpaceSizeChanged != null)
            {
                SpaceSizeChanged.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The caption line and selection fill are sized from DisplayRectangle, so they must be
            // redrawn after every resize.
            this.Invalidate(false);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Drawing errors are logged instead of thrown, and base.OnPaint still runs so Paint
            // subscribers are served.
            try
            {
                e.Graphics.Clear(Color.White);
                DrawCaptionBar(e.Graphics);
                if (this.Selection)
                {
                    DrawSelection(e.Graphics);
                }
            }
            catch (System.Exception exc)
            {
                LogWriter.WriteLogEntry(exc);
            }
            base.OnPaint(e);
        }

        private void DrawCaptionBar(Graphics g)
        {
            Pen p = new Pen(Color.Black);
            // This draws a full-width separator along the bottom edge of the caption picture.
            g.DrawLine(p, new Point(this.DisplayRectangle.X, this.DisplayRectangle.Y + picCaption.Height), new Point(this.DisplayRectangle.X + this.DisplayRectangle.Width, this.DisplayRectangle.Y + picCaption.Height));
            p.Dispose();
        }

        private void DrawSelection(Graphics g)
        {
            Brush b = new SolidBrush(Color.Yellow);
            Rectangle r = new Rectangle();
            r.X = this.DisplayRectangle.X;
            // The fill starts one pixel below the separator and is one pixel shorter, so the line
            // stays visible.
            r.Y = this.DisplayRectangle.Y + picCaption.Height + 1;
            r.Width = this.DisplayRectangle.Width;
            r.Height = this.DisplayRectangle.Height - picCaption.Height - 1;
            g.FillRectangle(b, r);
            b.Dispose();
        }

        private void UpdateSizeValueText(Int64 size)
        {
            UpdateSizeValueText(size, "");
        }

        private void UpdateSizeValueText(Int64 size, string toolTip)
        {
            this.lblSizeValue.Text = string.Format("{0} : {1} MB", global::Teldalia.Client.Shared.Properties.Resources.Size, size);

            // With an empty tooltip the full label text is used, so text cut off by ellipsis
            // trimming can still be read.
            if (toolTip.Length > 0)
            {
                this.lblSizeValue.ToolTip = toolTip;
            }
            else
            {
                this.lblSizeValue.ToolTip = this.lblSizeValue.Text;
            }
        }

        private void UpdateDescriptionText(string text)
        {
            UpdateDescriptionText(text, "");
        }

        private void UpdateDescriptionText(string text, string toolTip)
        {
            this.lblDescription.Text = string.Format("{0} : {1}", global::Teldalia.Client.Shared.Properties.Resources.Name, text);

            if (toolTip.Length > 0)
            {
                this.lblDescription.ToolTip = toolTip;
            }
            else
            {
                this.lblDescription.ToolTip = this.lblDescription.Text;
            }
        }

        /// <summary>
        /// Detach from the RecordingSpace so that later property changes no longer reach this
        /// disposed item's labels.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            if (this.selectedRecordingSpace != null)
            {
                this.selectedRecordingSpace.PropertyChanged -= new PropertyChangedEventHandler(recordingSpace_PropertyChanged);
            }
        }

        public static TeldaliaArchiveItem CreateItem(Control parent, TeldaliaArchiveItemType type)
        {
            return CreateItem(parent, type, null, null, null, 0, 0);
        }

        public static TeldaliaArchiveItem CreateItem(Control parent, TeldaliaArchiveItemType type, int col)
        {
            return CreateItem(parent, type, null, null, null, col, 0);
        }

        public static TeldaliaArchiveItem CreateItem(Control parent, TeldaliaArchiveItemType type, VolumeInformation volume, RecordingStorage recordingStorage, RecordingSpace recordingSpace, int col)
        {
            return CreateItem(parent, type, volume, recordingStorage, recordingSpace, col, 0);
        }

        /// <summary>
        /// A TableLayoutPanel parent places the item in cell (col, row); any other parent ignores
        /// col and row. Dock is set after adding so the item fills that cell or parent.
        /// </summary>
        public static TeldaliaArchiveItem CreateItem(Control parent, TeldaliaArchiveItemType type, VolumeInformation volume, RecordingStorage recordingStorage, RecordingSpace recordingSpace, int col, int row)
        {
            TeldaliaArchiveItem item = new TeldaliaArchiveItem(type, volume, recordingStorage, recordingSpace);
            item.Margin = new Padding(3, 3, 3, 3);
            if (parent is TableLayoutPanel)
            {
                ((TableLayoutPanel)parent).Controls.Add(item, col, row);
            }
            else
            {
                parent.Controls.Add(item);
            }
            item.Dock = DockStyle.Fill;
            return item;
        }

        /// <summary>
        /// Clicks on a child label are forwarded so MouseDown subscribers of the item see them as
        /// clicks on the item.
        /// </summary>
        private void lblDescription_MouseDown(object sender, MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }

        private void lblSizeValue_MouseDown(object sender, MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }

        /// <summary>
        /// A description change updates the label directly. A quota change does not update
        /// SpaceSize here; it only raises SpaceSizeChanged.
        /// </summary>
        private void recordingSpace_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Utilities.GetPropertyNameFromEntityField(EntityField.RecordingSpace_Description))
            {
                this.Description = this.selectedRecordingSpace.Description;
            }
            else if (e.PropertyName == Utilities.GetPropertyNameFromEntityField(EntityField.RecordingSpace_RecordingQuota))
            {
                this.OnSpaceSizeChanged();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The unsubscribe runs before the components and base control are disposed.
            BeforeDisposeComponents(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
