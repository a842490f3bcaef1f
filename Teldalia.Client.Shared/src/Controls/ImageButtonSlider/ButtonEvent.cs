/*
 * Event data for an image button slider. ButtonClickEventArgs reports a button's number and
 * checked state, both fixed once built. DrawButtonEventArgs carries a button's number, text and
 * one image per state. It picks the image for a given ButtonState, falling back to the normal
 * image when asked.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Teldalia.Client.Shared.Controls.ImageButtonSlider
{
    public class ButtonClickEventArgs : EventArgs
    {
        private int buttonNumber;
        private bool isChecked;

        /// <summary>
        /// Both values are fixed here; neither property has a setter.
        /// </summary>
        public ButtonClickEventArgs(int number, bool check)
        {
            this.buttonNumber = number;
            this.isChecked = check;
        }

        public int ButtonNumber
        {
            get
            {
                return this.buttonNumber;
            }
        }

        public bool Checked
        {
            get
            {
                return this.isChecked;
            }
        }
    }

    public class DrawButtonEventArgs : EventArgs
    {
        private int buttonNumber;
        private Image buttonImageNormal;
        private Image buttonImageOver;
        private Image buttonImageClick;
        private Image buttonImageDisable;
        private string buttonText;

        /// <summary>
        /// All four images start null, so GetButtonImage returns null for every state until an
        /// image is set.
        /// </summary>
        public DrawButtonEventArgs(int number)
            : this(number, null, null, null, null)
        {
        }

        public DrawButtonEventArgs(int number, Image normal, Image over, Image click, Image disable)
        {
            this.buttonNumber = number;
            this.buttonImageNormal = normal;
            this.buttonImageOver = over;
            this.buttonImageClick = click;
            this.buttonImageDisable = disable;
            // The text defaults to the number, e.g. 3 gives "3"; the ButtonText setter can replace
            // it.
            this.buttonText = number.ToString();
        }

        public int ButtonNumber
        {
            get
            {
                return this.buttonNumber;
            }
        }

        public Image ButtonImageNormal
        {
            get
            {
                return this.buttonImageNormal;
            }
            set
            {
                this.buttonImageNormal = value;
            }
        }
        public Image ButtonImageOver
        {
            get
            {
                return this.buttonImageOver;
            }
            set
            {
                this.buttonImageOver = value;
            }
        }
        public Image ButtonImageClick
        {
            get
            {
                return this.buttonImageClick;
            }
            set
            {
                this.buttonImageClick = value;
            }
        }
        public Image ButtonImageDisable
        {
            get
            {
                return this.buttonImageDisable;
            }
            set
            {
                this.buttonImageDisable = value;
            }
        }

        public string ButtonText
        {
            get
            {
                return this.buttonText;
            }
            set
            {
                this.buttonText = value;
            }
        }

        public Image GetButtonImage(ButtonState state)
        {
            // Same lookup with the fallback to the normal image turned on.
            return GetButtonImage(state, true);
        }

        public Image GetButtonImage(ButtonState state, bool ifNotExistUseNormal)
        {
            Image img = null;
            // States not listed leave img null, so they only get an image through the fallback
            // below.
            switch (state)
            {
                case ButtonState.Over:
                    img = this.buttonImageOver;
                    break;
                case ButtonState.Disabled:
                    img = this.buttonImageDisable;
                    break;
                case ButtonState.Clicked:
                    img = this.buttonImageClick;
                    break;
            }
            // E.g. Over with no over image returns the normal image, which may still be null; with
            // the fallback off it returns null.
            if (ifNotExistUseNormal && img == null)
            {
                img = this.buttonImageNormal;
            }
            return img;
        }
    }
}
