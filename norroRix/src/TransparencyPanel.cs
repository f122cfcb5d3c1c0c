/*
 * A panel that lets its parent show through and draws its background image itself, animating it
 * when ImageAnimator reports the image can animate. OnPaint registers the image with ImageAnimator
 * the first time it sees it; each frame change invalidates the panel, and the repaint advances to
 * the current frame and draws it. Replacing the image or disposing the panel stops the animation.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace _norroRix
{
    class TransparencyPanel : Panel
    {
        public TransparencyPanel()
	    {
            // Opaque stops WinForms from painting a background, so together with WS_EX_TRANSPARENT
            // the parent's pixels stay visible beneath.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor |
                ControlStyles.Opaque, true);
            this.BackColor = Color.Transparent;
	    }
 
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x00000020; // WS_EX_TRANSPARENT
                return cp;
            }
        }
 
        /// <summary>
        /// Left empty so no background fill covers what the parent drew.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // do nothing
        }

        private Image animatedimage;

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (this.BackgroundImage != null) {
                
                // The animatedimage field makes sure each image is registered with ImageAnimator
                // only once, not on every repaint.
                if (this.animatedimage == null && ImageAnimator.CanAnimate(this.BackgroundImage)) {
                    ImageAnimator.Animate(this.BackgroundImage, OnFrameChanged);
                    this.animatedimage = this.BackgroundImage;
                }
                ImageAnimator.UpdateFrames();
                // Draw the image onto the panel
                pe.Graphics.DrawImage(this.BackgroundImage, Point.Empty);
            }

            if (this.Text != null) {
                // The text is drawn in black with the default font at the top-left, on top of the
                // image.
                pe.Graphics.DrawString(this.Text, DefaultFont, Brushes.Black, PointF.Empty);
            }
        }

        
        private void OnFrameChanged(object sender, EventArgs args) {
            this.Invalidate();
        }

        // A replaced background image stops animating, so the next one starts; disposing stops it too.
        protected override void OnBackgroundImageChanged(EventArgs e)
        {
            ImageAnimator.StopAnimate(this.animatedimage, OnFrameChanged);
            this.animatedimage = null;
            base.OnBackgroundImageChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ImageAnimator.StopAnimate(this.animatedimage, OnFrameChanged);
            }
            base.Dispose(disposing);
        }
    }
}
