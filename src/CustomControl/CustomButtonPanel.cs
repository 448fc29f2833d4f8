/*
 * Makes a panel behave as an image button whose background switches among three images from
 * MyImageList. Index 0 is shown at rest, 1 while hovered and 2 while the left button is held. The
 * mouse handlers share _leftFlag so that entering during a press does not replace the pressed
 * image. MyImageList must hold at least three images before any mouse event arrives.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RentaRel.Business;
using RentaRel.Utils;

namespace RentaRel.CustomControl
{
    class CustomButtonPanel : Panel
    {
        /// <summary>
        /// True between a left-button press and the next mouse-up; while true, it blocks the hover
        /// image.
        /// </summary>
        bool _leftFlag = false;
        public CustomButtonPanel()
        {
            Initialize();
            InitializeListener();
        }

        private void Initialize()
        {
            Anchor = AnchorStyles.None;
            BackColor = Color.Transparent;
            BackgroundImageLayout = ImageLayout.Center;
            Cursor = Cursors.Hand;
            ForeColor = Color.Transparent;
            Text = "";
            Margin = new Padding(0);
            // User painting with double buffering keeps the background swaps from flickering.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }

        MyImageList _myImageList;
        public MyImageList MyImageList {
            get { return _myImageList; }
            set { _myImageList = value; }
        }

        private void InitializeListener() {
            MouseDown += new MouseEventHandler(CustomButton_MouseDown);
            MouseUp += new MouseEventHandler(CustomButton_MouseUp);
            MouseLeave += new EventHandler(CustomButton_MouseLeave);
            MouseEnter += new EventHandler(CustomButton_MouseEnter);
        }

        private void CustomButton_MouseEnter(object sender, EventArgs e) {
            if (!_leftFlag) {
                this.BackgroundImage = _myImageList[1];
            }
        }

        void CustomButton_MouseLeave(object sender, EventArgs e) {
            this.BackgroundImage = _myImageList[0];
        }

        void CustomButton_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                _leftFlag = true;
                this.BackgroundImage = _myImageList[2];
            }
        }

        void CustomButton_MouseUp(object sender, MouseEventArgs e) {
            // Releasing any button, not only the left one, restores the rest image and clears the
            // press state.
            this.BackgroundImage = _myImageList[0];
            _leftFlag = false;
        }
        bool _useLeftClickMenu = false;
        public bool UseLeftClickMenu {
            get { return _useLeftClickMenu; }
            set { _useLeftClickMenu = value; }
        }

        /// <summary>
        /// Calling the base first keeps the MouseDown event, and so CustomButton_MouseDown, firing
        /// before the UseLeftClickMenu check returns.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mevent) {
            base.OnMouseDown(mevent);
            if (!_useLeftClickMenu)
                return;
            if (mevent.Button.ToString() == "Right") {
            }
        }
    }
}
