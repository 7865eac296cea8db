using System.Drawing;
using System.Windows.Forms;
using PrinoVex.UIFramework;

namespace PrinoVex.Recovery.OST
{
    /// <summary>
    /// The borderless start screen with the product's name and version.
    /// </summary>
    public class SplashScreen : Form
    {
        public SplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 160);
            BackColor = Color.White;
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font("Verdana", 14F, FontStyle.Bold),
                Text = Settings.GetSettingValue("AppName") + "\nVersion " + Settings.GetSettingValue("Version")
            });
        }

        /// <summary>
        /// The splash is shown before any message loop runs: it handles its window's first events
        /// itself, long enough for the window to appear and paint.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value);
            for (int i = 0; value && i < 10; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(30);
            }
        }
    }
}
