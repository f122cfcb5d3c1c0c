/*
 * Provides a borderless, always-on-top window that the user drags with the left mouse button and
 * that docks to the top screen edge. Dragging it to the top holds it at Y 0 and starts timerHide.
 * Once the pointer is outside, the window slides up to Y -240, which leaves its bottom 3 of 243
 * pixels on screen. Hovering over it slides it back down. isScaled records the slide direction
 * that timerScale animates, and timerHide polls until the pointer has left.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using _norroRix.Properties;

namespace _norroRix.Controls
{
    public class FormBasic : Form
    {
        /// <summary>
        /// Pointer-to-window offset captured on left button down; MouseMove adds it, plus a fixed
        /// 10, 30, to the screen pointer position.
        /// </summary>
        Point mouseOffset;
        bool isMouseDown = false;
        /// <summary>
        /// Drives the slide: each 10 ms tick moves the window 24 pixels.
        /// </summary>
        private Timer timerScale = new Timer();
        /// <summary>
        /// Polls whether the pointer has left the window; 500 ms normally, 3000 ms after a hover
        /// call with null arguments.
        /// </summary>
        private Timer timerHide = new Timer();
        /// <summary>
        /// True while the window is hidden or sliding up; timerScale_Tick reads it to pick the
        /// direction.
        /// </summary>
        private bool isScaled;

        public FormBasic()
        {
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Resources.formMain;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(300, 243);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Opacity = 1.0;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Load += new EventHandler(FormBasic_Load);
            this.MouseDown += new MouseEventHandler(FormBasic_MouseDown);
            this.MouseMove += new MouseEventHandler(FormBasic_MouseMove);
            this.MouseUp += new MouseEventHandler(FormBasic_MouseUp);
            this.MouseHover += new EventHandler(FormBasic_MouseHover);
            this.MouseLeave += new EventHandler(FormBasic_MouseLeave);
            this.FormClosed += new FormClosedEventHandler(FormBasic_FormClosed);
            this.timerScale.Interval = 10;
            this.timerScale.Tick += new EventHandler(timerScale_Tick);
            this.timerHide.Interval = 500;
            this.timerHide.Tick += new EventHandler(timerHide_Tick);
        }
        /// <summary>
        /// Stops itself and runs the leave logic only once the screen pointer is outside the client
        /// area; while it stays inside, polling continues.
        /// </summary>
        void timerHide_Tick(object sender, EventArgs e)
        {
            if (!this.RectangleToScreen(this.ClientRectangle).Contains(MousePosition))
            {
                this.timerHide.Stop();
                this.FormBasic_MouseLeave(null, null);
            }
        }

        /// <summary>
        /// Disposes both timers and clears the fields when the window closes.
        /// </summary>
        void FormBasic_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.timerScale.Dispose();
            this.timerScale = null;
            this.timerHide.Dispose();
            this.timerHide = null;
        }

        /// <summary>
        /// Steps 24 pixels until Y reaches -240 going up or 0 going down; from 0, ten ticks pass
        /// -24, -48 … -240, and the next tick stops the timer.
        /// </summary>
        void timerScale_Tick(object sender, EventArgs e)
        {
            if (this.isScaled)
            {
                if (this.Location.Y > -240)
                {
                    this.Location = new Point(this.Location.X, this.Location.Y - 24);
                }
                else
                {
                    this.timerScale.Stop();
                }
            }
            else
            {
                if (this.Location.Y < 0)
                {
                    this.Location = new Point(this.Location.X, this.Location.Y + 24);
                }
                else
                {
                    this.timerScale.Stop();
                }
            }
        }

        /// <summary>
        /// Hides only a window at or above the top edge whose pointer is really outside; Stop then
        /// Start restarts the timer so a slide in progress turns around.
        /// </summary>
        void FormBasic_MouseLeave(object sender, EventArgs e)
        {
            if (this.Location.Y <= 0)
            {
                if (!this.RectangleToScreen(this.ClientRectangle).Contains(MousePosition))
                {
                    this.isScaled = true;
                    this.TopMost = true;
                    this.timerScale.Stop();
                    this.timerScale.Start();
                }
            }
        }
        /// <summary>
        /// Reverses a hidden window's slide to show it, then arms timerHide so it hides again once
        /// the pointer leaves.
        /// </summary>
        protected void FormBasic_MouseHover(object sender, EventArgs e)
        {
            if (this.isScaled)
            {
                this.isScaled = false;
                this.timerScale.Stop();
                this.timerScale.Start();
                
                if (sender == null && e == null)
                {
                    this.timerHide.Interval = 3000;
                }
                else
                {
                    this.timerHide.Interval = 500;
                }

                if (!this.timerHide.Enabled)
                {
                    this.timerHide.Start();
                }
            }
        }
        void FormBasic_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.SizeAll;
            GC.Collect();
        }

        /// <summary>
        /// Ends a left-button drag and restores the full opacity lowered during movement.
        /// </summary>
        private void FormBasic_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
                this.Opacity = 1.0;
            }
        }

        private void FormBasic_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                Point mousePos = MousePosition;
                mousePos.Offset(mouseOffset.X + 10, mouseOffset.Y + 30);
                // At or above the top edge the window is held at Y 0 and timerHide is armed;
                // dragging back below the edge disarms it.
                if (mousePos.Y <= 0)
                {
                    mousePos.Y = 0;

                    if (!this.timerHide.Enabled)
                    {
                        this.timerHide.Start();
                    }
                }
                else
                {
                    if (this.timerHide.Enabled)
                    {
                        this.timerHide.Stop();
                    }
                }
                Location = mousePos;
                // The window stays at 60 percent opacity while dragging, until MouseUp.
                this.Opacity = 0.6;
            }
        }

        private void FormBasic_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int xOffset;
                int yOffset;

                // Offset is the negated click point minus frame width and caption height; a click
                // at (50, 20) with a 4x4 frame and a 23-pixel caption gives (-54, -47).
                xOffset = -e.X - SystemInformation.FrameBorderSize.Width;
                yOffset = -e.Y - SystemInformation.CaptionHeight -
                    SystemInformation.FrameBorderSize.Height;
                mouseOffset = new Point(xOffset, yOffset);
                isMouseDown = true;
            }
        }

        /// <summary>
        /// Drops TopMost while the modal message box is open, then restores the previous value.
        /// </summary>
        protected void ShowMessage(string message)
        {
            bool topmost = TopMost;
            TopMost = false;
            MessageBox.Show(message);
            TopMost = topmost;
        }
    }
}
