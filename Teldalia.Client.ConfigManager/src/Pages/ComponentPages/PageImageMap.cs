using System;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// Settings of an image map (the image tab of PageMapSettings): its name, the image file it
    /// shows and the markers on it. A device dragged from the system tree onto the image becomes a
    /// marker there; a right click on a marker removes it.
    /// </summary>
    public partial class PageImageMap : ConfigPageBase, IConfigPage, IUnloadable
    {
        private const int MarkerSize = 12;

        private PmodImageMap pmodImageMap;
        private Image mapImage;

        public PageImageMap()
        {
            InitializeComponent();
        }

        public PmodImageMap PresentationModel
        {
            get { return pmodImageMap; }
        }

        private void Initialize(PmodConfigManager model)
        {
            pmodImageMap = new PmodImageMap(model);
            pmodImageMap.ValidationError += PresentationModel_ValidationError;
            pmodImageMap.MessageRaised += PresentationModel_MessageRaised;
            pmodImageMap.SaveChangesFinished += PresentationModel_ChangesFinished;
            pmodImageMap.CancelChangesFinished += PresentationModel_ChangesFinished;
        }

        public void LoadData(PmodConfigManager model, Map map)
        {
            LoadData(model, map, null);
        }

        /// <summary>
        /// Loads the map with its image; a marker given is shown selected.
        /// </summary>
        public void LoadData(PmodConfigManager model, Map map, Marker marker)
        {
            if (pmodImageMap == null) Initialize(model);

            pmodImageMap.Load(map);
            txtMapName.Text = pmodImageMap.SelectedMap.MapName;
            LoadMapImage(pmodImageMap.SelectedMap.SharedFile);
            picMap.Tag = marker;
            picMap.Invalidate();
        }

        public void UnloadData()
        {
            MapImageDispose();
        }

        public void MapImageDispose()
        {
            picMap.Image = null;
            if (mapImage != null)
            {
                mapImage.Dispose();
                mapImage = null;
            }
        }

        private void LoadMapImage(SharedFile sharedFile)
        {
            MapImageDispose();
            if (sharedFile == null) return;

            try
            {
                if (!System.IO.File.Exists(sharedFile.LocalPath)) pmodImageMap.DataModel.DownloadSharedFile(sharedFile);
                using (Image image = Image.FromFile(sharedFile.LocalPath))
                    mapImage = new Bitmap(image);
                picMap.Image = mapImage;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// The image file given becomes the map's shared file (uploaded to the server).
        /// </summary>
        private void btnLoadImage_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Image files|*.bmp;*.jpg;*.jpeg;*.png;*.gif|All files|*.*";
                if (dialog.ShowDialog(this) != DialogResult.OK) return;

                SharedFile image = SharedFile.Create(SharedTypeEnum.Map, dialog.FileName);
                pmodImageMap.DataModel.UploadSharedFileAsync(image, null, (s, args) =>
                {
                    pmodImageMap.SelectedMap.SharedFileID = image.ID;
                });
                MapImageDispose();
                using (Image loaded = Image.FromFile(dialog.FileName))
                    mapImage = new Bitmap(loaded);
                picMap.Image = mapImage;
            }
        }

        private void txtMapName_TextChanged(object sender, EventArgs e)
        {
            if (pmodImageMap != null && pmodImageMap.SelectedMap != null) pmodImageMap.SelectedMap.MapName = txtMapName.Text;
        }

        private void picMap_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DraggedDevice(e) != null ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void picMap_DragDrop(object sender, DragEventArgs e)
        {
            Device device = DraggedDevice(e);
            if (device == null || pmodImageMap == null) return;

            Point point = picMap.PointToClient(new Point(e.X, e.Y));
            pmodImageMap.AddMarker(point.X, point.Y, device, 0);
            picMap.Invalidate();
        }

        private static Device DraggedDevice(DragEventArgs e)
        {
            foreach (string format in e.Data.GetFormats())
            {
                Device device = e.Data.GetData(format) as Device;
                if (device != null) return device;
            }
            return null;
        }

        private void picMap_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || pmodImageMap == null) return;

            foreach (Marker marker in pmodImageMap.Markers)
            {
                if (new Rectangle(marker.PointX - MarkerSize / 2, marker.PointY - MarkerSize / 2, MarkerSize, MarkerSize).Contains(e.Location))
                {
                    pmodImageMap.DeleteMarker(marker);
                    picMap.Invalidate();
                    return;
                }
            }
        }

        private void picMap_Paint(object sender, PaintEventArgs e)
        {
            if (pmodImageMap == null || pmodImageMap.Markers == null) return;

            foreach (Marker marker in pmodImageMap.Markers)
            {
                Rectangle bounds = new Rectangle(marker.PointX - MarkerSize / 2, marker.PointY - MarkerSize / 2, MarkerSize, MarkerSize);
                e.Graphics.FillEllipse(marker == picMap.Tag ? Brushes.OrangeRed : Brushes.DodgerBlue, bounds);
                e.Graphics.DrawString(marker.DisplayText, Font, Brushes.Black, bounds.Right + 2, bounds.Top);
            }
        }

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    if (pmodImageMap.IsSaveOK()) pmodImageMap.SaveChanges();
                    break;
                case PageButton.Cancel:
                    pmodImageMap.CancelChanges();
                    break;
            }
        }

        private void PresentationModel_ChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_ChangesFinished), sender, e);
                return;
            }
            txtMapName.Text = pmodImageMap.SelectedMap.MapName;
            picMap.Invalidate();
        }

        private void PresentationModel_ValidationError(System.Collections.Generic.List<ValidationError> errors)
        {
            CustomMessageBox.Show(errors[0].ErrorMessage, Properties.Resources.MsgTitleError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            e.Messages[0].ShowMessageBox(this);
        }

        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;
            MapImageDispose();
            if (pmodImageMap != null)
            {
                pmodImageMap.Dispose();
                pmodImageMap = null;
            }
        }
    }
}
