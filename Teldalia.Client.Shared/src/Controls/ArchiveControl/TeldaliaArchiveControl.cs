/*
 * Shows a disk volume's space as a horizontal bar of three percentage-width columns and lets the
 * user select pieces of it. The first column is sized from the volume's unknown used space, the
 * last from its available recording space, and the middle one takes the remainder. The middle
 * column holds a nested layout with one column per RecordingSpace plus one trailing column for the
 * unused share. Initialize, UpdateRecordingStorage and UpdateRecordingSpaces store their inputs,
 * rebuild one or both layouts, and then reapply the current selection. Rebuilds are also triggered
 * by events: a MaximumRecordSpace change on the stored RecordingStorage, or a SpaceSizeChanged
 * from a recording item. Clicking an item selects it, subject to the AllowSelect flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Teldalia.Common.Generic;
using System.Drawing;
using Teldalia.Common.Entities;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls.ArchiveControl
{
    /// <summary>
    /// Holds the created items in two lists. Selection is matched by item type and recording space
    /// ID rather than by reference, so it survives the items being rebuilt.
    /// </summary>
    public class TeldaliaArchiveControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Values are used as indexes into layoutArchive.ColumnStyles, so their order must match
        /// the designer's column order.
        /// </summary>
        private enum ArchiveColumn
        {
            Fixed,
            TotalRecording,
            Available
        }

        private enum TotalRecordingColumn
        {
            Recording,
            NotUsed
        }

        /// <summary>
        /// Current selection. It may point at an item disposed by a rebuild until SelectArchiveItem
        /// swaps in the rebuilt equivalent.
        /// </summary>
        private TeldaliaArchiveItem selectedItem;
        /// <summary>
        /// Created once and reused on later layouts. It is recreated only when InitLayoutArchive is
        /// called with forceCreate.
        /// </summary>
        private TeldaliaArchiveItem fixedArchiveItem;
        private TeldaliaArchiveItem availableArchiveItem;

        /// <summary>
        /// Emptied and refilled on every InitLayoutTotalRecording call: one Recording item per
        /// space, followed by a single NotUsedInRecording item.
        /// </summary>
        private List<TeldaliaArchiveItem> recordingItems = new List<TeldaliaArchiveItem>();
        /// <summary>
        /// Holds only the fixed and available items. Each is removed from here before it is
        /// disposed and recreated.
        /// </summary>
        private List<TeldaliaArchiveItem> notRecordingItems = new List<TeldaliaArchiveItem>();

        /// <summary>
        /// Read by CanSelectItem. Changing any flag can drop the current selection through
        /// UpdatedSelectionOption.
        /// </summary>
        private bool allowSelectFixedItem = true;
        private bool allowSelectAvailableItem = true;
        private bool allowSelectNotUsedItem = true;
        private bool allowSelectRecordingItem = true;

        /// <summary>
        /// Last volume, storage and spaces passed in. The parameterless Core overloads reuse them
        /// when event handlers trigger a rebuild.
        /// </summary>
        private VolumeInformation selectedVolumeInformation;
        private RecordingStorage selectedRecordingStorage;
        private SortedBindingList<RecordingSpace> selectedRecordingSpaces;

        private System.ComponentModel.IContainer components;
        
        public TeldaliaArchiveControl()
        {
            InitializeComponent();

            this.TabStop = false;
        }

        /// <summary>
        /// Compares by reference and raises SelectedItemChanged only on a real change. Assigning a
        /// rebuilt equivalent item therefore raises the event again.
        /// </summary>
        [Browsable(false)]
        public TeldaliaArchiveItem SelectedItem
        {
            get { return this.selectedItem; }
            set
            {
                if (this.selectedItem == value)
                    return;

                this.selectedItem = value;

                OnSelectedItemChanged();
            }
        }

        /// <summary>
        /// Width is treated as a percent by InitLayoutArchive, on the assumption that the designer
        /// set these columns to SizeType.Percent.
        /// </summary>
        protected ColumnStyle FixedColumnStyle
        {
            get { return this.layoutArchive.ColumnStyles[(int)ArchiveColumn.Fixed]; }
        }

        protected ColumnStyle TotalRecordingColumnStyle
        {
            get { return this.layoutArchive.ColumnStyles[(int)ArchiveColumn.TotalRecording]; }
        }

        protected ColumnStyle AvailableColumnStyle
        {
            get { return this.layoutArchive.ColumnStyles[(int)ArchiveColumn.Available]; }
        }

        /// <summary>
        /// Moves the PropertyChanged subscription from the old storage to the new one. The -=
        /// before += keeps one handler even if the same storage is wired twice.
        /// </summary>
        protected RecordingStorage SelectedRecordingStorage
        {
            get { return this.selectedRecordingStorage; }
            set
            {
                if (this.selectedRecordingStorage == value)
                    return;

                if (this.selectedRecordingStorage != null)
                    this.selectedRecordingStorage.PropertyChanged -= new PropertyChangedEventHandler(RecordingStorage_PropertyChanged);

                this.selectedRecordingStorage = value;

                if (this.selectedRecordingStorage != null)
                {
                    this.selectedRecordingStorage.PropertyChanged -= new PropertyChangedEventHandler(RecordingStorage_PropertyChanged);
                    this.selectedRecordingStorage.PropertyChanged += new PropertyChangedEventHandler(RecordingStorage_PropertyChanged);
                }
            }
        }

        protected SortedBindingList<RecordingSpace> SelectedRecordingSpaces
        {
            get { return this.selectedRecordingSpaces; }
            set { this.selectedRecordingSpaces = value; }
        }

        protected VolumeInformation SelectedVolumeInformation
        {
            get { return this.selectedVolumeInformation; }
            set { this.selectedVolumeInformation = value; }
        }

        /// <summary>
        /// Setting a flag to a new value re-checks the current selection. A selection that is no
        /// longer allowed is cleared.
        /// </summary>
        public bool AllowSelectFixedItem
        {
            get { return this.allowSelectFixedItem; }
            set
            {
                if (this.allowSelectFixedItem == value)
                    return;

                this.allowSelectFixedItem = value;

                UpdatedSelectionOption();
            }
        }

        public bool AllowSelectAvailableItem
        {
            get { return this.allowSelectAvailableItem; }
            set
            {
                if (this.allowSelectAvailableItem == value)
                    return;

                this.allowSelectAvailableItem = value;

                UpdatedSelectionOption();
            }
        }

        public bool AllowSelectNotUsedItem
        {
            get { return this.allowSelectNotUsedItem; }
            set
            {
                if (this.allowSelectNotUsedItem == value)
                    return;

                this.allowSelectNotUsedItem = value;

                UpdatedSelectionOption();
            }
        }

        public bool AllowSelectRecordingItem
        {
            get { return this.allowSelectRecordingItem; }
            set
            {
                if (this.allowSelectRecordingItem == value)
                    return;

                this.allowSelectRecordingItem = value;

                UpdatedSelectionOption();
            }
        }

        /// <summary>
        /// Hidden from the property grid. The constructor sets it to false.
        /// </summary>
        [Browsable(false)]
        public new bool TabStop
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

        public event EventHandler SelectedItemChanged;
        private void OnSelectedItemChanged()
        {
            if (SelectedItemChanged != null)
                SelectedItemChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns the smaller of the two values. On a tie it returns value1, which is the same
        /// number.
        /// </summary>
        private long GetSmallValue(long value1, long value2)
        {
            if (value1 > value2)
                return value2;
            return value1;
        }

        private void InitLayoutArchive(VolumeInformation volume, RecordingStorage recordingStorage)
        {
            InitLayoutArchive(volume, recordingStorage, false);
        }

        /// <summary>
        /// All widths use integer percents of TotalSizeByMB. Example: total 1000, unknown 200,
        /// MaximumRecordSpace 50, available 600. Fixed is 200*100/1000 = 20. Default is
        /// (1000-200)*50/100 = 400. Available is (600-min(400,600))*100/1000 = 20. Recording is
        /// 100-20-20 = 60.
        /// </summary>
        private void InitLayoutArchive(VolumeInformation volume, RecordingStorage recordingStorage, bool forceCreate)
        {
            long fixedSize = 0;
            long recordingSize = 0;
            long availableSize = 0;
            long defaultRecordingSize = 0;

            this.layoutArchive.SuspendLayout();
            try
            {
                fixedSize = volume.TotalUnknownUsedSpaceByMB * 100 / volume.TotalSizeByMB;

                if (recordingStorage != null)
                {
                    // The share of the space outside the fixed part that MaximumRecordSpace (a
                    // percent) reserves for recording.
                    defaultRecordingSize = (volume.TotalSizeByMB - volume.TotalUnknownUsedSpaceByMB) * recordingStorage.MaximumRecordSpace / 100;
                    // Subtracting the smaller of the reserved size and the available space keeps
                    // this term at zero or above whenever the available space is non-negative.
                    availableSize = (volume.TotalAvailableRecordingSpaceByMB - GetSmallValue(defaultRecordingSize, volume.TotalAvailableRecordingSpaceByMB)) * 100 / volume.TotalSizeByMB;
                }
                else
                {
                    availableSize = volume.TotalAvailableRecordingSpaceByMB * 100 / volume.TotalSizeByMB;
                }

                // Takes the remainder, so truncation from the two divisions above is absorbed here
                // and the three widths add up to 100.
                recordingSize = 100 - fixedSize - availableSize;

                // Negative widths are only logged with their inputs, then clamped to zero below,
                // so the layout still renders.
                if (fixedSize < 0 || recordingSize < 0 || availableSize < 0)
                {
                    LogWriter.WriteLogEntry(string.Format("[ArchiveControl] TotalSize(MB) : {0}, TotalUnknown(MB) : {1}, MaxRecordSpace(%) : {2}, FixedSize(%) : {3}, RecordingSize(%) : {4}, AvailableSize(%) : {5}", volume.TotalSizeByMB, volume.TotalUnknownUsedSpaceByMB, recordingStorage != null? recordingStorage.MaximumRecordSpace:0, fixedSize, recordingSize, availableSize));
                }

                this.FixedColumnStyle.Width = fixedSize < 0 ? 0 : fixedSize;
                this.TotalRecordingColumnStyle.Width = recordingSize < 0 ? 0 : recordingSize;
                this.AvailableColumnStyle.Width = availableSize < 0 ? 0 : availableSize;

                // Without forceCreate an existing item is kept and only its SpaceSize is
                // refreshed. Recreating it first removes and disposes the old one, so the list
                // never holds two.
                if (fixedArchiveItem == null || forceCreate)
                {
                    if (fixedArchiveItem != null)
                    {
                        notRecordingItems.Remove(fixedArchiveItem);
                        fixedArchiveItem.Dispose();
                        fixedArchiveItem = null;
                    }

                    fixedArchiveItem = TeldaliaArchiveItem.CreateItem(panFixed, TeldaliaArchiveItemType.Fixed);
                    fixedArchiveItem.CaptionColor = Color.Gray;
                    fixedArchiveItem.MouseDown += new MouseEventHandler(TeldaliaArchiveItem_MouseDown);
                    notRecordingItems.Add(fixedArchiveItem);
                }
                // Updated on every call, including when the item was reused. The value is in MB,
                // while the column width is a percent.
                fixedArchiveItem.SpaceSize = volume.TotalUnknownUsedSpaceByMB;

                if (availableArchiveItem == null || forceCreate)
                {
                    if (availableArchiveItem != null)
                    {
                        notRecordingItems.Remove(availableArchiveItem);
                        availableArchiveItem.Dispose();
                        availableArchiveItem = null;
                    }

                    availableArchiveItem = TeldaliaArchiveItem.CreateItem(panAvailableSpace, TeldaliaArchiveItemType.Available);
                    availableArchiveItem.CaptionColor = Color.Blue;
                    availableArchiveItem.MouseDown += new MouseEventHandler(TeldaliaArchiveItem_MouseDown);
                    notRecordingItems.Add(availableArchiveItem);
                }
                if (recordingStorage != null)
                {
                    // The MB counterpart of the available width computed above. In the example it
                    // is 600-400 = 200.
                    availableArchiveItem.SpaceSize = volume.TotalAvailableRecordingSpaceByMB - GetSmallValue(defaultRecordingSize, volume.TotalAvailableRecordingSpaceByMB);
                }
                else
                {
                    availableArchiveItem.SpaceSize = volume.TotalAvailableRecordingSpaceByMB;
                }
            }
            finally
            {
                this.layoutArchive.ResumeLayout();
            }
        }

        /// <summary>
        /// Disposes each item and then empties the list, so callers can refill the same list
        /// object.
        /// </summary>
        private void ClearArchiveItems(ref List<TeldaliaArchiveItem> list)
        {
            foreach (TeldaliaArchiveItem item in list)
            {
                item.Dispose();
            }
            list.Clear();
        }

        /// <summary>
        /// Rebuilds the nested layout from scratch. Each RecordingSpace gets a percent column equal
        /// to its RecordingQuota, and a final column takes 100 minus their sum. Example: quotas 30
        /// and 50 give columns 30, 50 and 20. With a reserved size of 400 MB, the unused item shows
        /// 400*20/100 = 80.
        /// </summary>
        private void InitLayoutTotalRecording(VolumeInformation volume, RecordingStorage recordingStorage, SortedBindingList<RecordingSpace> recordingSpaces)
        {
            long usedRecordingQuota = 0;
            long freeRecordingQuota = 0;
            TeldaliaArchiveItem archiveItem = null;
            long defaultRecordingSize = 0;

            this.layoutTotalRecording.SuspendLayout();
            try
            {
                // Old items are disposed before the column styles and controls are cleared, so
                // none of them remain hosted.
                ClearArchiveItems(ref recordingItems);

                // One extra column for the trailing not-used item.
                this.layoutTotalRecording.ColumnCount = recordingSpaces.Count + 1;
                this.layoutTotalRecording.ColumnStyles.Clear();
                this.layoutTotalRecording.Controls.Clear();

                int index = 0;
                foreach (RecordingSpace recordingSpace in recordingSpaces)
                {
                    usedRecordingQuota += recordingSpace.RecordingQuota;

                    this.layoutTotalRecording.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, recordingSpace.RecordingQuota));
                    // index is the item's column position in this layout.
                    archiveItem = TeldaliaArchiveItem.CreateItem(this.layoutTotalRecording, TeldaliaArchiveItemType.Recording, volume, recordingStorage, recordingSpace, index);
                    archiveItem.CaptionColor = Color.Red;
                    archiveItem.MouseDown += new MouseEventHandler(TeldaliaArchiveItem_MouseDown);
                    // Only recording items raise this event. A change rebuilds this layout through
                    // UpdateRecordingSpacesCore.
                    archiveItem.SpaceSizeChanged +=new EventHandler(TeldaliaArchiveItem_SpaceSizeChanged);
                    recordingItems.Add(archiveItem);
                    
                    index++;
                }

                // The unused share is whatever the summed quotas leave of 100.
                freeRecordingQuota = 100 - usedRecordingQuota;
                this.layoutTotalRecording.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, freeRecordingQuota));
                archiveItem = TeldaliaArchiveItem.CreateItem(this.layoutTotalRecording, TeldaliaArchiveItemType.NotUsedInRecording, index);
                if (recordingStorage != null)
                {
                    defaultRecordingSize = (volume.TotalSizeByMB - volume.TotalUnknownUsedSpaceByMB) * recordingStorage.MaximumRecordSpace / 100;
                    archiveItem.SpaceSize = defaultRecordingSize * freeRecordingQuota / 100;
                }
                else
                {
                    // With no storage there is no reserved recording size, so the unused item
                    // reports zero.
                    archiveItem.SpaceSize = 0;
                }
                archiveItem.CaptionColor = Color.Green;
                archiveItem.MouseDown += new MouseEventHandler(TeldaliaArchiveItem_MouseDown);
                recordingItems.Add(archiveItem);
            }
            finally
            {
                this.layoutTotalRecording.ResumeLayout();
            }
        }

        /// <summary>
        /// Rebuilds only the nested layout. It does not store the volume or touch the outer column
        /// widths.
        /// </summary>
        private void UpdateRecordingSpacesCore(VolumeInformation volume, RecordingStorage recordingStorage, SortedBindingList<RecordingSpace> recordingSpaces)
        {
            this.SelectedRecordingStorage = recordingStorage;
            this.SelectedRecordingSpaces = recordingSpaces;

            InitLayoutTotalRecording(volume, recordingStorage, recordingSpaces);
            // The previous SelectedItem now refers to a disposed item. Matching by type and
            // RecordingSpace.ID selects its rebuilt counterpart.
            SelectArchiveItem(this.SelectedItem);
        }

        private void UpdateRecordingSpacesCore()
        {
            UpdateRecordingSpacesCore(this.SelectedVolumeInformation, this.SelectedRecordingStorage, this.SelectedRecordingSpaces);
        }

        /// <summary>
        /// Rebuilds both layouts without forceCreate, so the fixed and available items are reused
        /// and only resized.
        /// </summary>
        private void UpdateRecordingStorageCore(VolumeInformation volume, RecordingStorage recordingStorage, SortedBindingList<RecordingSpace> recordingSpaces)
        {
            this.SelectedVolumeInformation = volume;
            this.SelectedRecordingStorage = recordingStorage;
            this.SelectedRecordingSpaces = recordingSpaces;

            InitLayoutArchive(volume, recordingStorage);

            InitLayoutTotalRecording(volume, recordingStorage, recordingSpaces);
            SelectArchiveItem(this.SelectedItem);
        }

        private void UpdateRecordingStorageCore()
        {
            UpdateRecordingStorageCore(this.SelectedVolumeInformation, this.SelectedRecordingStorage, this.SelectedRecordingSpaces);
        }

        /// <summary>
        /// Returns a new list with the recording items first and then the fixed and available
        /// items, so callers never enumerate the fields directly.
        /// </summary>
        private List<TeldaliaArchiveItem> GetAllArchiveItems()
        {
            List<TeldaliaArchiveItem> list = new List<TeldaliaArchiveItem>();
            list.AddRange(recordingItems);
            list.AddRange(notRecordingItems);
            return list;
        }

        /// <summary>
        /// Runs after an AllowSelect flag changes. It clears both the item's highlight and
        /// SelectedItem when the current type is now disallowed.
        /// </summary>
        private void UpdatedSelectionOption()
        {
            if (this.SelectedItem == null)
                return;

            if (CanSelectItem(this.SelectedItem) == false)
            {
                this.SelectedItem.Selection = false;
                this.SelectedItem = null;
            }
        }

        /// <summary>
        /// Returns false only when the item's type matches a flag that is set to false. Any other
        /// type returns true.
        /// </summary>
        public bool CanSelectItem(TeldaliaArchiveItem item)
        {
            if ((item.ItemType == TeldaliaArchiveItemType.Fixed && AllowSelectFixedItem == false)
            || (item.ItemType == TeldaliaArchiveItemType.Available && AllowSelectAvailableItem == false)
            || (item.ItemType == TeldaliaArchiveItemType.NotUsedInRecording && AllowSelectNotUsedItem == false)
            || (item.ItemType == TeldaliaArchiveItemType.Recording && AllowSelectRecordingItem == false))
                return false;

            return true;
        }

        /// <summary>
        /// A null target clears every highlight and the selection. A disallowed target is ignored
        /// and the existing selection stays. Otherwise each item of the same type is highlighted,
        /// and for Recording items the RecordingSpace.ID must also match. If several items match,
        /// the last one becomes SelectedItem.
        /// </summary>
        private void SelectArchiveItem(TeldaliaArchiveItem targetItem)
        {
            if (targetItem == null)
            {
                foreach (TeldaliaArchiveItem item in GetAllArchiveItems())
                {
                    item.Selection = false;
                }

                this.SelectedItem = null;
                return;
            }

            if (CanSelectItem(targetItem) == false)
            {
                return;
            }

            foreach (TeldaliaArchiveItem item in GetAllArchiveItems())
            {
                if (item.ItemType != targetItem.ItemType)
                {
                    item.Selection = false;
                    continue;
                }

                if (item.ItemType == TeldaliaArchiveItemType.Recording && item.RecordingSpace.ID != targetItem.RecordingSpace.ID)
                {
                    item.Selection = false;
                    continue;
                }

                this.SelectedItem = item;
                item.Selection = true;
            }
        }

        /// <summary>
        /// Scans only recordingItems by RecordingSpace.ID. Items without a RecordingSpace are
        /// skipped, and null is returned for a null argument or when nothing matches.
        /// </summary>
        private TeldaliaArchiveItem FindArchiveItemByRecordingSpace(RecordingSpace recordingSpace)
        {
            if (recordingSpace == null)
                return null;

            foreach (TeldaliaArchiveItem item in this.recordingItems)
            {
                if (item.RecordingSpace != null && item.RecordingSpace.ID == recordingSpace.ID)
                    return item;
            }

            return null;
        }

        /// <summary>
        /// Detaches from the stored storage so its PropertyChanged no longer calls into this
        /// control once it is disposed.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            if (this.selectedRecordingStorage != null)
                this.selectedRecordingStorage.PropertyChanged -= new PropertyChangedEventHandler(RecordingStorage_PropertyChanged);
        }

        /// <summary>
        /// Ignored when volume is null. Hides the control while rebuilding, and passes forceCreate
        /// so the fixed and available items are recreated.
        /// </summary>
        public void Initialize(VolumeInformation volume, RecordingStorage storage, SortedBindingList<RecordingSpace> recordingSpaces)
        {
            if (volume == null)
                return;

            this.SelectedVolumeInformation = volume;
            this.SelectedRecordingStorage = storage;
            this.SelectedRecordingSpaces = recordingSpaces;

            this.Visible = false;

            InitLayoutArchive(volume, storage, true);

            InitLayoutTotalRecording(volume, storage, recordingSpaces);
            SelectArchiveItem(this.SelectedItem);

            this.Visible = true;
        }

        /// <summary>
        /// Stores all three inputs and rebuilds both layouts. Ignored when volume is null.
        /// </summary>
        public void UpdateRecordingStorage(VolumeInformation volume, RecordingStorage storage, SortedBindingList<RecordingSpace> recordingSpaces)
        {
            if (volume == null)
                return;

            UpdateRecordingStorageCore(volume, storage, recordingSpaces);
        }

        /// <summary>
        /// The volume is only null-checked and used for sizing. It is not stored, so later
        /// event-driven rebuilds use the previously stored volume.
        /// </summary>
        public void UpdateRecordingSpaces(VolumeInformation volume, RecordingStorage storage, SortedBindingList<RecordingSpace> recordingSpaces)
        {
            if (volume == null)
                return;

            UpdateRecordingSpacesCore(volume, storage, recordingSpaces);
        }

        /// <summary>
        /// Does nothing until a volume has been stored. An unknown or null space yields a null
        /// item, which clears the selection.
        /// </summary>
        public void SelectArchiveItemByRecordingSpace(RecordingSpace recordingSpace)
        {
            if (this.SelectedVolumeInformation == null)
                return;

            TeldaliaArchiveItem item = FindArchiveItemByRecordingSpace(recordingSpace);
            SelectArchiveItem(item);
        }

        /// <summary>
        /// Ignores clicks from items that are no longer in either list.
        /// </summary>
        private void TeldaliaArchiveItem_MouseDown(object sender, MouseEventArgs e)
        {
            TeldaliaArchiveItem item = sender as TeldaliaArchiveItem;
            if (GetAllArchiveItems().Contains(item) == false)
                return;

            SelectArchiveItem(item);
        }

        /// <summary>
        /// Same list check as MouseDown. It then resizes the nested layout from the stored inputs.
        /// </summary>
        private void TeldaliaArchiveItem_SpaceSizeChanged(object sender, EventArgs e)
        {
            TeldaliaArchiveItem item = sender as TeldaliaArchiveItem;
            if (GetAllArchiveItems().Contains(item) == false)
                return;

            UpdateRecordingSpacesCore();
        }

        /// <summary>
        /// Only a MaximumRecordSpace change triggers a rebuild, because that percent feeds both
        /// layouts' sizes.
        /// </summary>
        private void RecordingStorage_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Utilities.GetPropertyNameFromEntityField(EntityField.RecordingStorage_MaximumRecordSpace))
            {
                UpdateRecordingStorageCore();
            }
        }

        /// <summary>
        /// Draws the red border around the middle column that holds the nested recording layout.
        /// </summary>
        private void panTotalRecording_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rect = this.panTotalRecording.ClientRectangle;
            // Pulls the rectangle in by 1 pixel on each side so more of the 3-pixel pen falls
            // inside the panel.
            rect.Inflate(new Size(-1, -1));
            using (Pen pen = new Pen(Color.Red, 3F))
            {
                e.Graphics.DrawRectangle(pen, rect);
            }
        }

        /// <summary>
        /// Unsubscribes from the storage before the components and the base control are disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TeldaliaArchiveControl));
            this.panArchive = new DevExpress.XtraEditors.PanelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.layoutArchive = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.panAvailableSpace = new DevExpress.XtraEditors.PanelControl();
            this.panTotalRecording = new DevExpress.XtraEditors.PanelControl();
            this.layoutTotalRecording = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.panFixed = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panArchive)).BeginInit();
            this.panArchive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.layoutArchive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panAvailableSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panTotalRecording)).BeginInit();
            this.panTotalRecording.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panFixed)).BeginInit();
            this.SuspendLayout();
            // 
            // panArchive
            // 
            resources.ApplyResources(this.panArchive, "panArchive");
            this.panArchive.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panArchive.Controls.Add(this.layoutArchive);
            this.panArchive.Name = "panArchive";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.Color.Gray;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.BackColor = System.Drawing.Color.Red;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.BackColor = System.Drawing.Color.Green;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.BackColor = System.Drawing.Color.Blue;
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.labelControl4.Name = "labelControl4";
            // 
            // layoutArchive
            // 
            this.layoutArchive.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.layoutArchive, "layoutArchive");
            this.layoutArchive.Controls.Add(this.panAvailableSpace, 0, 0);
            this.layoutArchive.Controls.Add(this.panTotalRecording, 0, 0);
            this.layoutArchive.Controls.Add(this.panFixed, 0, 0);
            this.layoutArchive.Name = "layoutArchive";
            // 
            // panAvailableSpace
            // 
            resources.ApplyResources(this.panAvailableSpace, "panAvailableSpace");
            this.panAvailableSpace.Name = "panAvailableSpace";
            // 
            // panTotalRecording
            // 
            this.panTotalRecording.Controls.Add(this.layoutTotalRecording);
            resources.ApplyResources(this.panTotalRecording, "panTotalRecording");
            this.panTotalRecording.Name = "panTotalRecording";
            this.panTotalRecording.Paint += new System.Windows.Forms.PaintEventHandler(this.panTotalRecording_Paint);
            // 
            // layoutTotalRecording
            // 
            resources.ApplyResources(this.layoutTotalRecording, "layoutTotalRecording");
            this.layoutTotalRecording.Name = "layoutTotalRecording";
            // 
            // panFixed
            // 
            resources.ApplyResources(this.panFixed, "panFixed");
            this.panFixed.Name = "panFixed";
            // 
            // TeldaliaArchiveControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panArchive);
            this.Name = "TeldaliaArchiveControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.panArchive)).EndInit();
            this.panArchive.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.layoutArchive.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panAvailableSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panTotalRecording)).EndInit();
            this.panTotalRecording.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panFixed)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The column styles of layoutArchive are indexed through ArchiveColumn. The columns of
        /// layoutTotalRecording are replaced at runtime by InitLayoutTotalRecording.
        /// </summary>
        private TeldaliaTableLayoutPanel layoutArchive;
        private DevExpress.XtraEditors.PanelControl panFixed;
        private DevExpress.XtraEditors.PanelControl panArchive;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.PanelControl panAvailableSpace;
        private DevExpress.XtraEditors.PanelControl panTotalRecording;
        private TeldaliaTableLayoutPanel layoutTotalRecording;
    }
}
