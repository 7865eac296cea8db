using System;

namespace PrinoVex.Recovery.OST
{
    /// <summary>A link of the welcome page was clicked.</summary>
    public class LinkEventArgs : EventArgs
    {
    }

    /// <summary>The window asks the running export to stop.</summary>
    public class CancelExportEventArgs : EventArgs
    {
    }

    /// <summary>Progress of a scan or export: a status text and a percentage.</summary>
    public class StatusEventArgs : EventArgs
    {
        public StatusEventArgs(string strStatus, int statusPercent)
        {
            StrStatus = strStatus;
            StatusPercent = statusPercent;
        }

        public string StrStatus { get; private set; }
        public int StatusPercent { get; private set; }
    }
}
