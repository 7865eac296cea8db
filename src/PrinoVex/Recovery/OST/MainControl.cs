/*
 * A user control that scans one mail store file and exports its checked folders, each job on a
 * BackgroundWorker. The scan puts a new reader into the shared static FrmMain.pstReaderGenericObj
 * and, when done, fills a checkbox tree from it. Selecting a node lists up to 500 of that folder's
 * items in the grid. RecoverAs walks the checked nodes and hands each item either to the NSF
 * migration code or to Redemption for EML or MSG files. Progress and results reach the window only
 * through the Status event, and cancellation comes in through the owner's CancelExport event.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using log4net;
using PrinoVex.Recovery.Email;
using PrinoVex.UIFramework;
using Redemption;

namespace PrinoVex.Recovery.OST
{
    /// <summary>
    /// The converter's view of an open file: it scans the file, shows its folders and their
    /// items, and saves the checked folders as NSF, EML or MSG.
    /// </summary>
    public class MainControl : UserControl
    {
        public delegate void StatusHandler(object sender, StatusEventArgs se);

        /// <summary>Progress of the scan or export, raised on the window's thread.</summary>
        public event StatusHandler Status;

        /// <summary>
        /// Static logger used for export failures and for files that fail to save.
        /// </summary>
        public static ILog m_objLogFile = LogManager.GetLogger("EmailRecoveryUI");

        internal TreeView folderTree;
        private readonly DataGridView contentGrid;
        private readonly string m_StrFilePath;
        private readonly FrmMain m_objOwner;
        /// <summary>
        /// The worker of the latest scan or export. Each Init or RecoverAs replaces it, and
        /// cancelExport and forEachItem act on whichever one is current.
        /// </summary>
        private BackgroundWorker m_objWorker;
        /// <summary>
        /// Items in the checked folders, counted once per export, and items handled so far;
        /// together they give the progress percentage.
        /// </summary>
        private int m_iTotalItems;
        private int m_iExportedItems;

        public MainControl(string path, FrmMain owner)
        {
            m_StrFilePath = path;
            m_objOwner = owner;
            // The image list and, below, the cell painting come from the owner window.
            folderTree = new TreeView { Dock = DockStyle.Left, Width = 220, CheckBoxes = true, ImageList = owner.mainImages, ShowNodeToolTips = true };
            folderTree.AfterCheck += folderTree_AfterCheck;
            folderTree.AfterSelect += folderTree_AfterSelect;
            contentGrid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = System.Drawing.Color.White
            };
            contentGrid.CellPainting += owner.contentGrid_CellPainting;
            // WinForms docks from the last control added back to the first. So the tree takes the
            // left edge, the splitter sits against it, and the Fill grid, added first, takes what
            // is left. Reordering these three adds changes the layout.
            Controls.Add(contentGrid);
            Controls.Add(new Splitter { Dock = DockStyle.Left });
            Controls.Add(folderTree);
            owner.CancelExport += new FrmMain.CancelExportEventHandler(cancelExport);
        }

        /// <summary>
        /// Looks only at descendants, not at node itself: true as soon as any node below is
        /// checked.
        /// </summary>
        public static bool checkAnySelectedNode(TreeNode node)
        {
            foreach (TreeNode child in node.Nodes)
            {
                if (child.Checked || checkAnySelectedNode(child))
                {
                    return true;
                }
            }
            return false;
        }

        private void raiseStatus(string text, int percent)
        {
            // Worker reports reach this method through ProgressChanged and RunWorkerCompleted,
            // which BackgroundWorker raises on the thread that started it. Init and RecoverAs also
            // call it directly.
            if (Status != null)
            {
                Status(this, new StatusEventArgs(text, percent));
            }
        }

        private BackgroundWorker newWorker(DoWorkEventHandler work, RunWorkerCompletedEventHandler completed, string progressText)
        {
            BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            worker.DoWork += work;
            // Worker progress is clamped to 1..99, so 0 and 100 come only from the start and
            // completion messages; a report of 100 shows as 99.
            worker.ProgressChanged += (s, e) => raiseStatus(progressText, Math.Max(1, Math.Min(99, e.ProgressPercentage)));
            worker.RunWorkerCompleted += completed;
            return worker;
        }

        /// <summary>
        /// Cancels through both flags the background code watches: the worker flag checked by the
        /// export loops, and the reader's Stop flag checked by Open during a scan.
        /// </summary>
        private void cancelExport(object sender, CancelExportEventArgs ce)
        {
            if (m_objWorker != null && m_objWorker.IsBusy)
            {
                m_objWorker.CancelAsync();
                if (FrmMain.pstReaderGenericObj != null)
                {
                    FrmMain.pstReaderGenericObj.Stop = true;
                }
            }
        }

        #region Scan

        /// <summary>Scans the file in the background, then fills the folder tree.</summary>
        public void Init()
        {
            m_objWorker = newWorker(scan_DoWork, scan_RunWorkerCompleted, "Scanning OST file...");
            raiseStatus("Scanning OST file...", 1);
            m_objWorker.RunWorkerAsync();
        }

        private void scan_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            if (FrmMain.pstReaderGenericObj != null)
            {
                // The reader of any earlier scan is closed before CheckFileFormat replaces it, so
                // its native handles are released.
                FrmMain.pstReaderGenericObj.Close();
            }
            // The out argument writes straight into the shared static field, which is left null
            // when the check fails.
            if (!PSTReaderManager.CheckFileFormat(m_StrFilePath, out FrmMain.pstReaderGenericObj))
            {
                e.Result = "Failed to Recover : " + PSTReaderManager.m_RecoveryError;
                return;
            }
            // The reader's progress is passed on as the worker's percentage. The scan skips
            // unreadable folders (false) and counts items (true), and TotalRecoverableEmails
            // relies on that count.
            FrmMain.pstReaderGenericObj.ItemFound += (percentage, bytesRead) => worker.ReportProgress(percentage);
            if (!FrmMain.pstReaderGenericObj.Open(m_StrFilePath, false, true))
            {
                e.Result = FrmMain.pstReaderGenericObj.Stop ? "Scan aborted by user." : "Failed to Recover : " + FrmMain.pstReaderGenericObj.RecoveryError;
                // Stop is reset so the next scan or export with this reader is not stopped at
                // once.
                FrmMain.pstReaderGenericObj.Stop = false;
            }
        }

        private void scan_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A null Result means the scan itself succeeded. Only then is the tree filled, and a
            // tree with no folders still counts as failure. Success shows 100 and any failure 0.
            string failure = e.Error != null ? "Failed to Recover : " + e.Error.Message : (string)e.Result;
            if (failure == null && populateTree() == 0)
            {
                failure = "Fail to recover : File is highly corrupted Or File is not a valid OST file, Please contact online support for assistance.";
            }
            raiseStatus(failure ?? "Recovery completed successfully.", failure == null ? 100 : 0);
        }

        /// <summary>Fills the tree from the store's top folder as OST Recovery does; gives the folders shown.</summary>
        private int populateTree()
        {
            Folder holder, folder, top = null;
            // holder is the folder that holds the folder with id 8354, or the store root when
            // there is none. Its children are searched for the top folder by name or by the given
            // id and parent-id pairs, looking one level further down inside a mailbox root.
            // Without a match the holder itself becomes the top.
            FrmMain.pstReaderGenericObj.GetFolderObject(out holder, "8354");
            // The loop ends at the first index GetFolder refuses, or once a top folder is found.
            for (int i = 0; holder != null && top == null && holder.GetFolder(i, out folder); i++)
            {
                if (folder.Name == "Top of Personal Folders" || (folder.FolderID == 32802 && folder.ParentID == 290))
                {
                    top = folder;
                }
                else if (folder.Name == "Root - Mailbox" || (folder.FolderID == 8354 && folder.ParentID == 290))
                {
                    Folder sub;
                    for (int j = 0; top == null && folder.GetFolder(j, out sub); j++)
                    {
                        if (sub.Name == "IPM_SUBTREE" || (sub.FolderID == 8514 && sub.ParentID == 8354))
                        {
                            top = sub;
                        }
                    }
                }
            }
            top = top ?? holder;
            folderTree.Nodes.Clear();
            TreeNode rootNode = folderTree.Nodes.Add("Top of Personal Folders", top == null ? "Top of Personal Folders" : top.Name, "Outlook.ico", "Outlook.ico");
            rootNode.Tag = top;
            // The owner's addFolder is given the top folder and the root node, to fill in the
            // nodes below.
            m_objOwner.addFolder(top, rootNode);
            rootNode.Expand();
            folderTree.Sort();
            // Checking the root fires AfterCheck, which checks each child and so fires it again
            // for that child, so the whole tree starts checked.
            rootNode.Checked = true;
            // Counts only the root node's direct children; 0 makes scan_RunWorkerCompleted report
            // failure.
            return rootNode.Nodes.Count;
        }

        private void folderTree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Setting a child's Checked raises AfterCheck for that child too, so a check or
            // uncheck spreads through the whole subtree.
            foreach (TreeNode child in e.Node.Nodes)
            {
                child.Checked = e.Node.Checked;
            }
        }

        /// <summary>Lists the selected folder's items (the first 500).</summary>
        private void folderTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The grid is rebuilt from scratch on each selection; a node without a Folder tag
            // leaves it empty.
            contentGrid.Rows.Clear();
            contentGrid.Columns.Clear();
            Folder folder = e.Node.Tag as Folder;
            if (folder == null)
            {
                return;
            }
            contentGrid.Columns.Add("Msg", " ");
            contentGrid.Columns["Msg"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            contentGrid.Columns["Msg"].Width = 25;
            contentGrid.Columns.Add("From", "From");
            contentGrid.Columns.Add("Subject", "Subject");
            contentGrid.Columns.Add("RecievedTime", "Recieved Time");
            contentGrid.Columns.Add("Size", "Size");
            // Indexed by type % 7: 1 contact, 2 appointment, 3 list, 4 and 0 note, 5 sticky note,
            // 6 task. Type 13 is handled apart, since 13 % 7 = 6 would show it as a task.
            string[] classes = { "IPM.Note", "IPM.Contact", "IPM.Appointment", "IPM.DistList", "IPM.Note", "IPM.StickyNote", "IPM.Task" };
            // Lists at most the first 500 items; an item that GetItem cannot read leaves no row.
            for (int i = 0; i < folder.TotalRecoverableEmails && i < 500; i++)
            {
                object item;
                int type = 0;
                if (folder.GetItem(i, out item, ref type))
                {
                    OutlookItem outlookItem = (OutlookItem)item;
                    // Size is shown in KB, rounded down with a floor of 1: 500 bytes shows "1 Kb"
                    // and 5000 bytes "4 Kb".
                    contentGrid.Rows.Add(type == 13 ? "IPM.Journal" : classes[type % 7], outlookItem.SenderName, outlookItem.Subject,
                        outlookItem.ReceivedTime == DateTime.MinValue ? "" : outlookItem.ReceivedTime.ToString(), Math.Max(1, outlookItem.Size / 1024) + " Kb");
                }
            }
        }

        #endregion

        #region Export

        /// <summary>
        /// Saves the checked folders in the background: option 1 into the NSF file target, 2 EML
        /// and 3 MSG into the folder target.
        /// </summary>
        public void RecoverAs(int option, string target)
        {
            m_objWorker = newWorker(export_DoWork, export_RunWorkerCompleted, "Recovering OST file...");
            raiseStatus("Recovering OST file...", 1);
            // Option and target travel boxed in one array and are unpacked in export_DoWork.
            m_objWorker.RunWorkerAsync(new object[] { option, target });
        }

        private void export_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] args = (object[])e.Argument;
            int option = (int)args[0];
            string target = (string)args[1];
            // A scan must have filled the tree first; otherwise nothing is exported.
            if (FrmMain.pstReaderGenericObj == null || folderTree.Nodes.Count == 0)
            {
                e.Result = "Failed to export : Pls Scan OST prior to export.";
                return;
            }
            TreeNode rootNode = folderTree.Nodes[0];
            // The total is counted up front so forEachItem can report progress across all folders.
            m_iTotalItems = countSelectedItems(rootNode);
            m_iExportedItems = 0;
            if (option == 1)
            {
                // One FieldMapper and one NsfWriter serve the whole walk.
                exportNodeAsNSF(rootNode, target, new FieldMapper(), new PrinoVex.Migration.NsfWriter());
            }
            else
            {
                // For files, items are first built in the Inbox of a temporary PST with a random
                // name, then saved one by one. The files go into a new directory named after the
                // AppName setting and the current time to the second.
                RDOSession session = new RDOSessionClass();
                RDOPstStore store = session.LogonPstStore(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pst"), 1, Settings.GetSettingValue("AppName"), null, null);
                DirectoryInfo dir = Directory.CreateDirectory(Path.Combine(target, Settings.GetSettingValue("AppName") + "_" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss")));
                // Option 2 saves EML; any other option saves MSG.
                exportNodeAsFiles(rootNode, dir, store.GetDefaultFolder(rdoDefaultFolders.olFolderInbox), option == 2);
                session.Logoff();
            }
            // Cancellation is checked after the walk, so a stopped export reports that it was
            // aborted rather than completed.
            e.Result = m_objWorker.CancellationPending ? "Export aborted by user." : "Export completed successfully.";
        }

        private void export_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Exceptions from the export are logged and shown. The status is always sent with 100.
            if (e.Error != null)
            {
                m_objLogFile.Fatal(e.Error.Message);
                m_objLogFile.Fatal(e.Error.StackTrace);
            }
            raiseStatus(e.Error != null ? "Failed to export : " + e.Error.Message : (string)e.Result, 100);
        }

        private static int countSelectedItems(TreeNode node)
        {
            // Sums the item counts of checked nodes that carry a Folder; unchecked nodes still add
            // their checked descendants.
            int count = node.Checked && node.Tag != null ? ((Folder)node.Tag).TotalRecoverableEmails : 0;
            foreach (TreeNode child in node.Nodes)
            {
                count += countSelectedItems(child);
            }
            return count;
        }

        /// <summary>Walks the checked folders, giving each checked one's items to export.</summary>
        private void forEachItem(TreeNode node, Action<Folder, object, int, int> export)
        {
            Folder folder = node.Tag as Folder;
            // Stops between items once cancellation is requested. Items of unchecked nodes are
            // never read.
            for (int i = 0; folder != null && node.Checked && i < folder.TotalRecoverableEmails && !m_objWorker.CancellationPending; i++)
            {
                object item;
                int type = 0;
                if (folder.GetItem(i, out item, ref type))
                {
                    export(folder, item, type, i + 1);
                }
                // Progress counts every index, read or not, so it reaches 100 at the end: the 50th
                // of 200 items reports 25.
                m_objWorker.ReportProgress(++m_iExportedItems * 100 / Math.Max(1, m_iTotalItems));
            }
        }

        private void exportNodeAsNSF(TreeNode node, string target, FieldMapper mapper, PrinoVex.Migration.NsfWriter writer)
        {
            // The NSF code receives the node's tree path as its folder path, not the folder's
            // AbsolutePath.
            string path = node.FullPath;
            forEachItem(node, (folder, item, type, number) =>
            {
                // Type codes are those set by ReadMessage. A sticky note (5) has no case here and
                // is not written to NSF.
                switch (type)
                {
                    // A folder named Drafts, in any case, marks its emails as drafts.
                    case 4: mapper.migrateEmailItemToNSF((EmailItem)item, folder.Name.ToUpper() == "DRAFTS", target, path, writer); break;
                    case 1: mapper.migrateContactsToNSF((ContactItem)item, target, path, writer); break;
                    case 2: mapper.migrateCalToNSF((AppointmentItem)item, target, path, writer); break;
                    case 3: mapper.migrateDistListToNSF((DistListItem)item, target, path, writer); break;
                    case 6: mapper.migrateTaskToNSF((TaskItem)item, target, path, writer); break;
                    case 13: mapper.migrateJournalToNSF((JournalItem)item, target, path, writer); break;
                }
            });
            foreach (TreeNode child in node.Nodes)
            {
                // Unchecked children are still entered when something below them is checked, so
                // those descendants are reached.
                if (!m_objWorker.CancellationPending && (child.Checked || checkAnySelectedNode(child)))
                {
                    exportNodeAsNSF(child, target, mapper, writer);
                }
            }
        }

        /// <summary>Writes each item as a file as OST Recovery does; contacts and lists as vCards in EML.</summary>
        private void exportNodeAsFiles(TreeNode node, DirectoryInfo dir, RDOFolder inbox, bool eml)
        {
            PSTReaderManager reader = FrmMain.pstReaderGenericObj;
            forEachItem(node, (folder, item, type, number) =>
            {
                // Files are numbered by position within their folder, starting at 1. Names repeat
                // across folders, but each folder has its own directory.
                string name = Path.Combine(dir.FullName, "Recovered Item_" + number);
                string extension = eml ? ".eml" : ".msg";
                object saveAs = eml ? rdoSaveAsType.olRFC822 : rdoSaveAsType.olMSG;
                RDOMail mail;
                switch (type)
                {
                    case 1:
                        RDOContactItem contact = (RDOContactItem)inbox.Items.Add(rdoItemType.olContactItem);
                        reader.ContactItemToRDOCont((ContactItem)item, ref contact);
                        mail = contact;
                        break;
                    case 2:
                        RDOAppointmentItem appointment = (RDOAppointmentItem)inbox.Items.Add(rdoItemType.olAppointmentItem);
                        reader.AppointmentItemToRDOAppt((AppointmentItem)item, ref appointment);
                        mail = appointment;
                        break;
                    case 3:
                        RDODistListItem list = (RDODistListItem)inbox.Items.Add(rdoItemType.olDistributionListItem);
                        reader.DistListItemToRDODistLst((DistListItem)item, ref list);
                        mail = list;
                        break;
                    case 5:
                        RDONoteItem note = (RDONoteItem)inbox.Items.Add(rdoItemType.olNoteItem);
                        reader.NoteItemToRDONote((NoteItem)item, ref note);
                        mail = note;
                        break;
                    case 6:
                        RDOTaskItem task = (RDOTaskItem)inbox.Items.Add(rdoItemType.olTaskItem);
                        reader.TaskItemToRDOTask((TaskItem)item, ref task);
                        mail = task;
                        break;
                    case 13:
                        RDOJournalItem journal = (RDOJournalItem)inbox.Items.Add(rdoItemType.olJournalItem);
                        reader.JournalItemToRDOJrnl((JournalItem)item, ref journal);
                        mail = journal;
                        break;
                    default:
                        mail = (RDOMail)inbox.Items.Add(rdoItemType.olMailItem);
                        reader.EmailItemToRDOMail((EmailItem)item, ref mail, folder.Name.ToUpper() == "DRAFTS");
                        break;
                }
                // In EML mode, contacts and lists are saved as vCards with the .vcf extension
                // instead.
                if (eml && (type == 1 || type == 3))
                {
                    extension = ".vcf";
                    saveAs = rdoSaveAsType.olVCard;
                }
                // A failed save is logged and the walk goes on with the next item.
                try
                {
                    mail.SaveAs(name + extension, saveAs);
                }
                catch (Exception ex)
                {
                    m_objLogFile.Fatal(ex.Message);
                    m_objLogFile.Fatal(ex.StackTrace);
                }
            });
            foreach (TreeNode child in node.Nodes)
            {
                // Only children that carry a Folder get a directory.
                if (!m_objWorker.CancellationPending && (child.Checked || checkAnySelectedNode(child)) && child.Tag != null)
                {
                    string folderName = child.Text;
                    // Characters not allowed in file names become '_': "Q1: plans" gives "Q1_
                    // plans".
                    foreach (char c in Path.GetInvalidFileNameChars())
                    {
                        folderName = folderName.Replace(c, '_');
                    }
                    // Each child folder gets its own subdirectory under its parent's, so the
                    // directories mirror the tree.
                    exportNodeAsFiles(child, dir.CreateSubdirectory(folderName), inbox, eml);
                }
            }
        }

        #endregion
    }
}
