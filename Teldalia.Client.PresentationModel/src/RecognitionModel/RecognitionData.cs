/*
 * Holds what a recognition display needs: the number, start and end times, device, site name, four
 * images and a plate image. The values come either from the full constructor or from assigning a
 * Recognition entity, whose setter copies the entity's fields across.
 */
#region

using System;
using System.Drawing;
using Teldalia.Common.Entities;

#endregion

namespace Teldalia.Client.PresentationModel.RecognitionModel
{
    public class RecognitionData
    {
        private Recognition recognition;

        public RecognitionData()
        {
        }

        public RecognitionData(string number, DateTime startDateTime, Device device, string location, Image image1, Image image2,
                            Image image3, Image image4, Image carNumberImage)
        {
            this.RecognitionNumber = number;
            this.RecognitionStartDateTime = startDateTime;
            this.RecognitionDevice = device;
            this.RecognitionLocation = location;
            this.RecognitionImage1 = image1;
            this.RecognitionImage2 = image2;
            this.RecognitionImage3 = image3;
            this.RecognitionImage4 = image4;
            this.CarNumberImage = carNumberImage;
        }

        
        public string RecognitionNumber { get; set; }
        public DateTime RecognitionStartDateTime { get; set; }
        public DateTime RecognitionEndDateTime { get; set; }
        public Device RecognitionDevice { get; set; }
        public string RecognitionLocation { get; set; }
        public Image RecognitionImage1 { get; set; }
        public Image RecognitionImage2 { get; set; }
        public Image RecognitionImage3 { get; set; }
        public Image RecognitionImage4 { get; set; }
        public Image CarNumberImage { get; set; }

        /// <summary>
        /// The setter needs a non-null entity whose camera and device are set, otherwise it throws
        /// NullReferenceException. It leaves the image properties untouched, and the end time is
        /// filled only here, never by the constructor.
        /// </summary>
        public Recognition RecognitionEntity
        {
            get { return this.recognition; }
            set
            {
                this.recognition = value;
                this.RecognitionNumber = value.RegistrationNumber;
                this.RecognitionStartDateTime = value.RecognitionStartDateTime;
                this.RecognitionEndDateTime = value.RecognitionEndDateTime;
                this.RecognitionDevice = value.Camera.Device;
                this.RecognitionLocation = value.Camera.Device.SiteName;
            }
        }
    }
}
