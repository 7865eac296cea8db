/*
 * Start page whose two links only raise events, so the host decides what opening a file or showing
 * help does. The open link raises SendProductLinkEvent and the help link raises SendHelpLinkEvent,
 * each with this control as sender and a new LinkEventArgs.
 */
using System.Drawing;
using System.Windows.Forms;
using PrinoVex.UIFramework;

namespace PrinoVex.Recovery.OST
{
    /// <summary>
    /// The start page: a link to open an OST file and a link to the help.
    /// </summary>
    public class WelCome : UserControl
    {
        public delegate void SendEventHandler(object sender, LinkEventArgs e);

        public event SendEventHandler SendProductLinkEvent;
        public event SendEventHandler SendHelpLinkEvent;

        public WelCome()
        {
            BackColor = Color.White;
            LinkLabel openLink = new LinkLabel { Text = "Open an OST file", Location = new Point(40, 80), AutoSize = true };
            LinkLabel helpLink = new LinkLabel { Text = "Help", Location = new Point(40, 110), AutoSize = true };
            // The null check makes a click with no subscriber do nothing.
            openLink.LinkClicked += delegate { if (SendProductLinkEvent != null) SendProductLinkEvent(this, new LinkEventArgs()); };
            helpLink.LinkClicked += delegate { if (SendHelpLinkEvent != null) SendHelpLinkEvent(this, new LinkEventArgs()); };
            Controls.Add(new Label
            {
                Text = "Welcome to " + Settings.GetSettingValue("AppName"),
                Font = new Font("Verdana", 14F, FontStyle.Bold),
                Location = new Point(40, 30),
                AutoSize = true
            });
            Controls.Add(openLink);
            Controls.Add(helpLink);
        }
    }
}
