/*
 * A checkable image-and-label button whose picture reflects its enabled and checked state, stored
 * in an image list under the keys DEFAULT, CHECK and DIS. Setting any image, the text or the
 * enabled state calls update_Image, which swaps the picture, places the label beside it and sizes
 * the control's height. Clicks on the image or the label go to imgMain_Click, which toggles or
 * sets Checked. Setting Checked to true unchecks sibling buttons with the same GroupIndex before
 * raising CheckedChanged.
 */
using System;

namespace IceControls
{

    [System.ComponentModel.DefaultEvent("CheckedChanged")]
    public partial class iceBtn : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Raised on every real change of Checked, whether from a click, from code or from a
        /// sibling in the same group being checked.
        /// </summary>
        public event System.EventHandler CheckedChanged;
        /// <summary>
        /// Raised only from clicks, after CheckedChanged, and only when the click changed the
        /// state.
        /// </summary>
        public event System.EventHandler CheckClicked;

        void update_Image()
        {

            // Each image getter returns a new copy from imageList1, so the copy shown until now is
            // released once it is replaced.
            System.Drawing.Image shown = this.imgMain.Image;
            // A disabled button with no DIS image falls through to the checked or default image; a
            // checked button without a CHECK image shows nothing.
            if (!this.Enabled && this.imageList1.Images.IndexOfKey("DIS") >= 0)
            {
                this.imgMain.Image = this.imgDisabled;
            }
            else if (!this._checked)
            {
                this.imgMain.Image = this.imgDefault;
            }
            else
            {
                this.imgMain.Image = this.imgChecked;
            }
            if (shown != null)
            {
                shown.Dispose();
            }

            if (!this.DesignMode)
            {
                this.Update();
            }

            this.lblTitle.Left = this.imgMain.Left + imgMain.Width + 2;
            // Centres the label on the image: with the image at (0,0), 28 high, and the label 13
            // high, 28 / 2d = 14, minus 13 / 2 = 6 in integer division, plus 0 gives 8.
            this.lblTitle.Top = (int)((this.imgMain.Top + imgMain.Height) / 2d - lblTitle.Height / 2 + imgMain.Top);

            // With a 28-high image and a 13-high label, the height becomes 28.
            this.Height = System.Math.Max(this.imgMain.Height, lblTitle.Height);
        }

        private bool _checked;
        public bool Checked
        {
            get
            {
                return this._checked;
            }
            set
            {
                // Returning on an unchanged value stops the group loop below from recursing and
                // avoids raising the event twice.
                if (this._checked == value)
                {
                    return;
                }
                // Runs whether or not IsRadio is set, so checking any button unchecks its grouped
                // siblings, and their CheckedChanged events fire before this one.
                if (value && this.Parent != null)
                {
                    foreach (System.Windows.Forms.Control ctl in this.Parent.Controls)
                    {
                        if (ctl is iceBtn && ctl != this && ((iceBtn)ctl).GroupIndex == this._GroupIndex)
                        {
                            ((iceBtn)ctl).Checked = false;
                        }
                    }
                }
                this._checked = value;
                this.update_Image();

                if (this.CheckedChanged != null)
                {
                    this.CheckedChanged(this, new EventArgs());
                }

            }
        }

        public System.Drawing.Image imgDefault
        {
            get { return ((this.imageList1.Images.IndexOfKey("DEFAULT") < 0) ? null : this.imageList1.Images[this.imageList1.Images.IndexOfKey("DEFAULT")]); }
            set
            {
                if (this.imageList1.Images.IndexOfKey("DEFAULT") >= 0)
                {
                    if (value != null)
                    {
                        // Changing ImageSize empties the whole list, CHECK and DIS included, so
                        // those images must be assigned after imgDefault whenever the sizes
                        // differ.
                        if ((this.imageList1.ImageSize.Width != value.Size.Width) || (this.imageList1.ImageSize.Height != value.Size.Height))
                        {
                            this.imageList1.ImageSize = value.Size;
                        }
                    }
                    // The list may have been cleared above, so the image is added again; null leaves it removed.
                    this.imageList1.Images.RemoveByKey("DEFAULT");
                    if (value != null)
                    {
                        this.imageList1.Images.Add("DEFAULT", value);
                    }

                }
                else if (value != null)
                {
                    if ((this.imageList1.ImageSize.Width != value.Size.Width) || (this.imageList1.ImageSize.Height != value.Size.Height))
                    {
                        this.imageList1.ImageSize = value.Size;
                    }
                    this.imageList1.Images.Add("DEFAULT", value);

                }
                update_Image();
            }
        }

        private string _Text = "Ice Button";
        public string ButtonText
        {
            get { return this._Text; }
            set
            {
                this._Text = value;
                // The label auto-sizes, so update_Image is called to place it and recompute the
                // height again.
                this.lblTitle.Text = this._Text;
                update_Image();
            }
        }

        public System.Drawing.Image imgChecked
        {
            get { return ((this.imageList1.Images.IndexOfKey("CHECK") < 0) ? null : this.imageList1.Images[this.imageList1.Images.IndexOfKey("CHECK")]); }
            set
            {
                if (this.imageList1.Images.IndexOfKey("CHECK") >= 0)
                {
                    this.imageList1.Images.RemoveByKey("CHECK");
                }
                if (value != null)
                {
                    this.imageList1.Images.Add("CHECK", value);
                }
                this.update_Image();
            }
        }

        public System.Drawing.Image imgDisabled
        {
            get { return ((this.imageList1.Images.IndexOfKey("DIS") < 0) ? null : this.imageList1.Images[this.imageList1.Images.IndexOfKey("DIS")]); }
            set
            {
                if (this.imageList1.Images.IndexOfKey("DIS") >= 0)
                {
                    this.imageList1.Images.RemoveByKey("DIS");
                }
                if (value != null)
                {
                    this.imageList1.Images.Add("DIS", value);
                }
                this.update_Image();
            }
        }
        public iceBtn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Also handles the label's Click, so the whole control acts as one button.
        /// </summary>
        private void imgMain_Click(object sender, EventArgs e)
        {

            if (!this.Enabled)
            {
                return;
            }

            if (!this.IsRadio)
            {
                this.Checked = !this.Checked;
            }
            else
            {
                // A radio button that is already checked ignores the click and raises no
                // CheckClicked, so clicking it never unchecks it.
                if (this._checked)
                {
                    return;
                }
                this.Checked = true;
            }

            this.CheckClicked?.Invoke(this, EventArgs.Empty);

        }

        #region RADIO

        public bool IsRadio { get; set; }
        /// <summary>
        /// Defaults to 0, so every sibling iceBtn shares one group unless given distinct values.
        /// </summary>
        private int _GroupIndex;
        public int GroupIndex
        {
            get
            {
                return this._GroupIndex;
            }
            set
            {
                this._GroupIndex = value;
            }
        }
        #endregion

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Switches to or from the DIS image as soon as Enabled changes.
            this.update_Image();
        }
    }
}
