/*
 * Hosts the main window of a desktop tool that opens an .ost mail file, shows its folders through
 * a hosted MainControl and exports the checked folders in one of three formats. The form starts on
 * a welcome control in panelForUsrControl. Opening a file adds a MainControl beside it and hides
 * the welcome control, and closing disposes the MainControl and shows the welcome control again.
 * Progress comes back through update_Status, which drives the status bar and turns the file and
 * export commands back on at 100. Util.IsFullVersion separates full and demo editions, gating
 * export and changing the title.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.Diagnostics;

using log4net;
using log4net.Config;

using PrinoVex.Gadgets;
using PrinoVex.Recovery.Email;
using PrinoVex.UIFramework;

namespace PrinoVex.Recovery.OST
{
    /// <summary>
    /// Main window. Its panelForUsrControl relies on a fixed child order: index 0 is the welcome
    /// control added at construction and index 1 is the MainControl added when a file is opened.
    /// browse, RecentFiles_Click and closeToolStripMenuItem_Click read those indexes directly.
    /// </summary>
    public class FrmMain : Form
    {
        /// <summary>
        /// Shared log4net logger. Each catch block in this form writes the exception message and
        /// then its stack trace at Fatal level, so one failure leaves two log entries and the
        /// window carries on.
        /// </summary>
        private static readonly log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("EmailRecoveryUI");
        #region - Variables -

        /// <summary>
        /// Path of the chosen .ost file, passed to MainControl and shown in the title. It is null
        /// until a file is picked and is not cleared on close.
        /// </summary>
        private string m_StrFilePath = null;
        /// <summary>
        /// One saved status text shared by every hover pair: each MouseEnter stores the label's
        /// current text here before showing its hint, and the matching MouseLeave writes it back.
        /// Because there is only one slot, a second MouseEnter before the first MouseLeave
        /// overwrites the saved value.
        /// </summary>
        private string m_strStatusBeforeMouseEnter;
        public delegate void CancelExportEventHandler(object sender, CancelExportEventArgs ce);
        /// <summary>
        /// Raised by the close handler whenever a MainControl is loaded, with a fresh
        /// CancelExportEventArgs and a new object as sender, before that control is disposed.
        /// </summary>
        public event CancelExportEventHandler CancelExport;
        /// <summary>
        /// Export format of the last run. -1 means none since the file was loaded, and the export
        /// handlers set 1, 2 or 3 before passing it to MainControl.RecoverAs.
        /// </summary>
        Int32 m_iSelectedOption = -1;
        /// <summary>
        /// Work-in-progress flag. While it is true, open, scan load and save, and export refuse
        /// with an alert, and close and form closing ask for confirmation first. Close and
        /// FormClosing reset it to false.
        /// </summary>
        private bool m_bWorkInProgressFlag=false;
        /// <summary>
        /// Hosted view of the loaded file. Null means no file is open, and the export, status and
        /// close paths test it for that.
        /// </summary>
        private MainControl m_objMainCntrl;
        /// <summary>
        /// Welcome page, created once in initWelcomeCntrl. It is only hidden while a file is shown
        /// and is made visible again on close.
        /// </summary>
        private WelCome m_objWelcomeCntrl;

        internal static PSTReaderManager pstReaderGenericObj = null;
        /// <summary>
        /// Callback handed to RecentFiles so each recent-file entry calls RecentFiles_Click. The
        /// same instance is passed to Init and to every Add.
        /// </summary>
        RecentFiles.MethodToCall m_method;
        #endregion
        #region - Constructor -

        /// <summary>
        /// The order of these steps matters. DLL preparation runs first, the splash blocks for its
        /// full delay, and then the demo alert or prerequisite check appears, all before the
        /// designer controls exist. Menu_ExportPST, the welcome panel and the recent-files menu are
        /// created by InitializeComponent, so the lines that use them cannot move above it.
        /// </summary>
        public FrmMain()
            {
                // Util sets up its registry entry and DLL file before any other start-up step
                // runs.
                Util.RegKeyToLoadDLL();
                Util.PrepareDLLFile();
            m_iSelectedOption = -1;        
            this.doSplash();
            showDemoMessage();
            // Reads the log4net settings from the application's configuration file.
            log4net.Config.XmlConfigurator.Configure();
            InitializeComponent();
            // Demo builds start with the Save As NSF toolbar button off. enableAllControls repeats
            // the same check, so the button stays off after each run too.
            if (!Util.IsFullVersion())
            {
                Menu_ExportPST.Enabled = false;
            }
            initWelcomeCntrl();
            m_method = new RecentFiles.MethodToCall(RecentFiles_Click);
            // Registers the menu parent and callback with RecentFiles, so stored entries appear
            // under Recent Files and call back into RecentFiles_Click.
            RecentFiles.Init(toolStripMenuItemRecentFiles, m_method);
            
        }
        #endregion
        #region - Other Functions - 
        /// <summary>
        /// Runs once from the constructor. The demo edition only shows a notice that it can preview
        /// emails. The full edition skips the notice and runs the prerequisite check with checkOnce
        /// set to true, whereas the Check Pre-Requisite menu item runs the same check with false.
        /// </summary>
        private void showDemoMessage()
        {
            if (!Util.IsFullVersion())
            {
                Util.ShowAlert(Settings.GetSettingValue("AppName"), "This is demo version of " + Settings.GetSettingValue("AppName") + ". It allows you to preview the emails.");
            }
            else
            {
                checkPrerequisite(true); 
            }
        }
        #endregion
        #region - WelComeUserControl -

        /// <summary>
        /// Welcome-page link for opening a file. It reuses the Open menu handler, so the same
        /// work-in-progress and loaded-file checks apply.
        /// </summary>
        private void openLink_clicked(Object sender, LinkEventArgs e)
        {
            openPSTToolStripMenuItem_Click(sender, e);
        }
        /// <summary>
        /// Welcome-page help link. It opens the same Help.chm as the Help menu.
        /// </summary>
        private void helpLink_clicked(Object sender, LinkEventArgs e)
        {
            helpContentsToolStripMenuItem_Click(sender, e);
        }
        /// <summary>
        /// Creates the welcome control and adds it first to panelForUsrControl, which makes it
        /// Controls[0]. The rest of the form assumes that index.
        /// </summary>
        void initWelcomeCntrl()
        {
            m_objWelcomeCntrl = new WelCome();
            m_objWelcomeCntrl.SendProductLinkEvent += new WelCome.SendEventHandler(openLink_clicked);
            m_objWelcomeCntrl.SendHelpLinkEvent += new WelCome.SendEventHandler(helpLink_clicked);
            m_objWelcomeCntrl.Dock = DockStyle.Fill;
            panelForUsrControl.Controls.Add(m_objWelcomeCntrl);
        }
        #endregion

        #region - MainControl -
        /// <summary>
        /// Swaps the welcome page for a new MainControl built on m_StrFilePath. The welcome control
        /// is only hidden, not removed, so the MainControl becomes Controls[1]. The Status
        /// subscription is made before Init so that progress Init reports reaches update_Status.
        /// The commands are disabled first and stay off until a 100 percent report turns them back
        /// on. A failure is logged only, and anything already added stays in the panel.
        /// </summary>
        void initUserControl()
        {
            try
            {
                // Hides Controls[0], which is the welcome control whenever it is still in the
                // panel.
                if (panelForUsrControl.Controls.IndexOf(m_objWelcomeCntrl) != -1)
                    panelForUsrControl.Controls[0].Visible = false;
                m_objMainCntrl = new MainControl(m_StrFilePath, this);
                m_objMainCntrl.Status += new MainControl.StatusHandler(update_Status); 
                m_objMainCntrl.Dock = DockStyle.Fill;
                panelForUsrControl.Controls.Add(m_objMainCntrl);
                disableAllControls();       
                m_objMainCntrl.Init();
                // A newly loaded file starts with no export option chosen.
                m_iSelectedOption = -1;
            }
            catch (Exception exp)
            {
                m_objLogFile.Fatal(exp.Message);
                m_objLogFile.Fatal(exp.StackTrace);
            }
        }

        #region Update_Status
        /// <summary>
        /// Mirrors MainControl progress in the status bar. The percent drives the bar and its
        /// label, 0 and 100 hide the bar and show only the message, and any value above 0 also
        /// updates the message. ToolStripProgressBar defaults to a range of 0 to 100, so a percent
        /// outside that range makes the Value assignment throw.
        /// </summary>
        void update_Status(Object sender, StatusEventArgs se) 
        {
            // This exact message runs the close handler before the progress is applied. Unless the
            // sender is this form, close asks for confirmation while the file is shown. On Yes,
            // m_objMainCntrl becomes null, so the 100 branch below skips enableAllControls and
            // leaves the commands off with the welcome page back. On No, that branch re-enables
            // them.
            if (se.StrStatus == "Export completed successfully.")
            {
                closeToolStripMenuItem_Click(sender, new System.EventArgs());
            }
            if (!progressBar.Visible)
            {
                progressBar.Visible = true;
            }
            if (!progressPercentLabel.Visible)
            {
                progressPercentLabel.Visible = true;
            }
            // For example, StatusPercent 37 shows the bar at 37 and the label "37%". The 0 and 100
            // branches below then clear that label.
            progressBar.Value = se.StatusPercent;
            progressPercentLabel.Text = se.StatusPercent.ToString() + "%";
            // 100 marks the end of a run: it hides the bar, shows the final status and turns the
            // file and export items back on while a file is still loaded.
            if (se.StatusPercent == 100)
            {
                progressPercentLabel.Text = "";
                progressStatusLabel.Text = se.StrStatus;
                progressBar.Visible = false;
                if (m_objMainCntrl != null)
                    enableAllControls();
            }
            // 0 is handled like an idle state: the bar is hidden and only the message shows, but
            // command states are left as they are.
            if (se.StatusPercent == 0)
            {
                progressPercentLabel.Text = "";
                progressStatusLabel.Text = se.StrStatus;
                progressBar.Visible = false;
            }
            if (se.StatusPercent > 0)
            {
                progressStatusLabel.Text = se.StrStatus;
            }
        }   
        #endregion
        #endregion
        #region - File Operations -
        /// <summary>
        /// Asks for an .ost file and stores its path. It returns true only when the user confirms a
        /// pick, so the caller can go on to close and load. It refuses while a MainControl is
        /// visible. A cancelled dialog disables the file commands and keeps the previous path. A
        /// confirmed pick is added to the recent list before anything is loaded, and the title is
        /// updated. Any exception is logged and reported as false.
        /// </summary>
        private bool browse()
        {
            try
            {
                // Controls[1] is the MainControl slot. It is read only when a MainControl exists,
                // so the index is in range.
                if ((m_objMainCntrl != null) && (panelForUsrControl.Controls[1].Visible))
                {
                    Util.ShowAlert(Settings.GetSettingValue("AppName"), "Please close the currently scanned file first.", PrinoVex.Gadgets.Choice.OK);
                    return false;
                }
                OpenFileDialog objOpenFile = new OpenFileDialog();
                objOpenFile.Title = "Open File";
                objOpenFile.Filter = "MS Offline storage folder (*.ost)|*.ost";
                objOpenFile.FilterIndex = 1;
                objOpenFile.RestoreDirectory = true;
                if (objOpenFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    m_StrFilePath = objOpenFile.FileName;
                    RecentFiles.Add(ref toolStripMenuItemRecentFiles, m_StrFilePath, m_method);               
                    if (string.IsNullOrEmpty(m_StrFilePath))
                    {
                        Util.ShowAlert(Settings.GetSettingValue("AppName"), "The selected OST file from the location " + Environment.NewLine + m_StrFilePath + Environment.NewLine + "is invalid." + "Please select valid OST file.");
                        return false;
                    }
                    SetHeaderTitle();
                    return true;
                }
                else
                {
                    disableAllControls();
                    return false;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Fatal(ex.Message);
                m_objLogFile.Fatal(ex.StackTrace);
                return false;
            }
        }
        /// <summary>
        /// Puts the edition and file name into the title, with name and version joined without a
        /// space. For example, name "App", version "2.0" and path C:\mail\a.ost give "App2.0 - Full
        /// Version  (a.ost)". The close handler later cuts the title at the first "(" to drop the
        /// file part. The full edition also turns off both Buy commands.
        /// </summary>
        private void SetHeaderTitle()
        {
            if (Util.IsFullVersion())
            {
                this.Text = Settings.GetSettingValue("AppName") + Settings.GetSettingValue("Version") + " - Full Version  (" + Path.GetFileName(m_StrFilePath) + ")";
                buyOnline.Enabled = false;
                buyOnlineToolStripMenuItem.Enabled = false;
            }
            else
            {
                this.Text = Settings.GetSettingValue("AppName") + Settings.GetSettingValue("Version") + " - Demo Version (" + Path.GetFileName(m_StrFilePath) + ")";
            }
        }
        /// <summary>
        /// Loads a file chosen from the recent list. It refuses while a MainControl is visible.
        /// With no MainControl it takes the path from the clicked item's Tag. If a MainControl
        /// exists but Controls[1] is hidden, it reuses m_StrFilePath instead. The path is then
        /// re-added to the list, and the title and a new MainControl are set up. Unlike the Open
        /// command, it does not run close first.
        /// </summary>
        private void RecentFiles_Click(object sender, EventArgs e)
        {
            if ((m_objMainCntrl != null) && (panelForUsrControl.Controls[1].Visible))
            {
                Util.ShowAlert(Settings.GetSettingValue("AppName"), "Please close the currently scanned file first.", PrinoVex.Gadgets.Choice.OK);
                return;
            }
            if (m_objMainCntrl == null)
            {
                m_StrFilePath =((ToolStripMenuItem) sender).Tag.ToString();                
            }
            RecentFiles.Add(ref toolStripMenuItemRecentFiles, m_StrFilePath, m_method);
            
            SetHeaderTitle();
            initUserControl();
        }
        /// <summary>
        /// Decides whether a folder is worth showing. Ordinary names pass at once. Names containing
        /// "Recovered folder " or "Orphan folder " pass only if the folder has recoverable emails
        /// or some subfolder passes, searched depth-first. The match is case-sensitive, unanchored,
        /// and the digits are optional. A null folder or empty name fails. Example: "Recovered
        /// folder 3" with 0 emails, whose second subfolder is "Inbox", passes once the loop reaches
        /// that child.
        /// </summary>
        private static bool checkAnyValidFolder(Folder p_ParentFolderObj)
        {
            Int32 j = 0;
            bool bResult = true;
            Regex regAny = new Regex(@"(Recovered folder )[0-9]*");
            Regex regAny2 = new Regex(@"(Orphan folder )[0-9]*");            
            try
            {
                if ((p_ParentFolderObj != null) && (!string.IsNullOrEmpty(p_ParentFolderObj.Name)))
                {
                    if ((regAny.Match(p_ParentFolderObj.Name).Success == true) || (regAny2.Match(p_ParentFolderObj.Name).Success == true))
                    {
                        bResult = false;
                        j = 0;
                        if (p_ParentFolderObj.TotalRecoverableEmails > 0)
                        {
                            bResult = true;
                        }
                        // The loop stops at the first subfolder that passes. A subfolder that
                        // GetFolder cannot fetch is skipped without changing the result.
                        while ((j < p_ParentFolderObj.TotalRecoverableSubfolders) && (bResult == false))
                        {
                            Folder objFolder = null;
                            if (p_ParentFolderObj.GetFolder(j, out objFolder))
                            {
                                bResult = checkAnyValidFolder(objFolder);
                            }
                            j++;
                        }
                    }
                }
                if ((p_ParentFolderObj == null) || (string.IsNullOrEmpty(p_ParentFolderObj.Name)))
                {
                    bResult = false;
                }
                return bResult;
            }
            catch (Exception ex)
            {
                m_objLogFile.Fatal(ex.Message);
                m_objLogFile.Fatal(ex.StackTrace);
                return bResult;
            }
        }
        /// <summary>
        /// Builds the tree below parentNode from the folder's subfolders, recursing into each one
        /// checkAnyValidFolder accepts. Each node's Tag keeps its Folder. The loop starts at index
        /// 0. Because GetFolder is tried before the bound, it ends at the first index GetFolder
        /// cannot fetch or when j reaches TotalRecoverableSubfolders, whichever comes first. It
        /// returns false only when an exception escapes this level. Results of recursive calls are
        /// ignored, and nodes added before a failure stay in the tree.
        /// </summary>
        internal bool addFolder(Folder p_ParentFolderObj, TreeNode parentNode)
        {
            try
            {
                Int32 j = 0;
                Folder objFolder;
                while((p_ParentFolderObj != null) && ((p_ParentFolderObj.GetFolder(j,out objFolder)) && (j < p_ParentFolderObj.TotalRecoverableSubfolders)))
                {
                    Int32 totalEmails = objFolder.TotalRecoverableEmails;
                    if (objFolder != null)
                    {
                        string strImageTag = "";
                        strImageTag = getFolderImageTag(objFolder);
                        if (!checkAnyValidFolder(objFolder))
                        {
                            j++;
                            continue;
                        }
                        // Folder names arrive with "/", "\" and "%" escaped. Decoding "%25" last
                        // keeps a literal escape intact: for example, "A%252F" gains no slash and
                        // becomes "A%2F". The same decoded text is used as node key, label and
                        // tooltip, and one image tag serves both the normal and selected states.
                        TreeNode childNode = parentNode.Nodes.Add(objFolder.Name.Replace("%2F", "/").Replace("%5C", "\\").Replace("%25", "%"), objFolder.Name.Replace("%2F", "/").Replace("%5C", "\\").Replace("%25", "%"), strImageTag, strImageTag);
                        childNode.Nodes.Clear();
                        childNode.Tag = objFolder;
                        childNode.ToolTipText = (objFolder.Name).Replace("%2F", "/").Replace("%5C", "\\").Replace("%25", "%");
                        addFolder(objFolder, childNode);
                    }
                    j++;
                }
                return true;
            }
            catch (Exception ex)
            {
                m_objLogFile.Fatal(ex.Message);
                m_objLogFile.Fatal(ex.StackTrace);
                return false;
            }
        }
        /// <summary>
        /// Chooses an image-list key for a folder. Well-known folder names win, matched exactly and
        /// case-sensitively. Any other name falls back to the folder's DefaultFolderType. For
        /// example, "Inbox" gives Inbox.ico whatever its type, while "Projects" with type
        /// "IPF.Task" gives Tasks.ico. A null name or type reaches the default case, and unknown
        /// types get Folders.ico.
        /// </summary>
        private static string getFolderImageTag(Folder p_folderObj)
        {
            string strFolderName = p_folderObj.Name;
            string strFolderTypeImageTag = "";
            string strTag="";
            // The returned strings are image-list key names, so renaming a key in the designer's
            // SetKeyName calls means changing it here too.
            switch (strFolderName)
            {
                case "Inbox":
                    strTag = "Inbox.ico";
                    break;
                case "Outbox":
                    strTag = "Outbox.ico";
                    break;
                case "Sent Items":
                    strTag = "SentItems.ico";
                    break;
                case "Drafts":
                    strTag = "drafts.gif";
                    break;
                case "Junk E-mail":
                    strTag = "JunkEmail.ico";
                    break;
                case "Deleted Items":
                    strTag = "DeletedItems.ico";
                    break;
                case "Contacts":
                    strTag = "Contacts.ico";
                    break;
                case "Journal":
                    strTag = "Journals.ico";
                    break;
                case "Notes":
                    strTag = "Notes.ico";
                    break;
                case "Tasks":
                    strTag = "Tasks.ico";
                    break;
                case "Calendar":
                    strTag = "Calendar.ico";
                    break;
                case "Search Root":
                    strTag = "SearchFolders.ico";
                    break;
                default:
                    {
                        strFolderTypeImageTag = p_folderObj.DefaultFolderType;
                        switch (strFolderTypeImageTag)
                        {
                            case "IPF.Note":
                                strTag = "Folders.ico";
                                break;
                            case "IPF.Contact":
                                strTag = "Contacts.ico";
                                break;
                            case "IPF.Journal":
                                strTag = "Journals.ico";
                                break;
                            case "IPF.StickyNote":
                                strTag = "Notes.ico";
                                break;
                            case "IPF.Task":
                                strTag = "Tasks.ico";
                                break;
                            case "IPF.Appointment":
                                strTag = "Calendar.ico";
                                break;
                            default:
                                strTag = "Folders.ico";
                                break;
                        }
                        break;
                    }
            }
            return strTag;
        }

        #region Open
        /// <summary>
        /// Open flow: refuse during work, let browse pick the file, then close any loaded file and
        /// load the new one. The same sender goes to close, so close's Open checks see the button
        /// or menu item the user clicked.
        /// </summary>
        private void openPSTToolStripMenuItem_Click(object sender, EventArgs e)
        {     
            if (m_bWorkInProgressFlag)
            {
                Util.ShowAlert(Settings.GetSettingValue("AppName"), "Another work in progress, Please wait till it finish.");
                return;
            }
            if (browse())
            {
                closeToolStripMenuItem_Click(sender, e);    
                initUserControl();
            }
        }
        #endregion
        #region OpenScan

        /// <summary>
        /// Shares the work-in-progress guard used by the other file commands.
        /// </summary>
        private void openScanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_bWorkInProgressFlag)
            {
                Util.ShowAlert(Settings.GetSettingValue("AppName"), "Another work in progress, Please wait till it finish.");
                return;
            }
        }
        #region LoadScan
        /// <summary>
        /// Reads a saved scan back with BinaryFormatter and casts it to PSTReader32Bit. It returns
        /// null when work is in progress or on any failure, such as a missing or locked file,
        /// unreadable data or a wrong type, because the catch is empty. The stream is opened with
        /// FileShare.None and closed in finally whenever it was opened.
        /// </summary>
        private PSTReader32Bit loadScan(string fileName)
        {
            if (m_bWorkInProgressFlag)
            {
                Util.ShowAlert(Settings.GetSettingValue("AppName"), "Another work in progress, Please wait till it finish.");
                return null;
            }
            Stream objStreamObj = null;
            PSTReader32Bit objPSTReaderObj = null;
            try
            {
                IFormatter objFormatter = new BinaryFormatter();
                objStreamObj = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None);

                objPSTReaderObj = (PSTReader32Bit)objFormatter.Deserialize(objStreamObj);
            }
            catch
            {
            }
            finally
            {
                if (objStreamObj != null)
                {
                    objStreamObj.Close();
                }
            }
            return objPSTReaderObj;
        }

        #endregion
        #region savescan
        /// <summary>
        /// Writes the reader object to fileName with BinaryFormatter. FileMode.Create replaces an
        /// existing file. Errors are logged, not returned, so a caller cannot tell whether the save
        /// succeeded. The stream is closed in finally whenever it was opened.
        /// </summary>
        private void saveScan(PSTReader32Bit p_pstReaderObj, string fileName)
        {
            if (m_bWorkInProgressFlag)
            {
                Util.ShowAlert(Settings.GetSettingValue("AppName"), "Another work in progress, Please wait till it finish.");
                return;
            }
            Stream objStream = null;
            try
            {
                IFormatter objFormatter = new BinaryFormatter();
                objStream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);

                objFormatter.Serialize(objStream, p_pstReaderObj);
            }
            catch (Exception ex)
            {
                m_objLogFile.Fatal(ex.Message);
                m_objLogFile.Fatal(ex.StackTrace);
            }
            finally
            {
                // Cleanup 
                if (objStream != null)
                {
                    objStream.Close();
                }
            }
        }
        #endregion

        #region Export As PST
        /// <summary>
        /// Option 1 export to a single file, full edition only. It refuses during work or with no
        /// loaded file, and needs the tree's root checked or some node that
        /// MainControl.checkAnySelectedNode reports. It then asks for a target path. On OK it
        /// records option 1, disables the commands until the run reports 100 and hands the path to
        /// MainControl.RecoverAs. A cancelled dialog re-enables the commands. The dialog is
        /// disposed either way.
        /// </summary>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
            {
                if (Util.IsFullVersion())
                {
                    if (m_bWorkInProgressFlag)
                    {
                        Util.ShowAlert(Settings.GetSettingValue("AppName"), "Another work in progress, Please wait till it finish.");
                        return;
                    }
                    // Blocks export when no file has ever been picked and no export option has ever
                    // been run, or when the file has been closed since.
                    if (((m_StrFilePath == null) && (m_iSelectedOption == -1)) || (m_objMainCntrl == null))
                    {
                        Util.ShowAlert(Settings.GetSettingValue("AppName"), "Please load/scan the OST file before using the selected export option.");
                        return;
                    }
                    // Nodes[0] is taken as the root of the folder tree, so the tree must hold at
                    // least one node here or this indexing throws.
                    TreeNode rootNode = m_objMainCntrl.folderTree.Nodes[0];
                    if (!rootNode.Checked && !MainControl.checkAnySelectedNode(rootNode))
                    {
                        Util.ShowAlert(Settings.GetSettingValue("AppName"), "Please select a folder to export.");
                        return;
                    }
                    SaveFileDialog objSaveFileDialog = new SaveFileDialog();
                    objSaveFileDialog.DefaultExt = "pst";
                    objSaveFileDialog.Filter = "NSF file(*.nsf)|*.nsf";
                    objSaveFileDialog.AddExtension = true;
                    objSaveFileDialog.RestoreDirectory = true;
                    objSaveFileDialog.Title = "Export File";
                    if (objSaveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        m_iSelectedOption = 1;
                        disableAllControls();
                        m_objMainCntrl.RecoverAs(m_iSelectedOption, objSaveFileDialog.FileName);
                    }
                    else
                    {
                        enableAllControls();
                    }
                    objSaveFileDialog.Dispose();
                    objSaveFileDialog = null;
                }
                else
                {
                    Util.ShowAlert(Settings.GetSettingValue("AppName"), "You are currently using the demo version of the product. Please upgrade to full version by clicking the Buy button from menu.");
                }
            }        
        #endregion
        #region Export As EML
        /// <summary>
        /// Option 2 uses the same guards as the single-file export, but the target is a folder
        /// picked from a tree rooted at My Computer, where new folders may be created. Unlike
        /// option 1, a cancelled dialog leaves the commands as they were.
        /// </summary>
        private void recoverAsEMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Util.IsFullVersion())
            {
                if (m_bWorkInProgressFlag)
                {
                    Util.ShowAlert(Settings.GetSettingValue("AppName"), "Another work in progress, Please wait till it finish.");
                    return;
                }
                if (((m_StrFilePath == null) && (m_iSelectedOption == -1)) || (m_objMainCntrl == null))
                {
                    Util.ShowAlert(Settings.GetSettingValue("AppName"), "Please load/scan the OST file before using the selected export option.");
                    return;
                }
                TreeNode rootNode = m_objMainCntrl.folderTree.Nodes[0];
                if (!rootNode.Checked && !MainControl.checkAnySelectedNode(rootNode))
                {
                    Util.ShowAlert(Settings.GetSettingValue("AppName"), "Pls select a folder to export.");
                    return;
                }
                FolderBrowserDialog objFolderBrowserDialog = new FolderBrowserDialog();
                objFolderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
                objFolderBrowserDialog.ShowNewFolderButton = true;
                if (objFolderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    m_iSelectedOption = 2;
                    disableAllControls();
                    m_objMainCntrl.RecoverAs(m_iSelectedOption, objFolderBrowserDialog.SelectedPath);
                }
                objFolderBrowserDialog.Dispose();
                objFolderBrowserDialog = null;
            }
            else
            {
                Util.ShowAlert(Settings.GetSettingValue("AppName"), "You are currently using the demo version of the product. Please upgrade to full version by clicking the Buy button from menu.");
            }
        }
        #endregion
        #region Export As MSG
        /// <summary>
        /// Option 3 matches the EML handler except for the option number passed to RecoverAs.
        /// </summary>
        private void recoverAsMSGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Util.IsFullVersion())
            {
                if (m_bWorkInProgressFlag)
                {
                    Util.ShowAlert(Settings.GetSettingValue("AppName"), "Another work in progress, Please wait till it finish.");
                    return;
                }
                if (((m_StrFilePath == null) && (m_iSelectedOption == -1)) || (m_objMainCntrl == null))
                {
                    Util.ShowAlert(Settings.GetSettingValue("AppName"), "Please load/scan the OST file before using the selected export option.");
                    return;
                }
                TreeNode rootNode = m_objMainCntrl.folderTree.Nodes[0];
                if (!rootNode.Checked && !MainControl.checkAnySelectedNode(rootNode))
                {
                    Util.ShowAlert(Settings.GetSettingValue("AppName"), "Please select a folder to export.");
                    return;
                }
                FolderBrowserDialog objFolderBrowserDialog = new FolderBrowserDialog();
                objFolderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
                objFolderBrowserDialog.ShowNewFolderButton = true;
                if (objFolderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    m_iSelectedOption = 3;
                    disableAllControls();
                    m_objMainCntrl.RecoverAs(m_iSelectedOption, objFolderBrowserDialog.SelectedPath);
                }
                objFolderBrowserDialog.Dispose();
                objFolderBrowserDialog = null;
            }
            else
            {
                Util.ShowAlert(Settings.GetSettingValue("AppName"), "You are currently using the demo version of the product. Please upgrade to full version by clicking the Buy button from menu.");
            }
        }
        #endregion
        #endregion
        #region Close 

        /// <summary>
        /// Closes the loaded file and resets the status bar. It asks first when work is flagged. It
        /// asks again when the file view is showing and the sender is neither this form nor an item
        /// whose text is exactly "Open". A No answer changes nothing. It then raises CancelExport,
        /// trims the file part from the title, disables the commands, disposes Controls[1] and
        /// shows the welcome page. With no MainControl, only the status bar, title and command
        /// states change.
        /// </summary>
        internal void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int index;
            if (m_bWorkInProgressFlag)
            {
                if (Util.ShowAlert(Settings.GetSettingValue("AppName"), "Are you sure you would like to cancel the current activity and close the application? Click Yes to close the product else No to continue.", PrinoVex.Gadgets.Choice.YESNO) == DialogResult.No)
                {
                    return;
                }
            }
            // For tool strip items, ToString returns the item's Text. The toolbar Open button
            // ("Open") therefore bypasses this question, while the menu item ("&Open") does not.
            if ((!panelForUsrControl.Controls[0].Visible) && (sender.ToString().CompareTo("Open") != 0) && (sender != this))
            {
                if (Util.ShowAlert(Settings.GetSettingValue("AppName"), "Are you sure you would like to close currently scanned file? Click Yes to close or No to continue.", PrinoVex.Gadgets.Choice.YESNO) == DialogResult.No)
                {
                    return;
                }
            }
            progressBar.Value = 0;
            progressPercentLabel.Text = "0 %";
            // Only a sender whose text is "Close" (or the menu's "&Close") resets the status to
            // "Ready"; other callers keep the last status message.
            if (sender.ToString().Replace("&", "").CompareTo("Close") == 0)
            {
                progressStatusLabel.Text = "Ready";
            }
            progressBar.Visible = false;
            progressPercentLabel.Visible = false;

            m_bWorkInProgressFlag = false;
            if (m_objMainCntrl != null)
            {
                CancelExportEventArgs objExportEventArgs = new CancelExportEventArgs();
                // Raised before the MainControl is disposed, so a running export can be told to
                // stop while its control still exists.
                CancelExport(new object(), objExportEventArgs);
            }
            if (sender.ToString() != "Open")
            {
                // Cuts the title at the first "(", so "App2.0 - Full Version  (a.ost)" becomes
                // "App2.0 - Full Version  " with trailing spaces kept. It trims only while the
                // close command is enabled, which is the state enableAllControls leaves after a
                // run reports 100.
                index = this.Text.IndexOf("(");
                if ((index != -1) && (closeToolStripMenuItem.Enabled == true))
                {
                    this.Text = this.Text.Substring(0, index);
                }
            }
            disableAllControls();
            if (m_objMainCntrl != null)
            {
                // Disposing the control also removes it from the panel, so the welcome control is
                // Controls[0] again and the next file's MainControl becomes Controls[1].
                panelForUsrControl.Controls[1].Dispose();
                panelForUsrControl.Controls[0].Visible = true;
                m_objMainCntrl = null;
            }
        }

        #endregion
        #region Exit
        /// <summary>
        /// Form.Close raises FormClosing, so exiting goes through the confirmation and clean-up in
        /// FrmMain_FormClosing.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #endregion
        #region - Menu Events -
        /// <summary>
        /// The Buy menu item shares the toolbar Buy button's hover hint.
        /// </summary>
        private void buyOnlineToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            buyOnline_MouseEnter(sender, e);
        }
        private void buyOnlineToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            buyOnline_MouseLeave(sender, e);
        }


        /// <summary>
        /// Every MouseEnter below follows the same pattern: save the current status text, then show
        /// a hint. The paired MouseLeave restores the saved text.
        /// </summary>
        void MenuItemSaveAs_MouseEnter(object sender, System.EventArgs e)
        {
            m_strStatusBeforeMouseEnter = progressStatusLabel.Text;
            progressStatusLabel.Text = "Click to save currently scanned file.";
        }
        void MenuItemSaveAs_MouseLeave(object sender, System.EventArgs e)
        {
            progressStatusLabel.Text = m_strStatusBeforeMouseEnter;
        }
        private void fileToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            m_strStatusBeforeMouseEnter = progressStatusLabel.Text;
            progressStatusLabel.Text = "Click file menu.";
        }
        private void fileToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = m_strStatusBeforeMouseEnter;
        }
        private void openPSTToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            m_strStatusBeforeMouseEnter = progressStatusLabel.Text;
            progressStatusLabel.Text = "Click to open ost file.";
        }
        private void openPSTToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = m_strStatusBeforeMouseEnter;
        }
        private void openScanToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            m_strStatusBeforeMouseEnter = progressStatusLabel.Text;
            progressStatusLabel.Text = "Click to open saved scan(*.ssf) from file.";
        }
        private void openScanToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = m_strStatusBeforeMouseEnter;
        }
        private void saveScanToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            m_strStatusBeforeMouseEnter = progressStatusLabel.Text;
            progressStatusLabel.Text = "Click to save current scan to file(*.ssf).";
        }
        private void saveScanToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = m_strStatusBeforeMouseEnter;
        }
        private void exportToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            m_strStatusBeforeMouseEnter = progressStatusLabel.Text;
            progressStatusLabel.Text = "Click to recover corrupt file and save on desired destination.";
        }
        private void exportToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = m_strStatusBeforeMouseEnter;
        }
        private void recoverAsEMLToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            m_strStatusBeforeMouseEnter = progressStatusLabel.Text;
            progressStatusLabel.Text = "Click to recover corrupt file and save on desired destination in EML format.";
        }
        private void recoverAsEMLToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = m_strStatusBeforeMouseEnter;
        }
        private void recoverAsMSGToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            m_strStatusBeforeMouseEnter = progressStatusLabel.Text;
            progressStatusLabel.Text = "Click to recover corrupt file and save on desired destination in MSG format.";
        }
        private void recoverAsMSGToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = m_strStatusBeforeMouseEnter;
        }
        private void closeToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            m_strStatusBeforeMouseEnter = progressStatusLabel.Text;
            progressStatusLabel.Text = "Click to close currently scanned file.";
        }
        private void closeToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = m_strStatusBeforeMouseEnter;
        }
        private void exitToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            m_strStatusBeforeMouseEnter = progressStatusLabel.Text;
            progressStatusLabel.Text = "Click to exit program.";
        }
        private void exitToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = m_strStatusBeforeMouseEnter;
        }
        private void buyOnline_MouseEnter(object sender, EventArgs e)
        {
            m_strStatusBeforeMouseEnter = progressStatusLabel.Text;
            progressStatusLabel.Text = "Click to buy full version online.";
        }
        private void buyOnline_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = m_strStatusBeforeMouseEnter;
        }
        #endregion
        #region Help & Support

        /// <summary>
        /// Reads the name and version straight from appSettings through ConfigurationManager, not
        /// through Settings.GetSettingValue as most of the form does.
        /// </summary>
        private void aboutUsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Util.ShowAboutUs(ConfigurationManager.AppSettings["AppName"], (ConfigurationManager.AppSettings["Version"]), "www.vendor.example");
        }
        /// <summary>
        /// Opens Help.chm. The welcome page's help link and the toolbar Help button reach this
        /// handler too.
        /// </summary>
        private void helpContentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "Help.chm");
        }
        #region Activate

        /// <summary>
        /// After Util.ActivateProduct returns, the edition is checked again and the title and
        /// Activate item are updated to match. This title puts the edition before the version, as
        /// in "App - Full Version2.0", unlike the formats used at load and on file open. The Buy
        /// commands are not changed here.
        /// </summary>
        private void activateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Util.ActivateProduct(Settings.GetSettingValue("AppName"));       
            if (Util.IsFullVersion())
            {
                this.Text = ConfigurationManager.AppSettings["AppName"] + " - Full Version" + (ConfigurationManager.AppSettings["Version"]);
                activateToolStripMenuItem.Enabled = false;
            }
            else
            {
                this.Text = (ConfigurationManager.AppSettings["AppName"]) + " - Demo Version" + (ConfigurationManager.AppSettings["Version"]);
                activateToolStripMenuItem.Enabled = true;
            }
        }
        #endregion
        /// <summary>
        /// Starts IExplore.exe with the address stored under VisitWebSite. The two handlers below
        /// do the same with OnlineSupport and BuyOnline.
        /// </summary>
        private void visitWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("IExplore.exe", Settings.GetSettingValue("VisitWebSite"));
        }
        private void contactSupportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("IExplore.exe", Settings.GetSettingValue("OnlineSupport"));
        }
        private void buyOnlineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("IExplore.exe", Settings.GetSettingValue("BuyOnline"));
        }
        /// <summary>
        /// The toolbar Buy button and the Buy Online menu item open the same page.
        /// </summary>
        private void buyOnline_Click(object sender, EventArgs e)
        {
            this.buyOnlineToolStripMenuItem_Click(sender, e);
        }
        #region Check Prerequisite & Menu Events
        /// <summary>
        /// Runs the prerequisite check with checkOnce false. The start-up check in showDemoMessage
        /// passes true.
        /// </summary>
        private void checkPrerequisiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            checkPrerequisite(false);
        }
        private void helpToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            m_strStatusBeforeMouseEnter = progressStatusLabel.Text;
            progressStatusLabel.Text = "Click help menu.";
        }
        private void helpToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = m_strStatusBeforeMouseEnter;
        }
        private void aboutUsToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            m_strStatusBeforeMouseEnter = progressStatusLabel.Text;
            progressStatusLabel.Text = "Click to see about us.";
        }
        private void aboutUsToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = m_strStatusBeforeMouseEnter;
        }
        private void helpContentsToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            m_strStatusBeforeMouseEnter = progressStatusLabel.Text;
            progressStatusLabel.Text = "Click to see help file.";
        }
        private void helpContentsToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = m_strStatusBeforeMouseEnter;
        }
        private void activateToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            m_strStatusBeforeMouseEnter = progressStatusLabel.Text;
            progressStatusLabel.Text = "Click to activate product to full version";
        }
        private void activateToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = m_strStatusBeforeMouseEnter;
        }
        private void visitWebsiteToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            m_strStatusBeforeMouseEnter = progressStatusLabel.Text;
            progressStatusLabel.Text = "Click to visit OST recovery homepage";
        }
        private void visitWebsiteToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = m_strStatusBeforeMouseEnter;
        }
        private void contactToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            m_strStatusBeforeMouseEnter = progressStatusLabel.Text;
            progressStatusLabel.Text = "Click to contact PrinoVex online support";
        }
        private void contactToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = m_strStatusBeforeMouseEnter;
        }
        private void checkPrerequisiteToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            m_strStatusBeforeMouseEnter = progressStatusLabel.Text;
            progressStatusLabel.Text = "Click to check prerequisite";
        }
        private void checkPrerequisiteToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = m_strStatusBeforeMouseEnter;
        }
        #endregion
        #endregion
        #region Toolbar Events
        /// <summary>
        /// Toolbar buttons forward to the matching menu handlers with their own sender, so the
        /// sender checks in the close handler see the button's Text.
        /// </summary>
        private void Menu_OpenPST_Click(object sender, EventArgs e)
        {
            openPSTToolStripMenuItem_Click(sender, e);
        }
        private void Menu_OpenScan_Click(object sender, EventArgs e)
        {
            openScanToolStripMenuItem_Click(sender, e);
        }
        private void Menu_SaveScan_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The toolbar button labelled Save As NSF and the first item of the Save As submenu both
        /// run the option 1 export.
        /// </summary>
        private void Menu_ExportPST_Click(object sender, EventArgs e)
        {
            this.exportToolStripMenuItem_Click(sender, e);
        }
        private void MenuItem_SaveAsPST_Click(object sender, EventArgs e)
        {
            this.exportToolStripMenuItem_Click(sender, e);
        }
        private void Menu_ExportAsEML_Click(object sender, EventArgs e)
        {
            recoverAsEMLToolStripMenuItem_Click(sender, e);
        }
        private void saveAsEMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            recoverAsEMLToolStripMenuItem_Click(sender, e);
        }
        private void Menu_ExportAsMSG_Click(object sender, EventArgs e)
        {
            recoverAsMSGToolStripMenuItem_Click(sender, e);
        }
        private void saveAsMSGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            recoverAsMSGToolStripMenuItem_Click(sender, e);
        }
        /// <summary>
        /// Passes the toolbar button as sender. Its Text, "Close", makes close reset the status to
        /// Ready, just as the menu item "&amp;Close" does.
        /// </summary>
        private void Menu_Close_Click(object sender, EventArgs e)
        {
            closeToolStripMenuItem_Click(sender, e);
        }
        private void Menu_ContactSupport_Click(object sender, EventArgs e)
        {
            contactSupportToolStripMenuItem_Click(sender, e);
        }
        private void Menu_Help_Click(object sender, EventArgs e)
        {
            helpContentsToolStripMenuItem_Click(sender, e);
        }
        private void Menu_Exit_Click(object sender, EventArgs e)
        {
            this.exitToolStripMenuItem_Click(sender, e);
        }
        private void Menu_OpenPST_MouseEnter(object sender, EventArgs e)
        {
            openPSTToolStripMenuItem_MouseEnter(sender, e);
        }
        private void Menu_OpenPST_MouseLeave(object sender, EventArgs e)
        {
            openPSTToolStripMenuItem_MouseLeave(sender, e);
        }
        private void Menu_ExportPST_MouseEnter(object sender, EventArgs e)
        {
            exportToolStripMenuItem_MouseEnter(sender, e);
        }
        private void Menu_ExportPST_MouseLeave(object sender, EventArgs e)
        {
            exportToolStripMenuItem_MouseLeave(sender, e);
        }
        private void Menu_ExportAsEML_MouseEnter(object sender, EventArgs e)
        {
            recoverAsEMLToolStripMenuItem_MouseEnter(sender, e);
        }
        private void Menu_ExportAsEML_MouseLeave(object sender, EventArgs e)
        {
            recoverAsEMLToolStripMenuItem_MouseLeave(sender, e);
        }
        private void Menu_ExportAsMSG_MouseEnter(object sender, EventArgs e)
        {
            recoverAsMSGToolStripMenuItem_MouseEnter(sender, e);
        }
        private void Menu_ExportAsMSG_MouseLeave(object sender, EventArgs e)
        {
            recoverAsMSGToolStripMenuItem_MouseLeave(sender, e);
        }
        private void Menu_Close_MouseEnter(object sender, EventArgs e)
        {
            closeToolStripMenuItem_MouseEnter(sender, e);
        }
        private void Menu_Close_MouseLeave(object sender, EventArgs e)
        {
            closeToolStripMenuItem_MouseLeave(sender, e);
        }
        private void Menu_Help_MouseEnter(object sender, EventArgs e)
        {
            helpContentsToolStripMenuItem_MouseEnter(sender, e);
        }
        private void Menu_Help_MouseLeave(object sender, EventArgs e)
        {
            helpContentsToolStripMenuItem_MouseLeave(sender, e);
        }
        private void Menu_ContactSupport_MouseEnter(object sender, EventArgs e)
        {
            contactToolStripMenuItem_MouseEnter(sender, e);
        }
        private void Menu_ContactSupport_MouseLeave(object sender, EventArgs e)
        {
            contactToolStripMenuItem_MouseLeave(sender, e);
        }

        private void Menu_Exit_MouseEnter(object sender, EventArgs e)
        {
            exitToolStripMenuItem_MouseEnter(sender, e);
        }
        private void Menu_Exit_MouseLeave(object sender, EventArgs e)
        {
            exitToolStripMenuItem_MouseLeave(sender, e);
        }
        /// <summary>
        /// Hover hints for the three items of the Save As submenu.
        /// </summary>
        private void MenuItem_SaveAsPST_MouseEnter(object sender, EventArgs e)
        {
            m_strStatusBeforeMouseEnter = progressStatusLabel.Text;
            progressStatusLabel.Text = "Click to recover corrupt file and save on desired destination in PST format";
        }
        private void MenuItem_SaveAsPST_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = m_strStatusBeforeMouseEnter;
        }
        private void recoverAsEMLToolStripMenuItem_MouseEnter_1(object sender, EventArgs e)
        {
            m_strStatusBeforeMouseEnter = progressStatusLabel.Text;
            progressStatusLabel.Text = "Click to recover corrupt file and save on desired destination in EML format";
        }
        private void recoverAsEMLToolStripMenuItem_MouseLeave_1(object sender, EventArgs e)
        {
            progressStatusLabel.Text = m_strStatusBeforeMouseEnter;
        }
        private void recoverAsMSGToolStripMenuItem_MouseEnter_1(object sender, EventArgs e)
        {
            m_strStatusBeforeMouseEnter = progressStatusLabel.Text;
            progressStatusLabel.Text = "Click to recover corrupt file and save on desired destination in MSG format";
        }
        private void recoverAsMSGToolStripMenuItem_MouseLeave_1(object sender, EventArgs e)
        {
            progressStatusLabel.Text = m_strStatusBeforeMouseEnter;
        }
        #endregion
        /// <summary>
        /// Asks before the window closes: one question while work is flagged, another otherwise,
        /// and No cancels the close. On Yes it encrypts the appSettings section through Settings,
        /// clears the flag and runs the close handler with the form as sender. That skips the file
        /// question and disposes any MainControl. An exception is logged, and the window still
        /// closes because Cancel stays false.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (m_bWorkInProgressFlag)
                {
                    if(Util.ShowAlert(Settings.GetSettingValue("AppName"), "Are you sure you would like to cancel the current activity and close the application? Click Yes to close the product else No to continue.", PrinoVex.Gadgets.Choice.YESNO)== DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    if(Util.ShowAlert(Settings.GetSettingValue("AppName"), "Are you sure you would like to close the PrinoVex OST To NSF Converter? Click Yes to close or No to continue.", PrinoVex.Gadgets.Choice.YESNO)== DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                Settings.encryptConfigSection("appSettings");
                m_bWorkInProgressFlag = false;   
                closeToolStripMenuItem_Click(sender, e);
            }
            catch (Exception ex)
            {
                m_objLogFile.Fatal(ex.Message);
                m_objLogFile.Fatal(ex.StackTrace);
            }
        }
        

        /// <summary>
        /// Shows the splash screen for three seconds on the calling thread. No messages are pumped
        /// while it sleeps, so Update forces one paint before the wait. The constructor, and so the
        /// whole start-up, is held up for that time.
        /// </summary>
        private void doSplash()
        {
            try
            {
                SplashScreen objSplash = new SplashScreen();
                objSplash.Show();
                objSplash.Opacity = 1;
                objSplash.Update();
                System.Threading.Thread.Sleep(3000);
                objSplash.Close();
            }
            catch (Exception ex)
            {
                m_objLogFile.Fatal(ex.Message);
                m_objLogFile.Fatal(ex.StackTrace);
            }

       }
        #region
        /// <summary>
        /// Asks Util to check file-system access, Redemption, Outlook and Outlook being configured,
        /// passing checkOnce through unchanged. Failures are only logged.
        /// </summary>
        private void checkPrerequisite(bool checkOnce)
            {
                try
                {
                    Util.CheckPrerequisite(new PrinoVex.Gadgets.Requisite { AccessToFileSystem = true, Redemption = true, Outlook = true, OutlookConfigured = true }, checkOnce);
                }
                catch (Exception ex)
                {
                    m_objLogFile.Fatal(ex.Message);
                    m_objLogFile.Fatal(ex.StackTrace);
                }
            }
        #endregion

        /// <summary>
        /// Starts with the file commands off and sets the title with a space between name and
        /// version, as in "App 2.0 - Demo Version". The full edition also turns off both Buy
        /// commands.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            disableAllControls();
            try
            {
                if (Util.IsFullVersion())
                {
                    this.Text = Settings.GetSettingValue("AppName") + " " + Settings.GetSettingValue("Version") + " - Full Version";
                    buyOnlineToolStripMenuItem.Enabled = false;
                    buyOnline.Enabled = false;
                }
                else
                {
                    this.Text = Settings.GetSettingValue("AppName") + " " + Settings.GetSettingValue("Version") + " - Demo Version";
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Fatal(ex.Message);
                m_objLogFile.Fatal(ex.StackTrace);
            }

        }

        /// <summary>
        /// Turns off every file and export command. It returns true even when an exception is
        /// logged, so the result carries no information. It runs on load, before a file is loaded,
        /// before each export and on close.
        /// </summary>
        private bool disableAllControls()
        {
            try
            {
                MenuItem_SaveAsPST.Enabled = false;
                saveAsEMLToolStripMenuItem.Enabled = false;
                saveAsMSGToolStripMenuItem.Enabled = false;
                MenuItemSaveAs.Enabled = false;
                saveScanToolStripMenuItem.Enabled = false;
                exportToolStripMenuItem1.Enabled = false;
                closeToolStripMenuItem.Enabled = false;
                recoverAsEMLToolStripMenuItem1.Enabled = false;
                Menu_SaveScan.Enabled = false;
                Menu_ExportPST.Enabled = false;
                Menu_ExportAsEML.Enabled = false;
                Menu_ExportAsMSG.Enabled = false;
                MenuItemSaveAs.Enabled = false;
                Menu_Close.Enabled = false;
                return true;
            }
            catch (Exception ex)
            {
                m_objLogFile.Fatal(ex.Message);
                m_objLogFile.Fatal(ex.StackTrace);
                return true;
            }
        }
        /// <summary>
        /// Re-enables the file and export commands after a run reports 100 or when the NSF export
        /// dialog is cancelled. The toolbar Save As NSF button stays off in the demo edition. Items
        /// hidden in the designer are enabled too but stay invisible.
        /// </summary>
        private bool enableAllControls()
        {
            try
            {
                MenuItem_SaveAsPST.Enabled = true;
                saveAsEMLToolStripMenuItem.Enabled = true;
                saveAsMSGToolStripMenuItem.Enabled = true;
                saveScanToolStripMenuItem.Enabled = true;
                exportToolStripMenuItem1.Enabled = true;
                recoverAsEMLToolStripMenuItem1.Enabled = true;
                recoverAsMSGToolStripMenuItem1.Enabled = true;
                closeToolStripMenuItem.Enabled = true;
                Menu_SaveScan.Enabled = true;
                if (!Util.IsFullVersion())
                    Menu_ExportPST.Enabled = false;
                else
                    Menu_ExportPST.Enabled = true;
                Menu_ExportAsEML.Enabled = true;
                Menu_ExportAsMSG.Enabled = true;
                MenuItemSaveAs.Enabled = true;
                Menu_Close.Enabled = true;
                return true;
            }
            catch (Exception ex)
            {
                m_objLogFile.Fatal(ex.Message);
                m_objLogFile.Fatal(ex.StackTrace);
                return true;
            }
        }

        /// <summary>
        /// Draws a type icon in the first column of a grid instead of the cell's text. Header cells
        /// (row -1) and other columns paint normally. The icon is centred horizontally and placed 1
        /// pixel below the top: a 40-pixel cell with 16-pixel images gives an offset of 12. The
        /// value must be a string or null, or the cast throws. Unmatched or null values get
        /// icon2.ico. Setting Handled stops the grid drawing over the icon.
        /// </summary>
        internal void contentGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                e.PaintBackground(e.ClipBounds, false);
                Point pt = e.CellBounds.Location;  // where 'e' is a DataGridViewCellPaintingEventArgs  
                int offset = (e.CellBounds.Width - mainImages.ImageSize.Width) / 2;
                pt.X += offset;
                pt.Y += 1;
                string imageFor = (string)e.Value;
                if (imageFor == "IPM.Contact")
                {
                    mainImages.Draw(e.Graphics, pt, mainImages.Images.IndexOfKey("Contacts.ico"));
                }
                else if (imageFor == "IPM.Appointment")
                {
                    mainImages.Draw(e.Graphics, pt, mainImages.Images.IndexOfKey("Calendar.ico"));
                }
                else if (imageFor == "IPM.StickyNote")
                {
                    mainImages.Draw(e.Graphics, pt, mainImages.Images.IndexOfKey("Notes.ico"));
                }
                else if (imageFor == "IPM.Task")
                {
                    mainImages.Draw(e.Graphics, pt, mainImages.Images.IndexOfKey("Tasks.ico"));
                }
                else if (imageFor == "IPM.Journal")
                {
                    mainImages.Draw(e.Graphics, pt, mainImages.Images.IndexOfKey("Journals.ico"));
                }
                else if (imageFor == "IPM.DistList")
                {
                    mainImages.Draw(e.Graphics, pt, mainImages.Images.IndexOfKey("Groups.ico"));
                }
                else
                {
                    mainImages.Draw(e.Graphics, pt, mainImages.Images.IndexOfKey("icon2.ico"));
                }
                e.Handled = true;
            }
        }
        /// <summary>
        /// Hovering over the banner shows the application name with a one-line description.
        /// </summary>
        private void imagePanel_MouseEnter(object sender, EventArgs e)
        {
            m_strStatusBeforeMouseEnter = progressStatusLabel.Text;
            progressStatusLabel.Text = Settings.GetSettingValue("AppName") + ": One click recovery of offline storage table (ost) file";
        }
        private void imagePanel_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = m_strStatusBeforeMouseEnter;
        }
        private void contentGrid_MouseEnter(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The grid shows no hover hint, but its MouseLeave still restores the text saved by
        /// whichever hover came before.
        /// </summary>
        private void contentGrid_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = m_strStatusBeforeMouseEnter;
        }        
        #region RequisiteControls
        /// <summary>
        /// Places Redemption.dll under Common Files\Common Apps and registers the Outlook
        /// component. It prefers "C:\Program Files (x86)" when that folder exists. It copies the
        /// DLL from the folder named after the application only if the target is missing, creating
        /// the target folder as needed. If copying or registering fails, the error is logged and
        /// registration is tried once more. A second failure is logged by the outer catch.
        /// </summary>
        private void registerPreRequisiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string strProgramFiles = null;
                if (Directory.Exists(@"C:\Program Files (x86)"))
                {
                    strProgramFiles = @"C:\Program Files (x86)";
                }
                else
                {
                    strProgramFiles = @"C:\Program Files";
                }
                try
                {
                    if (!File.Exists(strProgramFiles + @"\Common Files\Common Apps\Redemption.dll"))
                    {
                        if (!Directory.Exists(strProgramFiles + @"\Common Files\Common Apps"))
                        {
                            Directory.CreateDirectory(strProgramFiles + @"\Common Files\Common Apps");
                        }
                        File.Copy(strProgramFiles + "\\" + Settings.GetSettingValue("AppName") + @"\Redemption.dll", strProgramFiles + @"\Common Files\Common Apps\Redemption.dll");
                    }
                    PrinoVex.Gadgets.Util.RegisterOutlookComponent(Settings.GetSettingValue("CompanyName"), Settings.GetSettingValue("AppName"));
                }
                catch (Exception ex)
                {
                    m_objLogFile.Fatal(ex.Message);
                    m_objLogFile.Fatal(ex.StackTrace);
                    PrinoVex.Gadgets.Util.RegisterOutlookComponent(Settings.GetSettingValue("CompanyName"), Settings.GetSettingValue("AppName"));
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Fatal(ex.Message);
                m_objLogFile.Fatal(ex.StackTrace);
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Container that owns the two image lists, so Dispose releases them with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openPSTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveScanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutUsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpContentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem activateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem visitWebsiteToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.Panel imagePanel;
        private System.Windows.Forms.ToolStrip mainToolBar;
        private System.Windows.Forms.ToolStripButton Menu_OpenPST;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton Menu_OpenScan;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton Menu_SaveScan;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton Menu_Help;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton Menu_Exit;
        private System.Windows.Forms.ImageList mainImages2;
        private System.Windows.Forms.ToolStripMenuItem openScanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem1;
        private System.Windows.Forms.ToolStripStatusLabel progressPercentLabel;
        private System.Windows.Forms.ToolStripStatusLabel progressStatusLabel;
        private System.Windows.Forms.ToolStripMenuItem contactToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton Menu_ContactSupport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton Menu_Close;
        /// <summary>
        /// Internal, so other code in the assembly can draw with it. Its key names, set in
        /// InitializeComponent, are the strings used by getFolderImageTag and
        /// contentGrid_CellPainting.
        /// </summary>
        internal System.Windows.Forms.ImageList mainImages;
        private System.Windows.Forms.ToolStripMenuItem checkPrerequisiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton Menu_ExportAsEML;
        private System.Windows.Forms.ToolStripButton Menu_ExportAsMSG;
        private System.Windows.Forms.ToolStripMenuItem recoverAsEMLToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem recoverAsMSGToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_SaveAsPST;
        private System.Windows.Forms.ToolStripMenuItem saveAsMSGToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsEMLToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem buyOnlineToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripButton buyOnline;
        /// <summary>
        /// Docked to fill. It holds the welcome control at index 0 and the MainControl at index 1.
        /// </summary>
        private System.Windows.Forms.Panel panelForUsrControl;
        /// <summary>
        /// Hidden until update_Status first reports progress.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar progressBar;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSaveAs;
        private System.Windows.Forms.ToolStripButton Menu_ExportPST;
        private System.Windows.Forms.ToolStripMenuItem registerPreRequisiteToolStripMenuItem;
        /// <summary>
        /// Parent of the recent-file entries that RecentFiles manages, passed by ref to
        /// RecentFiles.Add.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRecentFiles;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;

        /// <summary>
        /// Releases the components container, including the image lists, before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout of menus, toolbar, banner, status bar and fill panel, with hover
        /// and click handlers wired by name. The fill panel is added first and the top and bottom
        /// strips after it, so docking places the menu, banner, toolbar and status bar first and
        /// the panel takes the space that remains. Several commands start hidden or disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openScanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.saveScanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemRecentFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.progressPercentLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainToolBar = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mainImages = new System.Windows.Forms.ImageList(this.components);
            this.mainImages2 = new System.Windows.Forms.ImageList(this.components);
            this.panelForUsrControl = new System.Windows.Forms.Panel();
            this.Menu_OpenPST = new System.Windows.Forms.ToolStripButton();
            this.Menu_ExportPST = new System.Windows.Forms.ToolStripButton();
            this.Menu_OpenScan = new System.Windows.Forms.ToolStripButton();
            this.Menu_ExportAsEML = new System.Windows.Forms.ToolStripButton();
            this.Menu_ExportAsMSG = new System.Windows.Forms.ToolStripButton();
            this.Menu_Close = new System.Windows.Forms.ToolStripButton();
            this.Menu_SaveScan = new System.Windows.Forms.ToolStripButton();
            this.buyOnline = new System.Windows.Forms.ToolStripButton();
            this.Menu_Help = new System.Windows.Forms.ToolStripButton();
            this.Menu_ContactSupport = new System.Windows.Forms.ToolStripButton();
            this.Menu_Exit = new System.Windows.Forms.ToolStripButton();
            this.imagePanel = new System.Windows.Forms.Panel();
            this.openPSTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_SaveAsPST = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsEMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsMSGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.recoverAsEMLToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.recoverAsMSGToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutUsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpContentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buyOnlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visitWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contactToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkPrerequisiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registerPreRequisiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenu.SuspendLayout();
            this.statusBar.SuspendLayout();
            this.mainToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.BackColor = System.Drawing.SystemColors.Control;
            this.mainMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mainMenu.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.optionToolStripMenuItem});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(1052, 24);
            this.mainMenu.TabIndex = 0;
            this.mainMenu.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openPSTToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.openScanToolStripMenuItem,
            this.toolStripSeparator11,
            this.MenuItemSaveAs,
            this.saveScanToolStripMenuItem,
            this.exportToolStripMenuItem1,
            this.recoverAsEMLToolStripMenuItem1,
            this.recoverAsMSGToolStripMenuItem1,
            this.toolStripSeparator1,
            this.toolStripMenuItemRecentFiles,
            this.toolStripSeparator15,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(38, 20);
            this.fileToolStripMenuItem.Text = "&File";
            this.fileToolStripMenuItem.MouseLeave += new System.EventHandler(this.fileToolStripMenuItem_MouseLeave);
            this.fileToolStripMenuItem.MouseEnter += new System.EventHandler(this.fileToolStripMenuItem_MouseEnter);
            // 
            // openScanToolStripMenuItem
            // 
            this.openScanToolStripMenuItem.Name = "openScanToolStripMenuItem";
            this.openScanToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.openScanToolStripMenuItem.Text = "&Open Scan";
            this.openScanToolStripMenuItem.Visible = false;
            this.openScanToolStripMenuItem.MouseLeave += new System.EventHandler(this.openScanToolStripMenuItem_MouseLeave);
            this.openScanToolStripMenuItem.MouseEnter += new System.EventHandler(this.openScanToolStripMenuItem_MouseEnter);
            this.openScanToolStripMenuItem.Click += new System.EventHandler(this.openScanToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(165, 6);
            // 
            // saveScanToolStripMenuItem
            // 
            this.saveScanToolStripMenuItem.Name = "saveScanToolStripMenuItem";
            this.saveScanToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.saveScanToolStripMenuItem.Text = "&Save Scan";
            this.saveScanToolStripMenuItem.Visible = false;
            this.saveScanToolStripMenuItem.MouseLeave += new System.EventHandler(this.saveScanToolStripMenuItem_MouseLeave);
            this.saveScanToolStripMenuItem.MouseEnter += new System.EventHandler(this.saveScanToolStripMenuItem_MouseEnter);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(165, 6);
            // 
            // toolStripMenuItemRecentFiles
            // 
            this.toolStripMenuItemRecentFiles.Name = "toolStripMenuItemRecentFiles";
            this.toolStripMenuItemRecentFiles.Size = new System.Drawing.Size(168, 22);
            this.toolStripMenuItemRecentFiles.Text = "Recent Files";
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(165, 6);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutUsToolStripMenuItem,
            this.helpContentsToolStripMenuItem,
            this.toolStripSeparator12,
            this.buyOnlineToolStripMenuItem,
            this.visitWebsiteToolStripMenuItem,
            this.toolStripSeparator13,
            this.activateToolStripMenuItem,
            this.contactToolStripMenuItem,
            this.checkPrerequisiteToolStripMenuItem,
            this.registerPreRequisiteToolStripMenuItem});
            this.helpToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            this.helpToolStripMenuItem.MouseLeave += new System.EventHandler(this.helpToolStripMenuItem_MouseLeave);
            this.helpToolStripMenuItem.MouseEnter += new System.EventHandler(this.helpToolStripMenuItem_MouseEnter);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(197, 6);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(197, 6);
            // 
            // optionToolStripMenuItem
            // 
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            this.optionToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.optionToolStripMenuItem.Text = "&Options";
            this.optionToolStripMenuItem.Visible = false;
            // 
            // statusBar
            // 
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBar,
            this.progressPercentLabel,
            this.progressStatusLabel});
            this.statusBar.Location = new System.Drawing.Point(0, 550);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(1052, 22);
            this.statusBar.TabIndex = 1;
            this.statusBar.Text = "statusStrip1";
            // 
            // progressBar
            // 
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(206, 16);
            this.progressBar.Visible = false;
            // 
            // progressPercentLabel
            // 
            this.progressPercentLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.progressPercentLabel.Name = "progressPercentLabel";
            this.progressPercentLabel.Padding = new System.Windows.Forms.Padding(1, 0, 10, 0);
            this.progressPercentLabel.Size = new System.Drawing.Size(43, 17);
            this.progressPercentLabel.Text = "  0 %";
            this.progressPercentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.progressPercentLabel.Visible = false;
            // 
            // progressStatusLabel
            // 
            this.progressStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.progressStatusLabel.Name = "progressStatusLabel";
            this.progressStatusLabel.Size = new System.Drawing.Size(39, 17);
            this.progressStatusLabel.Text = "Ready";
            this.progressStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mainToolBar
            // 
            this.mainToolBar.BackColor = System.Drawing.SystemColors.Control;
            this.mainToolBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mainToolBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_OpenPST,
            this.toolStripSeparator2,
            this.Menu_ExportPST,
            this.Menu_OpenScan,
            this.toolStripSeparator5,
            this.toolStripSeparator10,
            this.Menu_ExportAsEML,
            this.toolStripSeparator9,
            this.Menu_ExportAsMSG,
            this.toolStripSeparator7,
            this.Menu_Close,
            this.toolStripSeparator6,
            this.Menu_SaveScan,
            this.toolStripSeparator14,
            this.buyOnline,
            this.toolStripSeparator4,
            this.Menu_Help,
            this.toolStripSeparator8,
            this.Menu_ContactSupport,
            this.toolStripSeparator3,
            this.Menu_Exit});
            this.mainToolBar.Location = new System.Drawing.Point(0, 110);
            this.mainToolBar.Name = "mainToolBar";
            this.mainToolBar.Size = new System.Drawing.Size(1052, 40);
            this.mainToolBar.TabIndex = 3;
            this.mainToolBar.Text = "toolStrip1";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 40);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 40);
            this.toolStripSeparator5.Visible = false;
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 40);
            this.toolStripSeparator10.Visible = false;
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 40);
            this.toolStripSeparator9.Visible = false;
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 40);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 40);
            this.toolStripSeparator6.Visible = false;
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 40);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 40);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 40);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 40);
            this.toolStripSeparator3.Visible = false;
            // 
            // mainImages
            // 
            this.mainImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mainImages.ImageStream")));
            this.mainImages.TransparentColor = System.Drawing.Color.Transparent;
            this.mainImages.Images.SetKeyName(0, "Contacts.ico");
            this.mainImages.Images.SetKeyName(1, "DeletedItems.ico");
            this.mainImages.Images.SetKeyName(2, "Email.ico");
            this.mainImages.Images.SetKeyName(3, "Notes.ico");
            this.mainImages.Images.SetKeyName(4, "search.jpg");
            this.mainImages.Images.SetKeyName(5, "SentItems.ico");
            this.mainImages.Images.SetKeyName(6, "Tasks.ico");
            this.mainImages.Images.SetKeyName(7, "Attachment.ico");
            this.mainImages.Images.SetKeyName(8, "Calendar.ico");
            this.mainImages.Images.SetKeyName(9, "Folders.ico");
            this.mainImages.Images.SetKeyName(10, "Groups.ico");
            this.mainImages.Images.SetKeyName(11, "icon2.ico");
            this.mainImages.Images.SetKeyName(12, "JunkEmail.ico");
            this.mainImages.Images.SetKeyName(13, "Outbox.ico");
            this.mainImages.Images.SetKeyName(14, "Outlook.ico");
            this.mainImages.Images.SetKeyName(15, "PersonalFolders.ico");
            this.mainImages.Images.SetKeyName(16, "vCard.ico");
            this.mainImages.Images.SetKeyName(17, "Inbox.ico");
            this.mainImages.Images.SetKeyName(18, "Journals.ico");
            this.mainImages.Images.SetKeyName(19, "drafts.gif");
            // 
            // mainImages2
            // 
            this.mainImages2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mainImages2.ImageStream")));
            this.mainImages2.TransparentColor = System.Drawing.Color.Transparent;
            this.mainImages2.Images.SetKeyName(0, "Contacts.ico");
            this.mainImages2.Images.SetKeyName(1, "DeletedItems.ico");
            this.mainImages2.Images.SetKeyName(2, "DuplicateEmails.ico");
            this.mainImages2.Images.SetKeyName(3, "Email.ico");
            this.mainImages2.Images.SetKeyName(4, "Notes.ico");
            this.mainImages2.Images.SetKeyName(5, "search.jpg");
            this.mainImages2.Images.SetKeyName(6, "SentItems.ico");
            this.mainImages2.Images.SetKeyName(7, "Tasks.ico");
            this.mainImages2.Images.SetKeyName(8, "Attachment.ico");
            this.mainImages2.Images.SetKeyName(9, "Calendar.ico");
            this.mainImages2.Images.SetKeyName(10, "Contacts.ico");
            this.mainImages2.Images.SetKeyName(11, "DeletedItems.ico");
            this.mainImages2.Images.SetKeyName(12, "favicon.ico");
            this.mainImages2.Images.SetKeyName(13, "Folders.ico");
            this.mainImages2.Images.SetKeyName(14, "Groups.ico");
            this.mainImages2.Images.SetKeyName(15, "icon2.ico");
            this.mainImages2.Images.SetKeyName(16, "JunkEmail.ico");
            this.mainImages2.Images.SetKeyName(17, "Outbox.ico");
            this.mainImages2.Images.SetKeyName(18, "Outlook.ico");
            this.mainImages2.Images.SetKeyName(19, "PersonalFolders.ico");
            this.mainImages2.Images.SetKeyName(20, "SearchFolders.ico");
            this.mainImages2.Images.SetKeyName(21, "SentItems.ico");
            this.mainImages2.Images.SetKeyName(22, "Tasks.ico");
            this.mainImages2.Images.SetKeyName(23, "vCard.ico");
            this.mainImages2.Images.SetKeyName(24, "Inbox.ico");
            this.mainImages2.Images.SetKeyName(25, "Journals.ico");
            // 
            // panelForUsrControl
            // 
            this.panelForUsrControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelForUsrControl.Location = new System.Drawing.Point(0, 150);
            this.panelForUsrControl.Margin = new System.Windows.Forms.Padding(0);
            this.panelForUsrControl.Name = "panelForUsrControl";
            this.panelForUsrControl.Size = new System.Drawing.Size(1052, 400);
            this.panelForUsrControl.TabIndex = 7;
            // 
            // Menu_OpenPST
            // 
            this.Menu_OpenPST.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Menu_OpenPST.Image = ((System.Drawing.Image)(resources.GetObject("Menu_OpenPST.Image")));
            this.Menu_OpenPST.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Menu_OpenPST.Margin = new System.Windows.Forms.Padding(0, 2, 0, 5);
            this.Menu_OpenPST.Name = "Menu_OpenPST";
            this.Menu_OpenPST.Size = new System.Drawing.Size(41, 33);
            this.Menu_OpenPST.Text = "Open";
            this.Menu_OpenPST.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Menu_OpenPST.MouseLeave += new System.EventHandler(this.Menu_OpenPST_MouseLeave);
            this.Menu_OpenPST.MouseEnter += new System.EventHandler(this.Menu_OpenPST_MouseEnter);
            this.Menu_OpenPST.Click += new System.EventHandler(this.Menu_OpenPST_Click);
            // 
            // Menu_ExportPST
            // 
            this.Menu_ExportPST.Enabled = false;
            this.Menu_ExportPST.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Menu_ExportPST.Image = ((System.Drawing.Image)(resources.GetObject("Menu_ExportPST.Image")));
            this.Menu_ExportPST.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Menu_ExportPST.Name = "Menu_ExportPST";
            this.Menu_ExportPST.Size = new System.Drawing.Size(84, 37);
            this.Menu_ExportPST.Text = "Save As NSF";
            this.Menu_ExportPST.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Menu_ExportPST.MouseLeave += new System.EventHandler(this.Menu_ExportPST_MouseLeave);
            this.Menu_ExportPST.MouseEnter += new System.EventHandler(this.Menu_ExportPST_MouseEnter);
            this.Menu_ExportPST.Click += new System.EventHandler(this.Menu_ExportPST_Click);
            // 
            // Menu_OpenScan
            // 
            this.Menu_OpenScan.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Menu_OpenScan.Image = ((System.Drawing.Image)(resources.GetObject("Menu_OpenScan.Image")));
            this.Menu_OpenScan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Menu_OpenScan.Name = "Menu_OpenScan";
            this.Menu_OpenScan.Size = new System.Drawing.Size(73, 37);
            this.Menu_OpenScan.Text = "Open Scan";
            this.Menu_OpenScan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Menu_OpenScan.Visible = false;
            this.Menu_OpenScan.Click += new System.EventHandler(this.Menu_OpenScan_Click);
            // 
            // Menu_ExportAsEML
            // 
            this.Menu_ExportAsEML.Enabled = false;
            this.Menu_ExportAsEML.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Menu_ExportAsEML.Image = ((System.Drawing.Image)(resources.GetObject("Menu_ExportAsEML.Image")));
            this.Menu_ExportAsEML.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Menu_ExportAsEML.Name = "Menu_ExportAsEML";
            this.Menu_ExportAsEML.Size = new System.Drawing.Size(84, 37);
            this.Menu_ExportAsEML.Text = "Save As EML";
            this.Menu_ExportAsEML.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Menu_ExportAsEML.Visible = false;
            this.Menu_ExportAsEML.MouseLeave += new System.EventHandler(this.Menu_ExportAsEML_MouseLeave);
            this.Menu_ExportAsEML.MouseEnter += new System.EventHandler(this.Menu_ExportAsEML_MouseEnter);
            this.Menu_ExportAsEML.Click += new System.EventHandler(this.Menu_ExportAsEML_Click);
            // 
            // Menu_ExportAsMSG
            // 
            this.Menu_ExportAsMSG.Enabled = false;
            this.Menu_ExportAsMSG.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Menu_ExportAsMSG.Image = ((System.Drawing.Image)(resources.GetObject("Menu_ExportAsMSG.Image")));
            this.Menu_ExportAsMSG.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Menu_ExportAsMSG.Name = "Menu_ExportAsMSG";
            this.Menu_ExportAsMSG.Size = new System.Drawing.Size(88, 37);
            this.Menu_ExportAsMSG.Text = "Save As MSG";
            this.Menu_ExportAsMSG.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Menu_ExportAsMSG.Visible = false;
            this.Menu_ExportAsMSG.MouseLeave += new System.EventHandler(this.Menu_ExportAsMSG_MouseLeave);
            this.Menu_ExportAsMSG.MouseEnter += new System.EventHandler(this.Menu_ExportAsMSG_MouseEnter);
            this.Menu_ExportAsMSG.Click += new System.EventHandler(this.Menu_ExportAsMSG_Click);
            // 
            // Menu_Close
            // 
            this.Menu_Close.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Close.Image")));
            this.Menu_Close.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Menu_Close.Name = "Menu_Close";
            this.Menu_Close.Size = new System.Drawing.Size(43, 37);
            this.Menu_Close.Text = "Close";
            this.Menu_Close.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Menu_Close.MouseLeave += new System.EventHandler(this.Menu_Close_MouseLeave);
            this.Menu_Close.MouseEnter += new System.EventHandler(this.Menu_Close_MouseEnter);
            this.Menu_Close.Click += new System.EventHandler(this.Menu_Close_Click);
            // 
            // Menu_SaveScan
            // 
            this.Menu_SaveScan.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Menu_SaveScan.Image = ((System.Drawing.Image)(resources.GetObject("Menu_SaveScan.Image")));
            this.Menu_SaveScan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Menu_SaveScan.Name = "Menu_SaveScan";
            this.Menu_SaveScan.Size = new System.Drawing.Size(72, 37);
            this.Menu_SaveScan.Text = "Save Scan";
            this.Menu_SaveScan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Menu_SaveScan.Visible = false;
            this.Menu_SaveScan.Click += new System.EventHandler(this.Menu_SaveScan_Click);
            // 
            // buyOnline
            // 
            this.buyOnline.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buyOnline.Image = global::EmailRecovery.Properties.Resources.buy;
            this.buyOnline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buyOnline.Name = "buyOnline";
            this.buyOnline.Size = new System.Drawing.Size(33, 37);
            this.buyOnline.Text = "Buy";
            this.buyOnline.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buyOnline.MouseLeave += new System.EventHandler(this.buyOnline_MouseLeave);
            this.buyOnline.MouseEnter += new System.EventHandler(this.buyOnline_MouseEnter);
            this.buyOnline.Click += new System.EventHandler(this.buyOnline_Click);
            // 
            // Menu_Help
            // 
            this.Menu_Help.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Menu_Help.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Help.Image")));
            this.Menu_Help.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Menu_Help.Name = "Menu_Help";
            this.Menu_Help.Size = new System.Drawing.Size(36, 37);
            this.Menu_Help.Text = "Help";
            this.Menu_Help.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Menu_Help.MouseLeave += new System.EventHandler(this.Menu_Help_MouseLeave);
            this.Menu_Help.MouseEnter += new System.EventHandler(this.Menu_Help_MouseEnter);
            this.Menu_Help.Click += new System.EventHandler(this.Menu_Help_Click);
            // 
            // Menu_ContactSupport
            // 
            this.Menu_ContactSupport.Image = ((System.Drawing.Image)(resources.GetObject("Menu_ContactSupport.Image")));
            this.Menu_ContactSupport.ImageTransparentColor = System.Drawing.Color.White;
            this.Menu_ContactSupport.Name = "Menu_ContactSupport";
            this.Menu_ContactSupport.Size = new System.Drawing.Size(96, 37);
            this.Menu_ContactSupport.Text = "Online Support";
            this.Menu_ContactSupport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Menu_ContactSupport.Visible = false;
            this.Menu_ContactSupport.MouseLeave += new System.EventHandler(this.Menu_ContactSupport_MouseLeave);
            this.Menu_ContactSupport.MouseEnter += new System.EventHandler(this.Menu_ContactSupport_MouseEnter);
            this.Menu_ContactSupport.Click += new System.EventHandler(this.Menu_ContactSupport_Click);
            // 
            // Menu_Exit
            // 
            this.Menu_Exit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Menu_Exit.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Exit.Image")));
            this.Menu_Exit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Menu_Exit.Name = "Menu_Exit";
            this.Menu_Exit.Size = new System.Drawing.Size(32, 37);
            this.Menu_Exit.Text = "Exit";
            this.Menu_Exit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Menu_Exit.MouseLeave += new System.EventHandler(this.Menu_Exit_MouseLeave);
            this.Menu_Exit.MouseEnter += new System.EventHandler(this.Menu_Exit_MouseEnter);
            this.Menu_Exit.Click += new System.EventHandler(this.Menu_Exit_Click);
            // 
            // imagePanel
            // 
            this.imagePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("imagePanel.BackgroundImage")));
            this.imagePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imagePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.imagePanel.Location = new System.Drawing.Point(0, 24);
            this.imagePanel.Margin = new System.Windows.Forms.Padding(0);
            this.imagePanel.Name = "imagePanel";
            this.imagePanel.Size = new System.Drawing.Size(1052, 86);
            this.imagePanel.TabIndex = 2;
            this.imagePanel.MouseLeave += new System.EventHandler(this.imagePanel_MouseLeave);
            this.imagePanel.MouseEnter += new System.EventHandler(this.imagePanel_MouseEnter);
            // 
            // openPSTToolStripMenuItem
            // 
            this.openPSTToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openPSTToolStripMenuItem.Image")));
            this.openPSTToolStripMenuItem.Name = "openPSTToolStripMenuItem";
            this.openPSTToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.openPSTToolStripMenuItem.Text = "&Open";
            this.openPSTToolStripMenuItem.MouseLeave += new System.EventHandler(this.openPSTToolStripMenuItem_MouseLeave);
            this.openPSTToolStripMenuItem.MouseEnter += new System.EventHandler(this.openPSTToolStripMenuItem_MouseEnter);
            this.openPSTToolStripMenuItem.Click += new System.EventHandler(this.openPSTToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("closeToolStripMenuItem.Image")));
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.closeToolStripMenuItem.Text = "&Close";
            this.closeToolStripMenuItem.MouseLeave += new System.EventHandler(this.closeToolStripMenuItem_MouseLeave);
            this.closeToolStripMenuItem.MouseEnter += new System.EventHandler(this.closeToolStripMenuItem_MouseEnter);
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // MenuItemSaveAs
            // 
            this.MenuItemSaveAs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_SaveAsPST,
            this.saveAsEMLToolStripMenuItem,
            this.saveAsMSGToolStripMenuItem});
            this.MenuItemSaveAs.Enabled = false;
            this.MenuItemSaveAs.Image = global::EmailRecovery.Properties.Resources.save;
            this.MenuItemSaveAs.Name = "MenuItemSaveAs";
            this.MenuItemSaveAs.Size = new System.Drawing.Size(168, 22);
            this.MenuItemSaveAs.Text = "Save As";
            this.MenuItemSaveAs.MouseLeave += new System.EventHandler(this.MenuItemSaveAs_MouseLeave);
            this.MenuItemSaveAs.MouseEnter += new System.EventHandler(this.MenuItemSaveAs_MouseEnter);
            // 
            // MenuItem_SaveAsPST
            // 
            this.MenuItem_SaveAsPST.Enabled = false;
            this.MenuItem_SaveAsPST.Image = global::EmailRecovery.Properties.Resources.outlook_logo;
            this.MenuItem_SaveAsPST.Name = "MenuItem_SaveAsPST";
            this.MenuItem_SaveAsPST.Size = new System.Drawing.Size(208, 22);
            this.MenuItem_SaveAsPST.Text = "Microsoft Outlook (.pst)";
            this.MenuItem_SaveAsPST.MouseLeave += new System.EventHandler(this.MenuItem_SaveAsPST_MouseLeave);
            this.MenuItem_SaveAsPST.MouseEnter += new System.EventHandler(this.MenuItem_SaveAsPST_MouseEnter);
            this.MenuItem_SaveAsPST.Click += new System.EventHandler(this.MenuItem_SaveAsPST_Click);
            // 
            // saveAsEMLToolStripMenuItem
            // 
            this.saveAsEMLToolStripMenuItem.Enabled = false;
            this.saveAsEMLToolStripMenuItem.Image = global::EmailRecovery.Properties.Resources.mail_32x32;
            this.saveAsEMLToolStripMenuItem.Name = "saveAsEMLToolStripMenuItem";
            this.saveAsEMLToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.saveAsEMLToolStripMenuItem.Text = "EML";
            this.saveAsEMLToolStripMenuItem.MouseLeave += new System.EventHandler(this.recoverAsEMLToolStripMenuItem_MouseLeave_1);
            this.saveAsEMLToolStripMenuItem.MouseEnter += new System.EventHandler(this.recoverAsEMLToolStripMenuItem_MouseEnter_1);
            this.saveAsEMLToolStripMenuItem.Click += new System.EventHandler(this.saveAsEMLToolStripMenuItem_Click);
            // 
            // saveAsMSGToolStripMenuItem
            // 
            this.saveAsMSGToolStripMenuItem.Enabled = false;
            this.saveAsMSGToolStripMenuItem.Image = global::EmailRecovery.Properties.Resources.Email;
            this.saveAsMSGToolStripMenuItem.Name = "saveAsMSGToolStripMenuItem";
            this.saveAsMSGToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.saveAsMSGToolStripMenuItem.Text = "MSG";
            this.saveAsMSGToolStripMenuItem.MouseLeave += new System.EventHandler(this.recoverAsMSGToolStripMenuItem_MouseLeave_1);
            this.saveAsMSGToolStripMenuItem.MouseEnter += new System.EventHandler(this.recoverAsMSGToolStripMenuItem_MouseEnter_1);
            this.saveAsMSGToolStripMenuItem.Click += new System.EventHandler(this.saveAsMSGToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem1
            // 
            this.exportToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("exportToolStripMenuItem1.Image")));
            this.exportToolStripMenuItem1.Name = "exportToolStripMenuItem1";
            this.exportToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
            this.exportToolStripMenuItem1.Text = "&Recover as PST";
            this.exportToolStripMenuItem1.Visible = false;
            this.exportToolStripMenuItem1.MouseLeave += new System.EventHandler(this.exportToolStripMenuItem_MouseLeave);
            this.exportToolStripMenuItem1.MouseEnter += new System.EventHandler(this.exportToolStripMenuItem_MouseEnter);
            // 
            // recoverAsEMLToolStripMenuItem1
            // 
            this.recoverAsEMLToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("recoverAsEMLToolStripMenuItem1.Image")));
            this.recoverAsEMLToolStripMenuItem1.Name = "recoverAsEMLToolStripMenuItem1";
            this.recoverAsEMLToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
            this.recoverAsEMLToolStripMenuItem1.Text = "Recover as EML";
            this.recoverAsEMLToolStripMenuItem1.Visible = false;
            this.recoverAsEMLToolStripMenuItem1.MouseLeave += new System.EventHandler(this.recoverAsEMLToolStripMenuItem_MouseLeave);
            this.recoverAsEMLToolStripMenuItem1.MouseEnter += new System.EventHandler(this.recoverAsEMLToolStripMenuItem_MouseEnter);
            // 
            // recoverAsMSGToolStripMenuItem1
            // 
            this.recoverAsMSGToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("recoverAsMSGToolStripMenuItem1.Image")));
            this.recoverAsMSGToolStripMenuItem1.Name = "recoverAsMSGToolStripMenuItem1";
            this.recoverAsMSGToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
            this.recoverAsMSGToolStripMenuItem1.Text = "Recover as MSG";
            this.recoverAsMSGToolStripMenuItem1.Visible = false;
            this.recoverAsMSGToolStripMenuItem1.MouseLeave += new System.EventHandler(this.recoverAsMSGToolStripMenuItem_MouseLeave);
            this.recoverAsMSGToolStripMenuItem1.MouseEnter += new System.EventHandler(this.recoverAsMSGToolStripMenuItem_MouseEnter);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exitToolStripMenuItem.Image")));
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.MouseLeave += new System.EventHandler(this.exitToolStripMenuItem_MouseLeave);
            this.exitToolStripMenuItem.MouseEnter += new System.EventHandler(this.exitToolStripMenuItem_MouseEnter);
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // aboutUsToolStripMenuItem
            // 
            this.aboutUsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aboutUsToolStripMenuItem.Image")));
            this.aboutUsToolStripMenuItem.Name = "aboutUsToolStripMenuItem";
            this.aboutUsToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.aboutUsToolStripMenuItem.Text = "About &Us";
            this.aboutUsToolStripMenuItem.MouseLeave += new System.EventHandler(this.aboutUsToolStripMenuItem_MouseLeave);
            this.aboutUsToolStripMenuItem.MouseEnter += new System.EventHandler(this.aboutUsToolStripMenuItem_MouseEnter);
            this.aboutUsToolStripMenuItem.Click += new System.EventHandler(this.aboutUsToolStripMenuItem_Click);
            // 
            // helpContentsToolStripMenuItem
            // 
            this.helpContentsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpContentsToolStripMenuItem.Image")));
            this.helpContentsToolStripMenuItem.Name = "helpContentsToolStripMenuItem";
            this.helpContentsToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.helpContentsToolStripMenuItem.Text = "&Help Contents";
            this.helpContentsToolStripMenuItem.MouseLeave += new System.EventHandler(this.helpContentsToolStripMenuItem_MouseLeave);
            this.helpContentsToolStripMenuItem.MouseEnter += new System.EventHandler(this.helpContentsToolStripMenuItem_MouseEnter);
            this.helpContentsToolStripMenuItem.Click += new System.EventHandler(this.helpContentsToolStripMenuItem_Click);
            // 
            // buyOnlineToolStripMenuItem
            // 
            this.buyOnlineToolStripMenuItem.Image = global::EmailRecovery.Properties.Resources.buy;
            this.buyOnlineToolStripMenuItem.Name = "buyOnlineToolStripMenuItem";
            this.buyOnlineToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.buyOnlineToolStripMenuItem.Text = "Buy Online";
            this.buyOnlineToolStripMenuItem.MouseLeave += new System.EventHandler(this.buyOnlineToolStripMenuItem_MouseLeave);
            this.buyOnlineToolStripMenuItem.MouseEnter += new System.EventHandler(this.buyOnlineToolStripMenuItem_MouseEnter);
            this.buyOnlineToolStripMenuItem.Click += new System.EventHandler(this.buyOnlineToolStripMenuItem_Click);
            // 
            // visitWebsiteToolStripMenuItem
            // 
            this.visitWebsiteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("visitWebsiteToolStripMenuItem.Image")));
            this.visitWebsiteToolStripMenuItem.Name = "visitWebsiteToolStripMenuItem";
            this.visitWebsiteToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.visitWebsiteToolStripMenuItem.Text = "&Visit Website";
            this.visitWebsiteToolStripMenuItem.MouseLeave += new System.EventHandler(this.visitWebsiteToolStripMenuItem_MouseLeave);
            this.visitWebsiteToolStripMenuItem.MouseEnter += new System.EventHandler(this.visitWebsiteToolStripMenuItem_MouseEnter);
            this.visitWebsiteToolStripMenuItem.Click += new System.EventHandler(this.visitWebsiteToolStripMenuItem_Click);
            // 
            // activateToolStripMenuItem
            // 
            this.activateToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("activateToolStripMenuItem.Image")));
            this.activateToolStripMenuItem.Name = "activateToolStripMenuItem";
            this.activateToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.activateToolStripMenuItem.Text = "&Activate";
            this.activateToolStripMenuItem.Visible = false;
            this.activateToolStripMenuItem.MouseLeave += new System.EventHandler(this.activateToolStripMenuItem_MouseLeave);
            this.activateToolStripMenuItem.MouseEnter += new System.EventHandler(this.activateToolStripMenuItem_MouseEnter);
            this.activateToolStripMenuItem.Click += new System.EventHandler(this.activateToolStripMenuItem_Click);
            // 
            // contactToolStripMenuItem
            // 
            this.contactToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("contactToolStripMenuItem.Image")));
            this.contactToolStripMenuItem.Name = "contactToolStripMenuItem";
            this.contactToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.contactToolStripMenuItem.Text = "&Online Support";
            this.contactToolStripMenuItem.MouseLeave += new System.EventHandler(this.contactToolStripMenuItem_MouseLeave);
            this.contactToolStripMenuItem.MouseEnter += new System.EventHandler(this.contactToolStripMenuItem_MouseEnter);
            this.contactToolStripMenuItem.Click += new System.EventHandler(this.contactSupportToolStripMenuItem_Click);
            // 
            // checkPrerequisiteToolStripMenuItem
            // 
            this.checkPrerequisiteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("checkPrerequisiteToolStripMenuItem.Image")));
            this.checkPrerequisiteToolStripMenuItem.Name = "checkPrerequisiteToolStripMenuItem";
            this.checkPrerequisiteToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.checkPrerequisiteToolStripMenuItem.Text = "&Check Pre-Requisite";
            this.checkPrerequisiteToolStripMenuItem.Visible = false;
            this.checkPrerequisiteToolStripMenuItem.MouseLeave += new System.EventHandler(this.checkPrerequisiteToolStripMenuItem_MouseLeave);
            this.checkPrerequisiteToolStripMenuItem.MouseEnter += new System.EventHandler(this.checkPrerequisiteToolStripMenuItem_MouseEnter);
            this.checkPrerequisiteToolStripMenuItem.Click += new System.EventHandler(this.checkPrerequisiteToolStripMenuItem_Click);
            // 
            // registerPreRequisiteToolStripMenuItem
            // 
            this.registerPreRequisiteToolStripMenuItem.Image = global::EmailRecovery.Properties.Resources.Settings;
            this.registerPreRequisiteToolStripMenuItem.Name = "registerPreRequisiteToolStripMenuItem";
            this.registerPreRequisiteToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.registerPreRequisiteToolStripMenuItem.Text = "Register Pre Requisite";
            this.registerPreRequisiteToolStripMenuItem.Click += new System.EventHandler(this.registerPreRequisiteToolStripMenuItem_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1052, 572);
            this.Controls.Add(this.panelForUsrControl);
            this.Controls.Add(this.mainToolBar);
            this.Controls.Add(this.imagePanel);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.mainMenu);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.mainToolBar.ResumeLayout(false);
            this.mainToolBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
