/*
 * Holds the state shared by the main form's scan, export and display code. The scan worker creates
 * the reader and stores it in a field; the tree, grid and export workers then read from it.
 * Counters, paths and status text pass results from the background workers to their completion
 * handlers on the UI thread.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Redemption;

using log4net;
using PrinoVex;

namespace EmailRecovery
{
    /// <summary>
    /// Main Form for demo application
    /// </summary>
    public partial class FrmMain : System.Windows.Forms.Form
    {
        #region Public Data

        internal static PrinoVex.Recovery.Email.PSTReader32Bit pstReaderObj = new PrinoVex.Recovery.Email.PSTReader32Bit();
        /// <summary>
        /// Set by the scan worker through CheckFileFormat. While it is null, export and tree
        /// filling do nothing.
        /// </summary>
        internal static PrinoVex.Recovery.Email.PSTReaderManager pstReaderGenericObj = null;

        /// <summary>
        ///Initialize logger instance. 
        /// </summary>
        public static ILog m_objLogFile = LogManager.GetLogger("EmailRecoveryUI");

        #endregion

        #region Private Data

        /// <summary>
        /// Summed by totalSelectedItems before an export. Progress is exported items * 100 / this
        /// total, so 150 of 600 items reports 25. Export methods return early when it is zero.
        /// </summary>
        private int m_iTotalItems = 0;
        private int m_iExportedItems = 0;
        private int m_iExportAsOption = 0;
        private string m_strExportAsExtension = ".eml";
        private string m_StrFilePath = "";
        private string m_StrExportFilePath = "";
        private string m_StrExportFolderPath = "";
        private string m_strExportRootDir = "";
        private string m_strTempPSTFilePath = "";
        private bool m_bRecoverFlag = false;
        /// <summary>
        /// While true, menu handlers refuse to start another scan or export. Completion handlers
        /// and close clear it.
        /// </summary>
        private bool m_bWorkInProgressFlag = false;
        /// <summary>
        /// Makes AfterSelect ignore a new selection while the grid is still being filled.
        /// </summary>
        private bool m_bPopulatingItems = false;
        private string m_strDisplayMsg = "";
        private string m_strPopulateMsg = "";
        /// <summary>
        /// Inbox of the temporary PST. EML and MSG exports create each item here before calling
        /// SaveAs.
        /// </summary>
        private Redemption.RDOFolder m_objInboxFolder = null;

        #endregion

        private System.Windows.Forms.ImageList mainImages;
        private System.Windows.Forms.ToolStripMenuItem checkPrerequisiteToolStripMenuItem;
        internal System.Windows.Forms.ToolStripButton Menu_ExportAsEML;
        internal System.Windows.Forms.ToolStripButton Menu_ExportAsMSG;
        private System.Windows.Forms.ToolStripMenuItem recoverAsEMLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recoverAsMSGToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.ComponentModel.BackgroundWorker exportThreadAsEML;
        private System.ComponentModel.BackgroundWorker exportThreadAsMSG;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
    }
}
