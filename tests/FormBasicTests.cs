/*
 * Drives FormBasic's private behaviour through a FormMain instance: left-button dragging, hiding a
 * window docked at the top edge and bringing it back on hover, ImageButton's pressed image, and
 * ShowMessage lowering TopMost while its box is open. Timer ticks are called directly rather than
 * waited for, so each step is deterministic.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using _norroRix;
using _norroRix.Controls;

namespace Tests
{
    public class FormBasicTests
    {
        /// <summary>
        /// Looks up a private instance field declared on FormBasic and returns its value, or, if no
        /// field has that name, invokes the private method with the given arguments. A field wins
        /// over a method of the same name. Members declared only on FormMain are not searched.
        /// </summary>
        private static object Member(Form form, string name, params object[] arguments)
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            FieldInfo field = typeof(FormBasic).GetField(name, flags);
            return field != null ? field.GetValue(form) : typeof(FormBasic).GetMethod(name, flags).Invoke(form, arguments);
        }

        [Fact]
        public void LeftDragMovesTheWindowWithTheCursor()
        {
            using (FormMain form = new FormMain())
            {
                form.Show();
                Cursor.Position = new Point(300, 300);
                FormMainTests.Raise(form, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0));
                FormMainTests.Raise(form, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 20, 20, 0));
                Point first = form.Location;

                // The cursor moves by (40, 30) while every event reports (20, 20), so the window
                // must follow the screen cursor position, not the event coordinates.
                Cursor.Position = new Point(340, 330);
                FormMainTests.Raise(form, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 20, 20, 0));

                Assert.Equal(new Point(first.X + 40, first.Y + 30), form.Location);
                Assert.Equal(0.6, form.Opacity);
                FormMainTests.Raise(form, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0));
                Assert.Equal(1.0, form.Opacity);
            }
        }

        [Fact]
        public void DockedWindowHidesAndComesBackOnHover()
        {
            using (FormMain form = new FormMain())
            {
                form.Show();
                form.Location = new Point(100, 0);
                // The form touches the top edge at Y 0 and the cursor is outside it, so the hide
                // tick starts sliding it up. After eleven scale ticks only 3 of its 243 pixels of
                // height stay on screen.
                Cursor.Position = new Point(5, 400);

                Member(form, "timerHide_Tick", null, EventArgs.Empty);
                for (int i = 0; i < 11; i++)
                {
                    Member(form, "timerScale_Tick", null, EventArgs.Empty);
                }
                Assert.Equal(new Point(100, -240), form.Location);

                FormMainTests.Raise(form, "OnMouseHover", EventArgs.Empty);
                for (int i = 0; i < 11; i++)
                {
                    Member(form, "timerScale_Tick", null, EventArgs.Empty);
                }
                Assert.Equal(new Point(100, 0), form.Location);
                Timer timerHide = (Timer)Member(form, "timerHide");
                Assert.True(timerHide.Enabled);
                Assert.Equal(500, timerHide.Interval);
                // Closing, as the program does, stops the hide timer; Dispose alone leaves it ticking.
                form.Close();
            }
        }

        [Fact]
        public void ImageButtonShowsTheDownImageWhileTheLeftButtonIsPressed()
        {
            Bitmap original = new Bitmap(1, 1), hover = new Bitmap(1, 1), down = new Bitmap(1, 1);
            using (ImageButton button = new ImageButton { ImageOriginal = original, Image = original, ImageMouseHover = hover, ImageMouseDown = down })
            {
                // A right-button press leaves the image unchanged. Only the left button swaps in
                // the pressed image, and release shows the hover image.
                FormMainTests.Raise(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                Assert.Same(original, button.Image);

                FormMainTests.Raise(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.Same(down, button.Image);
                FormMainTests.Raise(button, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.Same(hover, button.Image);
            }
        }

        [Fact]
        public void ShowMessageLowersTopMostWhileTheBoxIsOpen()
        {
            using (FormMain form = new FormMain())
            using (Timer timer = new Timer { Interval = 200 })
            {
                form.Show();
                bool? topMostWhileOpen = null;
                // ShowMessage blocks in a modal loop that still dispatches this timer. The tick
                // finds the box as the open form that is not FormMain, records TopMost and closes
                // it.
                timer.Tick += delegate
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is FormMain));
                    if (box != null)
                    {
                        timer.Stop();
                        topMostWhileOpen = form.TopMost;
                        box.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();

                Member(form, "ShowMessage", "message");

                // A null result fails here too, so this also proves the box was found.
                Assert.False(topMostWhileOpen);
                Assert.True(form.TopMost);
            }
        }
    }
}
