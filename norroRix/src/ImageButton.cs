/*
 * A PictureBox that swaps its Image among three designer-set pictures as the mouse rests over it,
 * leaves, and presses or releases the left button. Each handler acts only when its related
 * optional image is set, so a button given just ImageOriginal never changes picture.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace _norroRix
{
    class ImageButton : PictureBox
    {
        private const string CATEGORY_APPEARANCE = "Appearance";

        [Category(CATEGORY_APPEARANCE)]
        public Image ImageOriginal
        {
            get;
            set;
        }

        [Category(CATEGORY_APPEARANCE)]
        public Image ImageMouseHover
        {
            get;
            set;
        }

        [Category(CATEGORY_APPEARANCE)]
        public Image ImageMouseDown
        {
            get;
            set;
        }

        public ImageButton()
        {
            this.MouseHover += new System.EventHandler(this.ImageButton_MouseHover);
            this.MouseLeave += new System.EventHandler(this.ImageButton_MouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ImageButton_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ImageButton_MouseUp);
        }

        private void ImageButton_MouseHover(object sender, EventArgs e)
        {
            if (ImageMouseHover != null)
            {
                this.Image = ImageMouseHover;
            }
        }

        /// <summary>
        /// Restores the original only when a hover image exists, since otherwise the hover handler
        /// never replaced it.
        /// </summary>
        private void ImageButton_MouseLeave(Object sender, EventArgs e)
        {
            if (ImageMouseHover != null)
            {
                this.Image = ImageOriginal;
            }
        }

        private void ImageButton_MouseDown(Object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && ImageMouseDown != null)
            {
                this.Image = ImageMouseDown;
            }
        }

        private void ImageButton_MouseUp(Object sender, MouseEventArgs e)
        {
            // After a left release the picture goes back to the hover image, or to ImageOriginal
            // when no hover image is set.
            if (e.Button == MouseButtons.Left && ImageMouseDown != null)
            {
                this.Image = ImageMouseHover ?? ImageOriginal;
            }
        }
    }
}
