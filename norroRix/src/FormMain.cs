/*
 * Builds the main borderless window. The constructor loads stored settings through the Config
 * singleton, then adds a close button with a tooltip in the top-right corner and a loader panel
 * centred in the client area. Both controls take their size from their images. Clicking the button
 * closes the window.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using _norroRix.Controls;
using _norroRix.Properties;

namespace _norroRix
{
    public class FormMain : FormBasic
    {
        private Storage storage;
        private ImageButton buttonClose = new ImageButton();
        private ToolTip toolTip = new ToolTip();
        private TransparencyPanel panelLoader = new TransparencyPanel();

        public FormMain()
        {
            this.storage = Config.GetInstance().Load();

            this.buttonClose.ImageOriginal = Resources.buttonClose;
            this.buttonClose.Image = this.buttonClose.ImageOriginal;
            this.buttonClose.ImageMouseHover = Resources.buttonCloseMouseover;
            // Size has to be set before the location line, which uses Width; in a 300-wide client
            // a 20-wide button would land at X 275.
            this.buttonClose.Size = this.buttonClose.ImageOriginal.Size;
            this.buttonClose.Location = new Point(this.ClientSize.Width - this.buttonClose.Width - 5, 5);
            this.buttonClose.Click += new EventHandler(buttonClose_Click);
            this.toolTip.SetToolTip(this.buttonClose, Resources.buttonCloseTooltip);

            this.panelLoader.BackgroundImage = Resources.Loader1;
            this.panelLoader.Size = this.panelLoader.BackgroundImage.Size;
            this.panelLoader.Location = new Point((this.ClientSize.Width - this.panelLoader.Width) / 2,
                (this.ClientSize.Height - this.panelLoader.Height) / 2);

            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.panelLoader);
        }

        void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
