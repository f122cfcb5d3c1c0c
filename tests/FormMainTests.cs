/*
 * Checks FormMain's construction and controls: settings loading that writes the config file and
 * two assemblies beside it, the window's size and style, the close button's tooltip, hover images
 * and click, the loader panel's painting, and the web service address. Events are raised by
 * reflection through the protected On... methods.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using _norroRix;
using _norroRix.Properties;
using _norroRix.Services;

namespace Tests
{
    public class FormMainTests
    {
        // Raises a control's event through its protected On... method, as Windows Forms does.
        internal static void Raise(Control control, string method, EventArgs e)
        {
            // Matches on the exact runtime type of e, so a MouseEventArgs selects
            // OnMouseDown(MouseEventArgs). Protected methods inherited from base classes are found
            // too.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null,
                new Type[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        [Fact]
        public void StartLoadsTheSettings()
        {
            Config.GetInstance();
            // The file is removed beforehand, so its existence below shows that constructing the
            // form wrote it.
            File.Delete(ConfigTests.ConfigFile());

            using (FormMain form = new FormMain())
            {
                string folder = Path.GetDirectoryName(ConfigTests.ConfigFile());
                Assert.True(File.Exists(ConfigTests.ConfigFile()));
                Assert.True(File.Exists(Path.Combine(folder, "norroRix.XmlSerializers.dll")));
                Assert.True(File.Exists(Path.Combine(folder, "Interop.IWshRuntimeLibrary.dll")));
                Assert.Equal(new Size(300, 243), form.ClientSize);
                Assert.True(form.TopMost);
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
            }
        }

        [Fact]
        public void CloseButtonShowsHoverImageAndClosesTheWindow()
        {
            FormMain form = new FormMain();
            form.Show();
            ImageButton button = form.Controls.OfType<ImageButton>().Single();
            ToolTip toolTip = (ToolTip)typeof(FormMain).GetField("toolTip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            Assert.Equal("关闭", toolTip.GetToolTip(button));

            Raise(button, "OnMouseHover", EventArgs.Empty);
            Assert.Same(button.ImageMouseHover, button.Image);
            Raise(button, "OnMouseLeave", EventArgs.Empty);
            Assert.Same(button.ImageOriginal, button.Image);

            bool closed = false;
            form.FormClosed += delegate { closed = true; };
            Raise(button, "OnClick", EventArgs.Empty);
            Assert.True(closed);
        }

        [Fact]
        public void LoaderPanelPaintsItsImageAndText()
        {
            using (FormMain form = new FormMain())
            using (Bitmap bitmap = new Bitmap(32, 32))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                TransparencyPanel panel = form.Controls.OfType<TransparencyPanel>().Single();
                // The loader image must be animatable, such as a multi-frame GIF.
                Assert.True(ImageAnimator.CanAnimate(panel.BackgroundImage));
                panel.Text = "WW";
                graphics.Clear(Color.Magenta);

                Raise(panel, "OnPaint", new PaintEventArgs(graphics, panel.ClientRectangle));

                // The panel was drawn over a magenta canvas, so a changed corner pixel shows the
                // background image was painted.
                Assert.NotEqual(Color.Magenta.ToArgb(), bitmap.GetPixel(31, 31).ToArgb());
                // Indices 0 to 319 cover column i % 32 of row i / 32, which is the top ten rows.
                // Any pixel there with red below 64 shows the dark text "WW" was drawn.
                Assert.Contains(Enumerable.Range(0, 32 * 10), i => bitmap.GetPixel(i % 32, i / 32).R < 64);
            }
        }

        [Fact]
        public void WebServiceTakesItsAddressFromTheSetting()
        {
            Assert.Equal(Settings.Default._norroRix_Services_DefaultService, new DefaultService().Url);
        }
    }
}
