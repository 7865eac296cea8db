namespace EmailRecovery
{
    using System;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Windows.Forms;
    using System.Diagnostics;
    using System.Configuration;
    using log4net;
    using System.Runtime.InteropServices;
    using PrinoVex;
    using EmailRecovery.Properties;

    partial class FrmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode deletedItemNode = new System.Windows.Forms.TreeNode("Deleted Item");
            System.Windows.Forms.TreeNode draftNode = new System.Windows.Forms.TreeNode("Draft");
            System.Windows.Forms.TreeNode junkEmailNode = new System.Windows.Forms.TreeNode("Junk E-mail");
            System.Windows.Forms.TreeNode outboxNode = new System.Windows.Forms.TreeNode("Outbox");
            System.Windows.Forms.TreeNode sentItemNode = new System.Windows.Forms.TreeNode("Sent Item");
            System.Windows.Forms.TreeNode rootNode = new System.Windows.Forms.TreeNode("Top Of Personal Folders", new System.Windows.Forms.TreeNode[] {
            deletedItemNode,
            draftNode,
            junkEmailNode,
            outboxNode,
            sentItemNode});
            System.Windows.Forms.DataGridViewCellStyle alternatingRowStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openScanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveScanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.folderTree = new System.Windows.Forms.TreeView();
            this.mainImages = new System.Windows.Forms.ImageList(this.components);
            this.mainImages2 = new System.Windows.Forms.ImageList(this.components);
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.contentGrid = new System.Windows.Forms.DataGridView();
            this.scanThread = new System.ComponentModel.BackgroundWorker();
            this.exportThread = new System.ComponentModel.BackgroundWorker();
            this.exportThreadAsEML = new System.ComponentModel.BackgroundWorker();
            this.exportThreadAsMSG = new System.ComponentModel.BackgroundWorker();
            this.Menu_OpenPST = new System.Windows.Forms.ToolStripButton();
            this.Menu_OpenScan = new System.Windows.Forms.ToolStripButton();
            this.Menu_ExportPST = new System.Windows.Forms.ToolStripButton();
            this.Menu_ExportAsEML = new System.Windows.Forms.ToolStripButton();
            this.Menu_ExportAsMSG = new System.Windows.Forms.ToolStripButton();
            this.Menu_Close = new System.Windows.Forms.ToolStripButton();
            this.Menu_SaveScan = new System.Windows.Forms.ToolStripButton();
            this.Menu_Help = new System.Windows.Forms.ToolStripButton();
            this.Menu_ContactSupport = new System.Windows.Forms.ToolStripButton();
            this.Menu_Exit = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.imagePanel = new System.Windows.Forms.Panel();
            this.openPSTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recoverAsEMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recoverAsMSGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutUsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpContentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visitWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contactToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkPrerequisiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenu.SuspendLayout();
            this.statusBar.SuspendLayout();
            this.mainToolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contentGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.BackColor = System.Drawing.SystemColors.Control;
            this.mainMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mainMenu.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionToolStripMenuItem,
            this.helpToolStripMenuItem});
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
            this.openScanToolStripMenuItem,
            this.saveScanToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.recoverAsEMLToolStripMenuItem,
            this.recoverAsMSGToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.fileToolStripMenuItem.Text = "&File";
            this.fileToolStripMenuItem.MouseLeave += new System.EventHandler(this.fileToolStripMenuItem_MouseLeave);
            this.fileToolStripMenuItem.MouseEnter += new System.EventHandler(this.fileToolStripMenuItem_MouseEnter);
            // 
            // openScanToolStripMenuItem
            // 
            this.openScanToolStripMenuItem.Name = "openScanToolStripMenuItem";
            this.openScanToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.openScanToolStripMenuItem.Text = "&Open Scan";
            this.openScanToolStripMenuItem.Visible = false;
            this.openScanToolStripMenuItem.MouseLeave += new System.EventHandler(this.openScanToolStripMenuItem_MouseLeave);
            this.openScanToolStripMenuItem.MouseEnter += new System.EventHandler(this.openScanToolStripMenuItem_MouseEnter);
            this.openScanToolStripMenuItem.Click += new System.EventHandler(this.openScanToolStripMenuItem_Click);
            // 
            // saveScanToolStripMenuItem
            // 
            this.saveScanToolStripMenuItem.Name = "saveScanToolStripMenuItem";
            this.saveScanToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.saveScanToolStripMenuItem.Text = "&Save Scan";
            this.saveScanToolStripMenuItem.Visible = false;
            this.saveScanToolStripMenuItem.MouseLeave += new System.EventHandler(this.saveScanToolStripMenuItem_MouseLeave);
            this.saveScanToolStripMenuItem.MouseEnter += new System.EventHandler(this.saveScanToolStripMenuItem_MouseEnter);
            this.saveScanToolStripMenuItem.Click += new System.EventHandler(this.saveScanToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(171, 6);
            // 
            // optionToolStripMenuItem
            // 
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            this.optionToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.optionToolStripMenuItem.Text = "&Options";
            this.optionToolStripMenuItem.Visible = false;
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutUsToolStripMenuItem,
            this.helpContentsToolStripMenuItem,
            this.activateToolStripMenuItem,
            this.visitWebsiteToolStripMenuItem,
            this.contactToolStripMenuItem,
            this.checkPrerequisiteToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            this.helpToolStripMenuItem.MouseLeave += new System.EventHandler(this.helpToolStripMenuItem_MouseLeave);
            this.helpToolStripMenuItem.MouseEnter += new System.EventHandler(this.helpToolStripMenuItem_MouseEnter);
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
            this.mainToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_OpenPST,
            this.toolStripSeparator2,
            this.Menu_OpenScan,
            this.toolStripSeparator5,
            this.Menu_ExportPST,
            this.toolStripSeparator10,
            this.Menu_ExportAsEML,
            this.toolStripSeparator9,
            this.Menu_ExportAsMSG,
            this.toolStripSeparator7,
            this.Menu_Close,
            this.toolStripSeparator6,
            this.Menu_SaveScan,
            this.toolStripSeparator4,
            this.Menu_Help,
            this.toolStripSeparator8,
            this.Menu_ContactSupport,
            this.toolStripSeparator3,
            this.Menu_Exit,
            this.toolStripButton1});
            this.mainToolBar.Location = new System.Drawing.Point(0, 110);
            this.mainToolBar.Name = "mainToolBar";
            this.mainToolBar.Size = new System.Drawing.Size(1052, 41);
            this.mainToolBar.TabIndex = 3;
            this.mainToolBar.Text = "toolStrip1";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 41);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 41);
            this.toolStripSeparator5.Visible = false;
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 41);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 41);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 41);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 41);
            this.toolStripSeparator6.Visible = false;
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 41);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 41);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 41);
            // 
            // folderTree
            // 
            this.folderTree.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.folderTree.CheckBoxes = true;
            this.folderTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.folderTree.ImageIndex = 0;
            this.folderTree.ImageList = this.mainImages;
            this.folderTree.ItemHeight = 19;
            this.folderTree.Location = new System.Drawing.Point(0, 151);
            this.folderTree.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.folderTree.Name = "folderTree";
            deletedItemNode.ImageKey = "DeletedItems.ico";
            deletedItemNode.Name = "Deleted Item";
            deletedItemNode.SelectedImageKey = "DeletedItems.ico";
            deletedItemNode.Text = "Deleted Item";
            draftNode.ImageKey = "drafts.gif";
            draftNode.Name = "Draft";
            draftNode.SelectedImageKey = "drafts.gif";
            draftNode.Text = "Draft";
            junkEmailNode.ImageKey = "JunkEmail.ico";
            junkEmailNode.Name = "Junk E-mail";
            junkEmailNode.SelectedImageKey = "JunkEmail.ico";
            junkEmailNode.Text = "Junk E-mail";
            outboxNode.ImageKey = "Outbox.ico";
            outboxNode.Name = "Outbox";
            outboxNode.SelectedImageKey = "Outbox.ico";
            outboxNode.Text = "Outbox";
            sentItemNode.ImageKey = "SentItems.ico";
            sentItemNode.Name = "Sent Item";
            sentItemNode.SelectedImageKey = "SentItems.ico";
            sentItemNode.Text = "Sent Item";
            rootNode.ImageKey = "Outlook.ico";
            rootNode.Name = "Top Of Personal Folders";
            rootNode.SelectedImageKey = "Outlook.ico";
            rootNode.Tag = "Top Of Personal Folders";
            rootNode.Text = "Top Of Personal Folders";
            this.folderTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            rootNode});
            this.folderTree.SelectedImageIndex = 9;
            this.folderTree.ShowNodeToolTips = true;
            this.folderTree.Size = new System.Drawing.Size(208, 399);
            this.folderTree.TabIndex = 4;
            this.folderTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.folderTree_AfterCheck);
            this.folderTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.folderTree_AfterSelect);
            this.folderTree.MouseEnter += new System.EventHandler(this.folderTree_MouseEnter);
            this.folderTree.MouseLeave += new System.EventHandler(this.folderTree_MouseLeave);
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
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(208, 151);
            this.splitter1.Margin = new System.Windows.Forms.Padding(0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 399);
            this.splitter1.TabIndex = 5;
            this.splitter1.TabStop = false;
            // 
            // contentGrid
            // 
            this.contentGrid.AllowUserToAddRows = false;
            this.contentGrid.AllowUserToDeleteRows = false;
            alternatingRowStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            alternatingRowStyle.BackColor = System.Drawing.SystemColors.Info;
            alternatingRowStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            alternatingRowStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            alternatingRowStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            alternatingRowStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.contentGrid.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.contentGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.contentGrid.BackgroundColor = System.Drawing.Color.White;
            this.contentGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.contentGrid.Location = new System.Drawing.Point(211, 151);
            this.contentGrid.Margin = new System.Windows.Forms.Padding(0);
            this.contentGrid.MultiSelect = false;
            this.contentGrid.Name = "contentGrid";
            this.contentGrid.ReadOnly = true;
            this.contentGrid.RowHeadersVisible = false;
            this.contentGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.contentGrid.ShowCellErrors = false;
            this.contentGrid.ShowRowErrors = false;
            this.contentGrid.Size = new System.Drawing.Size(841, 399);
            this.contentGrid.TabIndex = 6;
            this.contentGrid.TabStop = false;
            this.contentGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.contentGrid_CellPainting);
            this.contentGrid.MouseLeave += new System.EventHandler(this.contentGrid_MouseLeave);
            this.contentGrid.MouseEnter += new System.EventHandler(this.contentGrid_MouseEnter);
            // 
            // scanThread
            // 
            this.scanThread.WorkerReportsProgress = true;
            this.scanThread.WorkerSupportsCancellation = true;
            this.scanThread.DoWork += new System.ComponentModel.DoWorkEventHandler(this.scanThread_DoWork);
            this.scanThread.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.scanThread_RunWorkerCompleted);
            this.scanThread.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.scanThread_ProgressChanged);
            // 
            // exportThread
            // 
            this.exportThread.WorkerReportsProgress = true;
            this.exportThread.WorkerSupportsCancellation = true;
            this.exportThread.DoWork += new System.ComponentModel.DoWorkEventHandler(this.exportThread_DoWork);
            this.exportThread.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.exportThread_RunWorkerCompleted);
            this.exportThread.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.exportThread_ProgressChanged);
            // 
            // exportThreadAsEML
            // 
            this.exportThreadAsEML.WorkerReportsProgress = true;
            this.exportThreadAsEML.WorkerSupportsCancellation = true;
            this.exportThreadAsEML.DoWork += new System.ComponentModel.DoWorkEventHandler(this.exportThreadAsEML_DoWork);
            this.exportThreadAsEML.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.exportThreadAsEML_RunWorkerCompleted);
            this.exportThreadAsEML.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.exportThreadAsEML_ProgressChanged);
            // 
            // exportThreadAsMSG
            // 
            this.exportThreadAsMSG.WorkerReportsProgress = true;
            this.exportThreadAsMSG.WorkerSupportsCancellation = true;
            this.exportThreadAsMSG.DoWork += new System.ComponentModel.DoWorkEventHandler(this.exportThreadAsMSG_DoWork);
            this.exportThreadAsMSG.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.exportThreadAsMSG_RunWorkerCompleted);
            this.exportThreadAsMSG.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.exportThreadAsMSG_ProgressChanged);
            // 
            // Menu_OpenPST
            // 
            this.Menu_OpenPST.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Menu_OpenPST.Image = ((System.Drawing.Image)(resources.GetObject("Menu_OpenPST.Image")));
            this.Menu_OpenPST.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Menu_OpenPST.Margin = new System.Windows.Forms.Padding(0, 2, 0, 5);
            this.Menu_OpenPST.Name = "Menu_OpenPST";
            this.Menu_OpenPST.Size = new System.Drawing.Size(74, 34);
            this.Menu_OpenPST.Text = "Open OST";
            this.Menu_OpenPST.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Menu_OpenPST.MouseLeave += new System.EventHandler(this.Menu_OpenPST_MouseLeave);
            this.Menu_OpenPST.MouseEnter += new System.EventHandler(this.Menu_OpenPST_MouseEnter);
            this.Menu_OpenPST.Click += new System.EventHandler(this.Menu_OpenPST_Click);
            // 
            // Menu_OpenScan
            // 
            this.Menu_OpenScan.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Menu_OpenScan.Image = ((System.Drawing.Image)(resources.GetObject("Menu_OpenScan.Image")));
            this.Menu_OpenScan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Menu_OpenScan.Name = "Menu_OpenScan";
            this.Menu_OpenScan.Size = new System.Drawing.Size(79, 38);
            this.Menu_OpenScan.Text = "Open Scan";
            this.Menu_OpenScan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Menu_OpenScan.Visible = false;
            this.Menu_OpenScan.Click += new System.EventHandler(this.Menu_OpenScan_Click);
            // 
            // Menu_ExportPST
            // 
            this.Menu_ExportPST.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Menu_ExportPST.Image = ((System.Drawing.Image)(resources.GetObject("Menu_ExportPST.Image")));
            this.Menu_ExportPST.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Menu_ExportPST.Name = "Menu_ExportPST";
            this.Menu_ExportPST.Size = new System.Drawing.Size(107, 38);
            this.Menu_ExportPST.Text = "Recover as PST";
            this.Menu_ExportPST.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Menu_ExportPST.MouseLeave += new System.EventHandler(this.Menu_ExportPST_MouseLeave);
            this.Menu_ExportPST.MouseEnter += new System.EventHandler(this.Menu_ExportPST_MouseEnter);
            this.Menu_ExportPST.Click += new System.EventHandler(this.Menu_ExportPST_Click);
            // 
            // Menu_ExportAsEML
            // 
            this.Menu_ExportAsEML.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Menu_ExportAsEML.Image = ((System.Drawing.Image)(resources.GetObject("Menu_ExportAsEML.Image")));
            this.Menu_ExportAsEML.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Menu_ExportAsEML.Name = "Menu_ExportAsEML";
            this.Menu_ExportAsEML.Size = new System.Drawing.Size(109, 38);
            this.Menu_ExportAsEML.Text = "Recover as EML";
            this.Menu_ExportAsEML.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Menu_ExportAsEML.MouseLeave += new System.EventHandler(this.Menu_ExportAsEML_MouseLeave);
            this.Menu_ExportAsEML.MouseEnter += new System.EventHandler(this.Menu_ExportAsEML_MouseEnter);
            this.Menu_ExportAsEML.Click += new System.EventHandler(this.Menu_ExportAsEML_Click);
            // 
            // Menu_ExportAsMSG
            // 
            this.Menu_ExportAsMSG.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Menu_ExportAsMSG.Image = ((System.Drawing.Image)(resources.GetObject("Menu_ExportAsMSG.Image")));
            this.Menu_ExportAsMSG.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Menu_ExportAsMSG.Name = "Menu_ExportAsMSG";
            this.Menu_ExportAsMSG.Size = new System.Drawing.Size(111, 38);
            this.Menu_ExportAsMSG.Text = "Recover as MSG";
            this.Menu_ExportAsMSG.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Menu_ExportAsMSG.MouseLeave += new System.EventHandler(this.Menu_ExportAsMSG_MouseLeave);
            this.Menu_ExportAsMSG.MouseEnter += new System.EventHandler(this.Menu_ExportAsMSG_MouseEnter);
            this.Menu_ExportAsMSG.Click += new System.EventHandler(this.Menu_ExportAsMSG_Click);
            // 
            // Menu_Close
            // 
            this.Menu_Close.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Close.Image")));
            this.Menu_Close.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Menu_Close.Name = "Menu_Close";
            this.Menu_Close.Size = new System.Drawing.Size(40, 38);
            this.Menu_Close.Text = "Close";
            this.Menu_Close.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Menu_Close.MouseLeave += new System.EventHandler(this.Menu_Close_MouseLeave);
            this.Menu_Close.MouseEnter += new System.EventHandler(this.Menu_Close_MouseEnter);
            this.Menu_Close.Click += new System.EventHandler(this.Menu_Close_Click);
            // 
            // Menu_SaveScan
            // 
            this.Menu_SaveScan.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Menu_SaveScan.Image = ((System.Drawing.Image)(resources.GetObject("Menu_SaveScan.Image")));
            this.Menu_SaveScan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Menu_SaveScan.Name = "Menu_SaveScan";
            this.Menu_SaveScan.Size = new System.Drawing.Size(76, 38);
            this.Menu_SaveScan.Text = "Save Scan";
            this.Menu_SaveScan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Menu_SaveScan.Visible = false;
            this.Menu_SaveScan.Click += new System.EventHandler(this.Menu_SaveScan_Click);
            // 
            // Menu_Help
            // 
            this.Menu_Help.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Menu_Help.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Help.Image")));
            this.Menu_Help.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Menu_Help.Name = "Menu_Help";
            this.Menu_Help.Size = new System.Drawing.Size(39, 38);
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
            this.Menu_ContactSupport.Size = new System.Drawing.Size(91, 38);
            this.Menu_ContactSupport.Text = "Online Support";
            this.Menu_ContactSupport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Menu_ContactSupport.MouseLeave += new System.EventHandler(this.Menu_ContactSupport_MouseLeave);
            this.Menu_ContactSupport.MouseEnter += new System.EventHandler(this.Menu_ContactSupport_MouseEnter);
            this.Menu_ContactSupport.Click += new System.EventHandler(this.Menu_ContactSupport_Click);
            // 
            // Menu_Exit
            // 
            this.Menu_Exit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Menu_Exit.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Exit.Image")));
            this.Menu_Exit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Menu_Exit.Name = "Menu_Exit";
            this.Menu_Exit.Size = new System.Drawing.Size(34, 38);
            this.Menu_Exit.Text = "Exit";
            this.Menu_Exit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Menu_Exit.MouseLeave += new System.EventHandler(this.Menu_Exit_MouseLeave);
            this.Menu_Exit.MouseEnter += new System.EventHandler(this.Menu_Exit_MouseEnter);
            this.Menu_Exit.Click += new System.EventHandler(this.Menu_Exit_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 38);
            this.toolStripButton1.Text = "NSF";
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
            this.openPSTToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.openPSTToolStripMenuItem.Text = "Open &OST";
            this.openPSTToolStripMenuItem.MouseLeave += new System.EventHandler(this.openPSTToolStripMenuItem_MouseLeave);
            this.openPSTToolStripMenuItem.MouseEnter += new System.EventHandler(this.openPSTToolStripMenuItem_MouseEnter);
            this.openPSTToolStripMenuItem.Click += new System.EventHandler(this.openPSTToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportToolStripMenuItem.Image")));
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.exportToolStripMenuItem.Text = "&Recover as PST";
            this.exportToolStripMenuItem.MouseLeave += new System.EventHandler(this.exportToolStripMenuItem_MouseLeave);
            this.exportToolStripMenuItem.MouseEnter += new System.EventHandler(this.exportToolStripMenuItem_MouseEnter);
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // recoverAsEMLToolStripMenuItem
            // 
            this.recoverAsEMLToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("recoverAsEMLToolStripMenuItem.Image")));
            this.recoverAsEMLToolStripMenuItem.Name = "recoverAsEMLToolStripMenuItem";
            this.recoverAsEMLToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.recoverAsEMLToolStripMenuItem.Text = "Recover as EML";
            this.recoverAsEMLToolStripMenuItem.MouseLeave += new System.EventHandler(this.recoverAsEMLToolStripMenuItem_MouseLeave);
            this.recoverAsEMLToolStripMenuItem.MouseEnter += new System.EventHandler(this.recoverAsEMLToolStripMenuItem_MouseEnter);
            this.recoverAsEMLToolStripMenuItem.Click += new System.EventHandler(this.recoverAsEMLToolStripMenuItem_Click);
            // 
            // recoverAsMSGToolStripMenuItem
            // 
            this.recoverAsMSGToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("recoverAsMSGToolStripMenuItem.Image")));
            this.recoverAsMSGToolStripMenuItem.Name = "recoverAsMSGToolStripMenuItem";
            this.recoverAsMSGToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.recoverAsMSGToolStripMenuItem.Text = "Recover as MSG";
            this.recoverAsMSGToolStripMenuItem.MouseLeave += new System.EventHandler(this.recoverAsMSGToolStripMenuItem_MouseLeave);
            this.recoverAsMSGToolStripMenuItem.MouseEnter += new System.EventHandler(this.recoverAsMSGToolStripMenuItem_MouseEnter);
            this.recoverAsMSGToolStripMenuItem.Click += new System.EventHandler(this.recoverAsMSGToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("closeToolStripMenuItem.Image")));
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.closeToolStripMenuItem.Text = "&Close";
            this.closeToolStripMenuItem.MouseLeave += new System.EventHandler(this.closeToolStripMenuItem_MouseLeave);
            this.closeToolStripMenuItem.MouseEnter += new System.EventHandler(this.closeToolStripMenuItem_MouseEnter);
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exitToolStripMenuItem.Image")));
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.MouseLeave += new System.EventHandler(this.exitToolStripMenuItem_MouseLeave);
            this.exitToolStripMenuItem.MouseEnter += new System.EventHandler(this.exitToolStripMenuItem_MouseEnter);
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // aboutUsToolStripMenuItem
            // 
            this.aboutUsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aboutUsToolStripMenuItem.Image")));
            this.aboutUsToolStripMenuItem.Name = "aboutUsToolStripMenuItem";
            this.aboutUsToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.aboutUsToolStripMenuItem.Text = "About &Us";
            this.aboutUsToolStripMenuItem.MouseLeave += new System.EventHandler(this.aboutUsToolStripMenuItem_MouseLeave);
            this.aboutUsToolStripMenuItem.MouseEnter += new System.EventHandler(this.aboutUsToolStripMenuItem_MouseEnter);
            this.aboutUsToolStripMenuItem.Click += new System.EventHandler(this.aboutUsToolStripMenuItem_Click);
            // 
            // helpContentsToolStripMenuItem
            // 
            this.helpContentsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpContentsToolStripMenuItem.Image")));
            this.helpContentsToolStripMenuItem.Name = "helpContentsToolStripMenuItem";
            this.helpContentsToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.helpContentsToolStripMenuItem.Text = "&Help Contents";
            this.helpContentsToolStripMenuItem.MouseLeave += new System.EventHandler(this.helpContentsToolStripMenuItem_MouseLeave);
            this.helpContentsToolStripMenuItem.MouseEnter += new System.EventHandler(this.helpContentsToolStripMenuItem_MouseEnter);
            this.helpContentsToolStripMenuItem.Click += new System.EventHandler(this.helpContentsToolStripMenuItem_Click);
            // 
            // activateToolStripMenuItem
            // 
            this.activateToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("activateToolStripMenuItem.Image")));
            this.activateToolStripMenuItem.Name = "activateToolStripMenuItem";
            this.activateToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.activateToolStripMenuItem.Text = "&Activate";
            this.activateToolStripMenuItem.Visible = false;
            this.activateToolStripMenuItem.MouseLeave += new System.EventHandler(this.activateToolStripMenuItem_MouseLeave);
            this.activateToolStripMenuItem.MouseEnter += new System.EventHandler(this.activateToolStripMenuItem_MouseEnter);
            this.activateToolStripMenuItem.Click += new System.EventHandler(this.activateToolStripMenuItem_Click);
            // 
            // visitWebsiteToolStripMenuItem
            // 
            this.visitWebsiteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("visitWebsiteToolStripMenuItem.Image")));
            this.visitWebsiteToolStripMenuItem.Name = "visitWebsiteToolStripMenuItem";
            this.visitWebsiteToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.visitWebsiteToolStripMenuItem.Text = "&Visit Website";
            this.visitWebsiteToolStripMenuItem.MouseLeave += new System.EventHandler(this.visitWebsiteToolStripMenuItem_MouseLeave);
            this.visitWebsiteToolStripMenuItem.MouseEnter += new System.EventHandler(this.visitWebsiteToolStripMenuItem_MouseEnter);
            this.visitWebsiteToolStripMenuItem.Click += new System.EventHandler(this.visitWebsiteToolStripMenuItem_Click);
            // 
            // contactToolStripMenuItem
            // 
            this.contactToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("contactToolStripMenuItem.Image")));
            this.contactToolStripMenuItem.Name = "contactToolStripMenuItem";
            this.contactToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.contactToolStripMenuItem.Text = "&Online Support";
            this.contactToolStripMenuItem.MouseLeave += new System.EventHandler(this.contactToolStripMenuItem_MouseLeave);
            this.contactToolStripMenuItem.MouseEnter += new System.EventHandler(this.contactToolStripMenuItem_MouseEnter);
            this.contactToolStripMenuItem.Click += new System.EventHandler(this.contactSupportToolStripMenuItem_Click);
            // 
            // checkPrerequisiteToolStripMenuItem
            // 
            this.checkPrerequisiteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("checkPrerequisiteToolStripMenuItem.Image")));
            this.checkPrerequisiteToolStripMenuItem.Name = "checkPrerequisiteToolStripMenuItem";
            this.checkPrerequisiteToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.checkPrerequisiteToolStripMenuItem.Text = "&Check Pre-requisite";
            this.checkPrerequisiteToolStripMenuItem.MouseLeave += new System.EventHandler(this.checkPrerequisiteToolStripMenuItem_MouseLeave);
            this.checkPrerequisiteToolStripMenuItem.MouseEnter += new System.EventHandler(this.checkPrerequisiteToolStripMenuItem_MouseEnter);
            this.checkPrerequisiteToolStripMenuItem.Click += new System.EventHandler(this.checkPrerequisiteToolStripMenuItem_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1052, 572);
            this.Controls.Add(this.contentGrid);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.folderTree);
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
            ((System.ComponentModel.ISupportInitialize)(this.contentGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.MenuStrip mainMenu;
        internal System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem openPSTToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem saveScanToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem optionToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem aboutUsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem helpContentsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem activateToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem visitWebsiteToolStripMenuItem;
        internal System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.Panel imagePanel;
		private System.Windows.Forms.ToolStrip mainToolBar;
		private System.Windows.Forms.TreeView folderTree;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.DataGridView contentGrid;
        internal System.Windows.Forms.ToolStripButton Menu_OpenPST;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator4;
        internal ToolStripButton Menu_OpenScan;
        private ToolStripMenuItem openScanToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        
        internal ToolStripButton Menu_SaveScan;
        private ToolStripSeparator toolStripSeparator5;
        internal ToolStripMenuItem exportToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        internal ToolStripProgressBar progressBar;
        internal ToolStripStatusLabel progressPercentLabel;
        internal ToolStripStatusLabel progressStatusLabel;
        internal ToolStripButton Menu_ExportPST;
        private ToolStripButton Menu_Help;
        private ToolStripMenuItem contactToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton Menu_ContactSupport;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton Menu_Exit;
        internal ToolStripButton Menu_Close;
        private ImageList mainImages2;
        private System.ComponentModel.BackgroundWorker scanThread;
        private System.ComponentModel.BackgroundWorker exportThread;

        /// <summary>
        /// Initializes a new instance of the <see cref="FrmMain"/> class.
        /// </summary>
        public FrmMain()
        {
            doSplash();
            checkPrerequisite(true);
            log4net.Config.XmlConfigurator.Configure();

            InitializeComponent();
        }

        /// <summary>
        /// open database file and read all items and subfolders and populate
        /// </summary>
        /// <returns>status flag</returns>
        private bool browse()
        {
            try
            {
                OpenFileDialog openBrowseDialog = new OpenFileDialog();
                openBrowseDialog.Title = "Open File";
                openBrowseDialog.Filter = "MS Offline storage folder (*.ost)|*.ost";
                openBrowseDialog.FilterIndex = 1;
                openBrowseDialog.RestoreDirectory = true;
                if (openBrowseDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    m_StrFilePath = openBrowseDialog.FileName;

                    if (string.IsNullOrEmpty(m_StrFilePath))
                    {
                        PrinoVex.Gadgets.Util.ShowAlert(PrinoVex.UIFramework.Settings.GetSettingValue("AppName"), "Please select proper file.");
                        return false;
                    }
                    if (PrinoVex.Gadgets.Util.IsFullVersion())
                    {
                        this.Text = PrinoVex.UIFramework.Settings.GetSettingValue("AppName") + "- Full Version : " + m_StrFilePath.Substring(m_StrFilePath.LastIndexOf("\\") + 1);
                    }
                    else
                    {
                        this.Text = PrinoVex.UIFramework.Settings.GetSettingValue("AppName") + "- Demo Version : " + m_StrFilePath.Substring(m_StrFilePath.LastIndexOf("\\") + 1);
                    }

                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal(ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// export all valid items
        /// </summary>
        /// <returns>status flag</returns>
        private bool recover()
        {
            disableAllControls();

            try
            {
                progressBar.Visible = true;
                progressPercentLabel.Visible = true;
                progressStatusLabel.Text = "Scanning OST file...";

                this.scanThread.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.scanThread_ProgressChanged);
                scanThread.RunWorkerAsync();
                return true;
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
                m_bWorkInProgressFlag = false;
                return false;
            }
        }
        private void scanThread_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                if (pstReaderGenericObj != null)
                {
                    pstReaderGenericObj.Close();
                }

                if (PrinoVex.Recovery.Email.PSTReaderManager.CheckFileFormat(m_StrFilePath, out pstReaderGenericObj) == false || pstReaderGenericObj == null)
                {
                    m_strDisplayMsg = "Failed to Recover : " + PrinoVex.Recovery.Email.PSTReaderManager.m_RecoveryError;
                    return;
                }
                pstReaderGenericObj.ItemFound += new PrinoVex.Recovery.Email.PSTReaderManager.OnItemFound(pstReaderObj_ItemFound);

                if (pstReaderGenericObj.Open(m_StrFilePath, false, true) == true)
                {
                    m_strDisplayMsg = "Recovery completed successfully.";
                }
                else
                {
                    if (pstReaderGenericObj.Stop == true)
                    {
                        m_strDisplayMsg = "Scan aborted by user.";
                        pstReaderGenericObj.Stop = false;
                    }
                    else
                    {
                        m_strDisplayMsg = "Failed to Recover : " + pstReaderGenericObj.RecoveryError;
                    }
                }
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
                m_strDisplayMsg = "Failed to Recover : " + ex.Message;
                return;
            }
        }

        /// <summary>
        /// event fire on when item is found to call progress on main thread
        /// </summary>
        /// <param name="Percentage">progress percentage</param>
        /// <param name="BytesRead">number of bytes read</param>
        private void pstReaderObj_ItemFound(int Percentage, long BytesRead)
        {
            try
            {
                if (Percentage > progressBar.Value)
                {
                    scanThread.ReportProgress(Percentage);
                }
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
                return;
            }
        }

        /// <summary>
        /// On progress completed
        /// </summary>
        private void scanThread_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            try
            {
                if (e.ProgressPercentage >= 100)
                {
                    progressBar.Value = 100;
                    progressPercentLabel.Text = "100 %";
                    return;
                }
                progressBar.Value = e.ProgressPercentage;
                progressPercentLabel.Text = e.ProgressPercentage.ToString() + " %";
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
                return;
            }
        }

        private void scanThread_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            populateTree();
            try
            {
                progressBar.Value = 100;
                progressPercentLabel.Text = "100 %";
                progressStatusLabel.Text = m_strDisplayMsg;
                PrinoVex.Gadgets.Util.ShowAlert("PrinoVex OST Recovery", m_strDisplayMsg);
                progressBar.Value = 0;
                progressPercentLabel.Text = "0 %";
                progressStatusLabel.Text = "Ready";
                progressBar.Visible = false;
                progressPercentLabel.Visible = false;
                progressStatusLabel.Visible = true;
                if (m_bWorkInProgressFlag == true)
                {
                    enableAllControls();
                }
                m_bWorkInProgressFlag = false;
                return;
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
                return;
            }
        }

        /// <summary>
        /// populate folder structure into tree view
        /// </summary>
        /// <returns>status flag</returns>
        private void populateTree()
        {
            PrinoVex.Recovery.Email.Folder folderobj = null;
            PrinoVex.Recovery.Email.Folder rootFolderObj = null;
            PrinoVex.Recovery.Email.Folder mailboxRootFolderObj = null;
            PrinoVex.Recovery.Email.Folder topOfPersonalFoldersObj = null;
            int i = 0;

            if (pstReaderGenericObj == null)
            {
                return;
            }

            try
            {
                pstReaderGenericObj.GetFolderObject(out rootFolderObj, "8354");
                for (i = 0; (null != rootFolderObj) && rootFolderObj.GetFolder(i, out folderobj) && (i < rootFolderObj.TotalRecoverableSubfolders); i++)
                {
                    if (null != folderobj)
                    {
                        if (folderobj.Name == "Top of Personal Folders" || (folderobj.FolderID == 32802 && folderobj.ParentID == 290))
                        {
                            topOfPersonalFoldersObj = folderobj;
                            break;
                        }
                    }

                    if (null != folderobj)
                    {
                        if (folderobj.Name == "Root - Mailbox" || (folderobj.FolderID == 8354 && folderobj.ParentID == 290))
                        {
                            mailboxRootFolderObj = folderobj;
                            break;
                        }
                    }
                }

                for (i = 0; (null != mailboxRootFolderObj) && mailboxRootFolderObj.GetFolder(i, out folderobj) && (i < mailboxRootFolderObj.TotalRecoverableSubfolders); i++)
                {
                    if (null != folderobj)
                    {
                        if (folderobj.Name == "IPM_SUBTREE" || (folderobj.FolderID == 8514 && folderobj.ParentID == 8354))
                        {
                            topOfPersonalFoldersObj = folderobj;
                            break;
                        }
                    }
                }

                folderTree.Nodes.Clear();
                System.Windows.Forms.TreeNode TreeRootNode = folderTree.Nodes.Add("Top of Personal Folders", "Top of Personal Folders", "Outlook.ico", "Outlook.ico");

                if ((null == topOfPersonalFoldersObj) && (null != rootFolderObj))
                {
                    topOfPersonalFoldersObj = rootFolderObj;
                }

                if (null != topOfPersonalFoldersObj)
                {
                    TreeRootNode.Text = topOfPersonalFoldersObj.Name;
                    TreeRootNode.Tag = topOfPersonalFoldersObj;
                }
                TreeRootNode.ToolTipText = "Top of Personal Folders";
                addFolder(topOfPersonalFoldersObj, TreeRootNode);

                TreeRootNode.Expand();
                TreeRootNode.TreeView.Sort();
                TreeRootNode.Checked = true;

                if (TreeRootNode.Nodes.Count == 0 && m_strDisplayMsg == "Recovery completed successfully.")
                {
                    m_strDisplayMsg = "Fail to recover : File is highly corrupted Or File is not a valid OST file, Please contact online support for assistance.";
                    m_bWorkInProgressFlag = false;
                    closeToolStripMenuItem_Click(new object(), new EventArgs());
                }
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
            }
        }

        private static bool checkAnyValidFolder(PrinoVex.Recovery.Email.Folder p_ParentFolderObj)
        {
            int i = 0;
            bool bvalid = true;
            System.Text.RegularExpressions.Regex regEx = new System.Text.RegularExpressions.Regex("(Recovered folder )[0-9]*");
            System.Text.RegularExpressions.Regex regEx2 = new System.Text.RegularExpressions.Regex("(Orphan folder )[0-9]*");

            try
            {
                if ((p_ParentFolderObj != null) && (String.IsNullOrEmpty(p_ParentFolderObj.Name) == false))
                {
                    if (regEx.Match(p_ParentFolderObj.Name).Success == true || regEx2.Match(p_ParentFolderObj.Name).Success == true)
                    {
                        bvalid = false;
                        i = 0;
                        if (p_ParentFolderObj.TotalRecoverableEmails > 0)
                        {
                            bvalid = true;
                        }
                        while (((i < p_ParentFolderObj.TotalRecoverableSubfolders) && (bvalid == false)))
                        {
                            PrinoVex.Recovery.Email.Folder objFolder = null;
                            if (p_ParentFolderObj.GetFolder(i, out objFolder) == true)
                            {
                                bvalid = checkAnyValidFolder(objFolder);
                            }
                            i++;
                        }
                        return bvalid;
                    }
                }

                if ((p_ParentFolderObj == null) || (String.IsNullOrEmpty(p_ParentFolderObj.Name) == true))
                {
                    bvalid = false;
                }

                return bvalid;
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
                return bvalid;
            }
        }

        /// <summary>
        /// add folder to ui
        /// </summary>
        /// <param name="p_ParentFolderObj">parent folder</param>
        /// <param name="parentNode">parent node</param>
        /// <returns>status</returns>
        private bool addFolder(PrinoVex.Recovery.Email.Folder p_ParentFolderObj, System.Windows.Forms.TreeNode parentNode)
        {
            try
            {
                PrinoVex.Recovery.Email.Folder folderobj;
                int i = 0;
                string imgKey = "";
                while ((p_ParentFolderObj != null) && p_ParentFolderObj.GetFolder(i, out folderobj) && (i < p_ParentFolderObj.TotalRecoverableSubfolders))
                {
                    if (null != folderobj)
                    {
                        imgKey = "";
                        imgKey = getFolderImageTag(folderobj);

                        if (!checkAnyValidFolder(folderobj))
                        {
                            i++;
                            continue;
                        }

                        System.Windows.Forms.TreeNode childNode = parentNode.Nodes.Add(folderobj.Name.Replace("%2F", "/").Replace("%5C", "\\")
                                                                                                     .Replace("%25", "%"),
                                                                                      folderobj.Name.Replace("%2F", "/").Replace("%5C", "\\")
                                                                                                    .Replace("%25", "%"),
                                                                                      imgKey, imgKey);
                        childNode.Nodes.Clear();
                        childNode.Tag = folderobj;
                        childNode.ToolTipText = folderobj.Name.Replace("%2F", "/").Replace("%5C", "\\").Replace("%25", "%");
                        addFolder(folderobj, childNode);
                    }
                    i++;
                }

                return true;
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
                return false;
            }
        }

        private static string getFolderImageTag(PrinoVex.Recovery.Email.Folder p_folderObj)
        {
            string folderName = p_folderObj.Name;
            string defType = "";
            string imgKey = "";

            switch (folderName)
            {
                case "Inbox": imgKey = "Inbox.ico"; break;
                case "Outbox": imgKey = "Outbox.ico"; break;

                case "Sent Items": imgKey = "SentItems.ico"; break;
                case "Drafts": imgKey = "drafts.gif"; break;

                case "Junk E-mail": imgKey = "JunkEmail.ico"; break;
                case "Deleted Items": imgKey = "DeletedItems.ico"; break;

                case "Contacts": imgKey = "Contacts.ico"; break;
                case "Journal": imgKey = "Journals.ico"; break;
                case "Notes": imgKey = "Notes.ico"; break;
                case "Tasks": imgKey = "Tasks.ico"; break;
                case "Calendar": imgKey = "Calendar.ico"; break;

                case "Search Root": imgKey = "SearchFolders.ico"; break;
                default:
                    defType = p_folderObj.DefaultFolderType;
                    switch (defType)
                    {
                        case "IPF.Note": imgKey = "Folders.ico"; break;
                        case "IPF.Contact": imgKey = "Contacts.ico"; break;
                        case "IPF.Journal": imgKey = "Journals.ico"; break;
                        case "IPF.StickyNote": imgKey = "Notes.ico"; break;
                        case "IPF.Task": imgKey = "Tasks.ico"; break;
                        case "IPF.Appointment": imgKey = "Calendar.ico"; break;
                        default: imgKey = "Folders.ico"; break;
                    }
                    break;
            }
            return imgKey;
        }

        /// <summary>
        /// export all items 
        /// </summary>
        private void exportAsPST()
        {
            System.Windows.Forms.TreeNode parentNode;
            try
            {
                parentNode = folderTree.Nodes[0];
                if (parentNode.Checked == false && checkAnySelectedNode(parentNode) == false)
                {
                    PrinoVex.Gadgets.Util.ShowAlert("PrinoVex OST Recovery", "Pls select a folder to export.");
                    return;
                }
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
                return;
            }
            SaveFileDialog objSaveDialog = new SaveFileDialog();
            objSaveDialog.DefaultExt = "pst";
            objSaveDialog.Filter = "MS Outlook file(*.pst)|*.pst";
            objSaveDialog.AddExtension = true;
            objSaveDialog.RestoreDirectory = true;
            objSaveDialog.Title = "Export File";
            if (objSaveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                m_bWorkInProgressFlag = true;
                disableAllControls();
                this.exportThread.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.exportThread_ProgressChanged);
                progressBar.Visible = true;
                progressPercentLabel.Visible = true;
                progressStatusLabel.Text = "Recovering OST file...";

                m_StrExportFilePath = objSaveDialog.FileName;
                m_strDisplayMsg = "";
                exportThread.RunWorkerAsync();
            }
            objSaveDialog.Dispose();
            objSaveDialog = null;
            return;
        }

        /// <summary>
        /// calculate total no of items for progress bar
        /// </summary>
        /// <param name="parentNode">parent node to export</param>
        /// <returns>status flag</returns>
        private bool totalSelectedItems(System.Windows.Forms.TreeNode parentNode)
        {
            try
            {
                if (parentNode == null)
                {
                    return false;
                }

                PrinoVex.Recovery.Email.Folder p_ParentFolderObj = (PrinoVex.Recovery.Email.Folder)parentNode.Tag;
                System.Windows.Forms.TreeNode childnode = null;

                if (p_ParentFolderObj == null)
                {
                    return false;
                }

                if (parentNode.Checked == true)
                {
                    m_iTotalItems = m_iTotalItems + p_ParentFolderObj.TotalRecoverableEmails;
                }

                int i = 0;
                while (exportThread.CancellationPending == false && parentNode.Nodes.Count > 0 && i < parentNode.Nodes.Count)
                {
                    childnode = parentNode.Nodes[i++];
                    if (childnode.Checked == true || checkAnySelectedNode(childnode) == true)
                    {
                        totalSelectedItems(childnode);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
                return false;
            }
        }

        /// <summary>
        /// remove invalid character
        /// </summary>
        /// <param name="fileName">name to remove character from</param>
        /// <returns>new filename</returns>
        private string removeInvalidChar(string fileName)
        {
            try
            {
                char[] invalidChars = System.IO.Path.GetInvalidFileNameChars();
                if (String.IsNullOrEmpty(fileName))
                {
                    return null;
                }

                foreach (char invalidChar in invalidChars)
                {
                    fileName = fileName.Replace(invalidChar, '_');
                }

                return fileName;
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
                return null;
            }
        }

        /// <summary>
        /// export selected node in eml format
        /// </summary>
        /// <param name="parentNode">selected node</param>
        /// <param name="p_ParentDirInfoObj">directory to write eml files in</param>
        /// <returns>status</returns>
        private bool ExportNodeAsEML(System.Windows.Forms.TreeNode parentNode, System.IO.DirectoryInfo p_ParentDirInfoObj)
        {
            try
            {
                if (parentNode == null || p_ParentDirInfoObj == null)
                {
                    return false;
                }

                PrinoVex.Recovery.Email.Folder p_ParentFolderObj = (PrinoVex.Recovery.Email.Folder)parentNode.Tag;
                PrinoVex.Recovery.Email.Folder childFolder = null;
                System.Windows.Forms.TreeNode childnode = null;
                if (p_ParentFolderObj == null)
                {
                    return false;
                }

                if (parentNode.Checked == true)
                {
                    exportAllItemsAsEML(p_ParentDirInfoObj, p_ParentFolderObj);
                }

                int i = 0;
                while (exportThreadAsEML.CancellationPending == false && parentNode.Nodes.Count > 0 && i < parentNode.Nodes.Count)
                {
                    childnode = parentNode.Nodes[i++];
                    if (childnode.Checked == true || checkAnySelectedNode(childnode) == true)
                    {
                        childFolder = (PrinoVex.Recovery.Email.Folder)childnode.Tag;
                        if (childFolder == null)
                        {
                            continue;
                        }
                        System.IO.DirectoryInfo childDir = null;
                        string folderName = childFolder.Name.Replace("%2F", "/").Replace("%5C", "\\").Replace("%25", "%");
                        int index = 0;
                        folderName = removeInvalidChar(folderName);
                        while (childDir == null && index++ < 50)
                        {
                            try
                            {
                                childDir = System.IO.Directory.CreateDirectory(p_ParentDirInfoObj.FullName + "/" + folderName);
                            }
                            catch (Exception ex)
                            {
                                if (childDir == null)
                                {
                                    folderName = childFolder.Name.Replace("%2F", "/").Replace("%5C", "\\").Replace("%25", "%") + "_" + index.ToString();
                                    folderName = removeInvalidChar(folderName);
                                }
                                m_objLogFile.Fatal( ex.Message );
                                m_objLogFile.Fatal(ex.StackTrace);
                            }
                        }
                        ExportNodeAsEML(childnode, childDir);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
                return false;
            }
        }

        /// <summary>
        /// export all items in selected node in eml format
        /// </summary>
        /// <param name="p_FolderDirInfo">directory to write eml files in</param>
        /// <param name="p_FolderObj">selected node details</param>
        private void exportAllItemsAsEML(System.IO.DirectoryInfo p_FolderDirInfo, PrinoVex.Recovery.Email.Folder p_FolderObj)
        {
            Redemption.RDOMail mailObj = null;
            Redemption.RDOContactItem contobj = null;
            Redemption.RDOAppointmentItem apptobj = null;
            Redemption.RDONoteItem noteObj = null;
            Redemption.RDOTaskItem taskObj = null;
            Redemption.RDOJournalItem journalObj = null;
            Redemption.RDODistListItem distObj = null;
            int i = 0;
            int type;
            object item = null;
            if (m_iTotalItems <= 0)
            {
                return;
            }
            int iOldProgress = m_iExportedItems * 100 / m_iTotalItems;
            int iCurrentProgress = 0;

            if (m_objInboxFolder == null || p_FolderDirInfo == null || p_FolderObj == null)
            {
                return;
            }

            while (exportThreadAsEML.CancellationPending == false && p_FolderObj.TotalRecoverableEmails > 0 && i < p_FolderObj.TotalRecoverableEmails)
            {
                item = null;
                type = 0;

                m_iExportedItems++;
                iCurrentProgress = m_iExportedItems * 100 / m_iTotalItems;
                if ((iCurrentProgress - iOldProgress) > 2)
                {
                    exportThreadAsEML.ReportProgress(iCurrentProgress);
                }
                if (p_FolderObj.GetItem(i++, out item, ref type) && (null != item))
                {
                    string itemName = p_FolderDirInfo.FullName + "\\Recovered Item_" + i.ToString() + m_strExportAsExtension;
                    try
                    {
                        if (type == 4)
                        {
                            mailObj = (Redemption.RDOMail)m_objInboxFolder.Items.Add(Redemption.rdoItemType.olMailItem);
                            bool bDraft = (p_FolderObj.Name.ToUpper() == "DRAFTS");
                            if (pstReaderGenericObj.EmailItemToRDOMail((PrinoVex.Recovery.Email.EmailItem)item, ref mailObj, bDraft) == true)
                            {
                                mailObj.SaveAs(itemName, m_iExportAsOption);
                            }
                        }
                        else if (type == 1)
                        {
                            contobj = (Redemption.RDOContactItem)m_objInboxFolder.Items.Add(Redemption.rdoItemType.olContactItem);
                            if (pstReaderGenericObj.ContactItemToRDOCont((PrinoVex.Recovery.Email.ContactItem)item, ref contobj) == true)
                            {
                                itemName = p_FolderDirInfo.FullName + "\\Recovered Item_" + i.ToString() + ".vcf";
                                contobj.SaveAs(itemName, Redemption.rdoSaveAsType.olVCard);
                            }
                        }
                        else if (type == 2)
                        {
                            apptobj = (Redemption.RDOAppointmentItem)m_objInboxFolder.Items.Add(Redemption.rdoItemType.olAppointmentItem);
                            if (pstReaderGenericObj.AppointmentItemToRDOAppt((PrinoVex.Recovery.Email.AppointmentItem)item, ref apptobj) == true)
                            {
                                apptobj.SaveAs(itemName, m_iExportAsOption);
                            }
                        }
                        else if (type == 5)
                        {
                            noteObj = (Redemption.RDONoteItem)m_objInboxFolder.Items.Add(Redemption.rdoItemType.olNoteItem);
                            if (pstReaderGenericObj.NoteItemToRDONote((PrinoVex.Recovery.Email.NoteItem)item, ref noteObj) == true)
                            {
                                noteObj.SaveAs(itemName, m_iExportAsOption);
                            }
                        }
                        else if (type == 6)
                        {
                            taskObj = (Redemption.RDOTaskItem)m_objInboxFolder.Items.Add(Redemption.rdoItemType.olTaskItem);
                            if (pstReaderGenericObj.TaskItemToRDOTask((PrinoVex.Recovery.Email.TaskItem)item, ref taskObj) == true)
                            {
                                taskObj.SaveAs(itemName, m_iExportAsOption);
                            }
                        }
                        else if (type == 13)
                        {
                            journalObj = (Redemption.RDOJournalItem)m_objInboxFolder.Items.Add(Redemption.rdoItemType.olJournalItem);
                            if (pstReaderGenericObj.JournalItemToRDOJrnl((PrinoVex.Recovery.Email.JournalItem)item, ref journalObj) == true)
                            {
                                journalObj.SaveAs(itemName, m_iExportAsOption);
                            }
                        }
                        else if (type == 3)
                        {
                            distObj = (Redemption.RDODistListItem)m_objInboxFolder.Items.Add(Redemption.rdoItemType.olDistributionListItem);
                            if (pstReaderGenericObj.DistListItemToRDODistLst((PrinoVex.Recovery.Email.DistListItem)item, ref distObj) == true)
                            {
                                itemName = p_FolderDirInfo.FullName + "\\Recovered Item_" + i.ToString() + ".vcf";
                                distObj.SaveAs(itemName, Redemption.rdoSaveAsType.olVCard);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        /// <summary>
                        ///Catches exception and log exception details in a log file. 
                        /// </summary>
                        m_objLogFile.Fatal( ex.Message );
                        m_objLogFile.Fatal( ex.StackTrace );
                    }
                    finally
                    {
                        if (mailObj != null)
                        {
                            Marshal.ReleaseComObject(mailObj);
                        }
                        mailObj = null;
                        if (contobj != null)
                        {
                            Marshal.ReleaseComObject(contobj);
                        }
                        contobj = null;
                        if (apptobj != null)
                        {
                            Marshal.ReleaseComObject(apptobj);
                        }
                        apptobj = null;
                        if (noteObj != null)
                        {
                            Marshal.ReleaseComObject(noteObj);
                        }
                        noteObj = null;
                        if (taskObj != null)
                        {
                            Marshal.ReleaseComObject(taskObj);
                        }
                        taskObj = null;
                        if (journalObj != null)
                        {
                            Marshal.ReleaseComObject(journalObj);
                        }
                        journalObj = null;
                        if (distObj != null)
                        {
                            Marshal.ReleaseComObject(distObj);
                        }
                        distObj = null;
                    }
                }
            }
        }

        /// <summary>
        /// export tree node in .msg fromat
        /// </summary>
        /// <param name="parentNode">parent node</param>
        /// <param name="p_ParentDirInfoObj">drectory to export in</param>
        /// <returns>staus flag</returns>
        private bool ExportNodeAsMSG(System.Windows.Forms.TreeNode parentNode, System.IO.DirectoryInfo p_ParentDirInfoObj)
        {
            try
            {
                if (parentNode == null || p_ParentDirInfoObj == null)
                {
                    return false;
                }

                PrinoVex.Recovery.Email.Folder p_ParentFolderObj = (PrinoVex.Recovery.Email.Folder)parentNode.Tag;
                PrinoVex.Recovery.Email.Folder childFolder = null;
                System.Windows.Forms.TreeNode childnode = null;
                if (p_ParentFolderObj == null)
                {
                    return false;
                }

                if (parentNode.Checked == true)
                {
                    exportAllItemsAsMSG(p_ParentDirInfoObj, p_ParentFolderObj);
                }

                int i = 0;
                while (exportThreadAsMSG.CancellationPending == false && parentNode.Nodes.Count > 0 && i < parentNode.Nodes.Count)
                {
                    childnode = parentNode.Nodes[i++];
                    if (childnode.Checked == true || checkAnySelectedNode(childnode) == true)
                    {
                        childFolder = (PrinoVex.Recovery.Email.Folder)childnode.Tag;
                        if (childFolder == null)
                        {
                            continue;
                        }
                        System.IO.DirectoryInfo childDir = null;
                        string folderName = childFolder.Name.Replace("%2F", "/").Replace("%5C", "\\").Replace("%25", "%");
                        int index = 0;
                        folderName = removeInvalidChar(folderName);
                        while (childDir == null && index++ < 50)
                        {
                            try
                            {
                                childDir = System.IO.Directory.CreateDirectory(p_ParentDirInfoObj.FullName + "/" + folderName);
                            }
                            catch (Exception ex)
                            {
                                if (childDir == null)
                                {
                                    folderName = childFolder.Name.Replace("%2F", "/").Replace("%5C", "\\").Replace("%25", "%") + "_" + index.ToString();
                                    folderName = removeInvalidChar(folderName);
                                }
                                m_objLogFile.Fatal( ex.Message );
                                m_objLogFile.Fatal(ex.StackTrace);
                            }
                        }
                        ExportNodeAsMSG(childnode, childDir);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
                return false;
            }
        }

        /// <summary>
        /// export all items in selected tree node in .msg format
        /// </summary>
        /// <param name="p_FolderDirInfo">directory to export items in</param>
        /// <param name="p_FolderObj">tree node to export</param>
        private void exportAllItemsAsMSG(System.IO.DirectoryInfo p_FolderDirInfo, PrinoVex.Recovery.Email.Folder p_FolderObj)
        {
            int i = 0;
            int type;
            object item = null;
            if (m_iTotalItems <= 0)
            {
                return;
            }
            
            int iOldProgress = m_iExportedItems * 100 / m_iTotalItems;
            int iCurrentProgress = 0;

            if (m_objInboxFolder == null || p_FolderDirInfo == null || p_FolderObj == null)
            {
                return;
            }

            while (exportThreadAsMSG.CancellationPending == false && p_FolderObj.TotalRecoverableEmails > 0 && i < p_FolderObj.TotalRecoverableEmails)
            {
                item = null;
                type = 0;

                m_iExportedItems++;
                iCurrentProgress = m_iExportedItems * 100 / m_iTotalItems;
                if ((iCurrentProgress - iOldProgress) > 2)
                {
                    exportThreadAsMSG.ReportProgress(iCurrentProgress);
                }
                if (p_FolderObj.GetItem(i++, out item, ref type) && (null != item))
                {
                    string itemName = p_FolderDirInfo.FullName + "\\Recovered Item_" + i.ToString() + m_strExportAsExtension;
                    try
                    {
                        if (type == 4)
                        {
                            Redemption.RDOMail mailObj = (Redemption.RDOMail)m_objInboxFolder.Items.Add(Redemption.rdoItemType.olMailItem);
                            bool bDraft = (p_FolderObj.Name.ToUpper() == "DRAFTS");
                            if (pstReaderGenericObj.EmailItemToRDOMail((PrinoVex.Recovery.Email.EmailItem)item, ref mailObj, bDraft) == true)
                            {
                                mailObj.SaveAs(itemName, m_iExportAsOption);
                            }
                            Marshal.ReleaseComObject(mailObj);
                        }
                        else if (type == 1)
                        {
                            Redemption.RDOContactItem contobj = (Redemption.RDOContactItem)m_objInboxFolder.Items.Add(Redemption.rdoItemType.olContactItem);
                            if (pstReaderGenericObj.ContactItemToRDOCont((PrinoVex.Recovery.Email.ContactItem)item, ref contobj) == true)
                            {
                                contobj.SaveAs(itemName, m_iExportAsOption);
                            }
                            Marshal.ReleaseComObject(contobj);
                        }
                        else if (type == 2)
                        {
                            Redemption.RDOAppointmentItem apptobj = (Redemption.RDOAppointmentItem)m_objInboxFolder.Items.Add(Redemption.rdoItemType.olAppointmentItem);
                            if (pstReaderGenericObj.AppointmentItemToRDOAppt((PrinoVex.Recovery.Email.AppointmentItem)item, ref apptobj) == true)
                            {
                                apptobj.SaveAs(itemName, m_iExportAsOption);
                            }
                            Marshal.ReleaseComObject(apptobj);
                        }
                        else if (type == 5)
                        {
                            Redemption.RDONoteItem noteObj = (Redemption.RDONoteItem)m_objInboxFolder.Items.Add(Redemption.rdoItemType.olNoteItem);
                            if (pstReaderGenericObj.NoteItemToRDONote((PrinoVex.Recovery.Email.NoteItem)item, ref noteObj) == true)
                            {
                                noteObj.SaveAs(itemName, m_iExportAsOption);
                            }
                            Marshal.ReleaseComObject(noteObj);
                        }
                        else if (type == 6)
                        {
                            Redemption.RDOTaskItem taskObj = (Redemption.RDOTaskItem)m_objInboxFolder.Items.Add(Redemption.rdoItemType.olTaskItem);
                            if (pstReaderGenericObj.TaskItemToRDOTask((PrinoVex.Recovery.Email.TaskItem)item, ref taskObj) == true)
                            {
                                taskObj.SaveAs(itemName, m_iExportAsOption);
                            }
                            Marshal.ReleaseComObject(taskObj);
                        }
                        else if (type == 13)
                        {
                            Redemption.RDOJournalItem journalObj = (Redemption.RDOJournalItem)m_objInboxFolder.Items.Add(Redemption.rdoItemType.olJournalItem);
                            if (pstReaderGenericObj.JournalItemToRDOJrnl((PrinoVex.Recovery.Email.JournalItem)item, ref journalObj) == true)
                            {
                                journalObj.SaveAs(itemName, m_iExportAsOption);
                            }
                            Marshal.ReleaseComObject(journalObj);
                        }
                        else if (type == 3)
                        {
                            Redemption.RDODistListItem distObj = (Redemption.RDODistListItem)m_objInboxFolder.Items.Add(Redemption.rdoItemType.olDistributionListItem);
                            if (pstReaderGenericObj.DistListItemToRDODistLst((PrinoVex.Recovery.Email.DistListItem)item, ref distObj) == true)
                            {
                                distObj.SaveAs(itemName, m_iExportAsOption);
                            }
                            Marshal.ReleaseComObject(distObj);
                        }
                    }
                    catch (Exception ex)
                    {
                        /// <summary>
                        ///Catches exception and log exception details in a log file. 
                        /// </summary>
                        m_objLogFile.Fatal( ex.Message );
                        m_objLogFile.Fatal( ex.StackTrace );
                    }
                }
            }
        }

        /// <summary>
        /// export all items
        /// </summary>
        /// <param name="parentNode">tree node to export</param>
        /// <param name="p_ParentRDOFolderObj">node path to write data in</param>
        /// <returns>status flag</returns>
        private bool ExportNode(System.Windows.Forms.TreeNode parentNode, Redemption.RDOFolder p_ParentRDOFolderObj)
        {
            try
            {
                if (parentNode == null || p_ParentRDOFolderObj == null)
                {
                    return false;
                }

                PrinoVex.Recovery.Email.Folder p_ParentFolderObj = (PrinoVex.Recovery.Email.Folder)parentNode.Tag;
                PrinoVex.Recovery.Email.Folder childFolder = null;
                System.Windows.Forms.TreeNode childnode = null;
                if (p_ParentFolderObj == null)
                {
                    return false;
                }

                if (parentNode.Checked == true)
                {
                    exportAllItems(p_ParentRDOFolderObj, p_ParentFolderObj);
                }

                int i = 0;
                while (exportThread.CancellationPending == false && parentNode.Nodes.Count > 0 && i < parentNode.Nodes.Count)
                {
                    childnode = parentNode.Nodes[i++];
                    if (childnode.Checked == true || checkAnySelectedNode(childnode) == true)
                    {
                        childFolder = (PrinoVex.Recovery.Email.Folder)childnode.Tag;
                        if (childFolder == null)
                        {
                            continue;
                        }
                        Redemption.RDOFolder childDir = null;
                        string folderName = childFolder.Name.Replace("%2F", "/").Replace("%5C", "\\").Replace("%25", "%");
                        int index = 0;
                        while (childDir == null && index++ < 50)
                        {
                            try
                            {
                                if (childFolder.DefaultFolderType == "IPF.Contact")
                                {
                                    childDir = p_ParentRDOFolderObj.Folders.Add(folderName, Redemption.rdoDefaultFolders.olFolderContacts);
                                }
                                else if (childFolder.DefaultFolderType == "IPF.Appointment")
                                {
                                    childDir = p_ParentRDOFolderObj.Folders.Add(folderName, Redemption.rdoDefaultFolders.olFolderCalendar);
                                }
                                else if (childFolder.DefaultFolderType == "IPF.Journal")
                                {
                                    childDir = p_ParentRDOFolderObj.Folders.Add(folderName, Redemption.rdoDefaultFolders.olFolderJournal);
                                }
                                else if (childFolder.DefaultFolderType == "IPF.StickyNote")
                                {
                                    childDir = p_ParentRDOFolderObj.Folders.Add(folderName, Redemption.rdoDefaultFolders.olFolderNotes);
                                }
                                else if (childFolder.DefaultFolderType == "IPF.Task")
                                {
                                    childDir = p_ParentRDOFolderObj.Folders.Add(folderName, Redemption.rdoDefaultFolders.olFolderTasks);
                                }
                                else
                                {
                                    childDir = p_ParentRDOFolderObj.Folders.Add(folderName, Redemption.rdoDefaultFolders.olFolderInbox);
                                }
                            }
                            catch (Exception)
                            {
                                foreach (Redemption.RDOFolder temp in p_ParentRDOFolderObj.Folders)
                                {
                                    if (temp.Name.ToLower() == folderName.ToLower())
                                    {
                                        childDir = temp;
                                        break;
                                    }
                                }

                                if (childDir == null)
                                {
                                    folderName = childFolder.Name.Replace("%2F", "/").Replace("%5C", "\\").Replace("%25", "%") + "_" + index.ToString();
                                }
                            }
                        }
                        childFolder.Name = folderName;
                        ExportNode(childnode, childDir);
                    }
                }
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
                return false;
            }
            finally
            {
                if (p_ParentRDOFolderObj != null)
                {
                    Marshal.ReleaseComObject(p_ParentRDOFolderObj);
                }
                p_ParentRDOFolderObj = null;
            }
            return true;
        }

        /// <summary>
        /// Export all items in selected tree node
        /// </summary>
        /// <param name="p_rdoFolder">folder to write data in</param>
        /// <param name="p_FolderObj">tree node to export</param>
        private void exportAllItems(Redemption.RDOFolder p_rdoFolder, PrinoVex.Recovery.Email.Folder p_FolderObj)
        {
            Redemption.RDOMail mailObj = null;
            Redemption.RDOContactItem contobj = null;
            Redemption.RDOAppointmentItem apptobj = null;
            Redemption.RDONoteItem noteObj = null;
            Redemption.RDOTaskItem taskObj = null;
            Redemption.RDOJournalItem journalObj = null;
            Redemption.RDODistListItem distObj = null;

            int i = 0;
            int type;
            object item = null;
            if (m_iTotalItems <= 0)
            {
                return;
            }
            int iOldProgress = m_iExportedItems * 100 / m_iTotalItems;
            int iCurrentProgress = 0;

            while ((exportThread.CancellationPending == false) && (p_FolderObj.TotalRecoverableEmails > 0) && (i < p_FolderObj.TotalRecoverableEmails))
            {
                item = null;
                type = 0;

                m_iExportedItems++;
                iCurrentProgress = m_iExportedItems * 100 / m_iTotalItems;
                if ((iCurrentProgress - iOldProgress) > 2)
                {
                    exportThread.ReportProgress(iCurrentProgress);
                }
                if (p_FolderObj.GetItem(i++, out item, ref type) && (null != item))
                {
                    try
                    {
                        if (type == 4)
                        {
                            mailObj = (Redemption.RDOMail)p_rdoFolder.Items.Add(Redemption.rdoItemType.olMailItem);
                            bool bDraft = ((p_FolderObj.Name.ToUpper() == "DRAFTS"));
                            if (pstReaderGenericObj.EmailItemToRDOMail((PrinoVex.Recovery.Email.EmailItem)item, ref mailObj, bDraft) == true)
                            {
                                mailObj.Save();
                            }
                        }
                        else if (type == 1)
                        {
                            contobj = (Redemption.RDOContactItem)p_rdoFolder.Items.Add(Redemption.rdoItemType.olContactItem);
                            if (pstReaderGenericObj.ContactItemToRDOCont((PrinoVex.Recovery.Email.ContactItem)item, ref contobj) == true)
                            {
                                contobj.Save();
                            }
                        }
                        else if (type == 2)
                        {
                            apptobj = (Redemption.RDOAppointmentItem)p_rdoFolder.Items.Add(Redemption.rdoItemType.olAppointmentItem);
                            if (pstReaderGenericObj.AppointmentItemToRDOAppt((PrinoVex.Recovery.Email.AppointmentItem)item, ref apptobj) == true)
                            {
                                apptobj.Save();
                            }
                        }
                        else if (type == 5)
                        {
                            noteObj = (Redemption.RDONoteItem)p_rdoFolder.Items.Add(Redemption.rdoItemType.olNoteItem);
                            if (pstReaderGenericObj.NoteItemToRDONote((PrinoVex.Recovery.Email.NoteItem)item, ref noteObj) == true)
                            {
                                noteObj.Save();
                            }
                        }
                        else if (type == 6)
                        {
                            taskObj = (Redemption.RDOTaskItem)p_rdoFolder.Items.Add(Redemption.rdoItemType.olTaskItem);
                            if (pstReaderGenericObj.TaskItemToRDOTask((PrinoVex.Recovery.Email.TaskItem)item, ref taskObj) == true)
                            {
                                taskObj.Save();
                            }
                        }
                        else if (type == 13)
                        {
                            journalObj = (Redemption.RDOJournalItem)p_rdoFolder.Items.Add(Redemption.rdoItemType.olJournalItem);
                            if (pstReaderGenericObj.JournalItemToRDOJrnl((PrinoVex.Recovery.Email.JournalItem)item, ref journalObj) == true)
                            {
                                journalObj.Save();
                            }
                        }
                        else if (type == 3)
                        {
                            distObj = (Redemption.RDODistListItem)p_rdoFolder.Items.Add(Redemption.rdoItemType.olDistributionListItem);
                            if (pstReaderGenericObj.DistListItemToRDODistLst((PrinoVex.Recovery.Email.DistListItem)item, ref distObj) == true)
                            {
                                distObj.Save();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        /// <summary>
                        ///Catches exception and log exception details in a log file. 
                        /// </summary>
                        m_objLogFile.Fatal( ex.Message );
                        m_objLogFile.Fatal( ex.StackTrace );
                    }
                    finally
                    {
                        if (mailObj != null)
                        {
                            Marshal.ReleaseComObject(mailObj);
                        }
                        mailObj = null;

                        if (contobj != null)
                        {
                            Marshal.ReleaseComObject(contobj);
                        }
                        contobj = null;

                        if (apptobj != null)
                        {
                            Marshal.ReleaseComObject(apptobj);
                        }
                        apptobj = null;

                        if (noteObj != null)
                        {
                            Marshal.ReleaseComObject(noteObj);
                        }
                        noteObj = null;

                        if (taskObj != null)
                        {
                            Marshal.ReleaseComObject(taskObj);
                        }
                        taskObj = null;

                        if (journalObj != null)
                        {
                            Marshal.ReleaseComObject(journalObj);
                        }
                        journalObj = null;

                        if (distObj != null)
                        {
                            Marshal.ReleaseComObject(distObj);
                        }
                        distObj = null;
                    }
                }
            }
        }

        /// <summary>
        /// check any selection
        /// </summary>
        /// <param name="node">node to check</param>
        /// <returns>is any selection</returns>
        static bool checkAnySelectedNode(System.Windows.Forms.TreeNode node)
        {
            int i = 0;
            bool bSelection = false;
            try
            {
                while (i < node.Nodes.Count && bSelection == false)
                {
                    if (node.Nodes[i].Checked == true)
                    {
                        bSelection = true;
                    }
                    else if (node.Nodes[i].Nodes.Count > 0)
                    {
                        bSelection = checkAnySelectedNode(node.Nodes[i]);
                    }
                    i++;
                }
                return bSelection;
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
                return bSelection;
            }
        }

        /// <summary>
        /// Export selected node in new pst file
        /// </summary>
        private void exportThread_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (pstReaderGenericObj == null)
            {
                m_strDisplayMsg = "Failed to export : Pls Scan OST prior to export";
                return;
            }

            Redemption.RDOSession session = null;
            Redemption.RDOPstStore oStore = null;
            Redemption.RDOFolder pst = null;

            try
            {
                session = new Redemption.RDOSessionClass();
                if (session == null)
                {
                    m_strDisplayMsg = "Failed to export : Unable to create Session.";
                    return;
                }
                oStore = session.LogonPstStore(m_StrExportFilePath, 1, "PrinoVex OST Recovery", null, null);
                if (oStore == null)
                {
                    m_strDisplayMsg = "Failed to export : Unable to create PST store.";
                    return;
                }
                oStore.ValidateIPMTree();
                pst = oStore.IPMRootFolder;
            }
            catch (Exception ex)
            {
                m_strDisplayMsg = "Failed to export : Error creating pst store.";
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
                return;
            }

            try
            {
                System.Windows.Forms.TreeNode parentNode = null;

                if (folderTree.Nodes.Count > 0)
                {
                    parentNode = folderTree.Nodes[0];
                }

                m_iExportedItems = 0;
                m_iTotalItems = 0;
                totalSelectedItems(parentNode);

                if ((ExportNode(parentNode, pst) == true) && (m_strDisplayMsg == ""))
                {
                    if (exportThread.CancellationPending == false)
                    {
                        m_strDisplayMsg = "Export completed successfully.";
                    }
                    else
                    {
                        m_strDisplayMsg = "Export aborted by user.";
                    }
                }
                else
                {
                    if (exportThread.CancellationPending == true)
                    {
                        m_strDisplayMsg = "Export aborted by user.";
                    }
                    else
                    {
                        m_strDisplayMsg = "Failed to export.";
                    }
                }
                GC.Collect();
                if (session != null)
                {
                    if (session.LoggedOn)
                    {
                        session.Logoff();
                    }
                }
                pst = null;
                oStore = null;
                session = null;
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
                return;
            }
            finally
            {
                if (pst != null)
                {
                    Marshal.ReleaseComObject(pst);
                }
                pst = null;

                if (oStore != null)
                {
                    Marshal.ReleaseComObject(oStore);
                }
                oStore = null;

                if (session != null)
                {
                    Marshal.ReleaseComObject(session);
                }
                session = null;
            }
        }

        private void exportThread_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage >= 100)
            {
                progressBar.Value = 100;
                progressPercentLabel.Text = "100 %";
                return;
            }
            progressBar.Value = e.ProgressPercentage;
            progressPercentLabel.Text = e.ProgressPercentage.ToString() + " %";
        }

        private void exportThread_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            progressStatusLabel.Visible = true;
            progressBar.Value = 100;
            progressPercentLabel.Text = "100 %";
            progressStatusLabel.Text = m_strDisplayMsg;
            PrinoVex.Gadgets.Util.ShowAlert("PrinoVex OST Recovery", m_strDisplayMsg);
            progressBar.Value = 0;
            progressPercentLabel.Text = "0 %";
            progressStatusLabel.Text = "Ready";
            progressBar.Visible = false;
            progressPercentLabel.Visible = false;
            m_bWorkInProgressFlag = false;

            enableAllControls();
        }

        /// <summary>
        /// Open ost file and populate
        /// </summary>
        private void openPSTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_bWorkInProgressFlag == true)
            {
                PrinoVex.Gadgets.Util.ShowAlert("PrinoVex OST Recovery", "Another work in progress, Please wait till it finish.");
                return;
            }
            if (browse() == true)
            {
                closeToolStripMenuItem_Click(sender, e);
                m_bWorkInProgressFlag = true;
                if (recover() == true)
                {
                    m_bRecoverFlag = true;
                }
            }
        }

        private void openScanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_bWorkInProgressFlag == true)
            {
                PrinoVex.Gadgets.Util.ShowAlert("PrinoVex OST Recovery", "Another work in progress, Please wait till it finish.");
                return;
            }
        }

        private PrinoVex.Recovery.Email.PSTReader32Bit loadScan(string fileName)
        {
            if (m_bWorkInProgressFlag == true)
            {
                PrinoVex.Gadgets.Util.ShowAlert("PrinoVex OST Recovery", "Another work in progress, Please wait till it finish.");
                return null;
            }
            System.IO.Stream objStream = null;
            PrinoVex.Recovery.Email.PSTReader32Bit objPSTReader = null;
            try
            {
                IFormatter formatter = new BinaryFormatter();
                objStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None);
                int iDataVersion = (int)formatter.Deserialize(objStream);
                if (iDataVersion == 1)
                {
                    PrinoVex.Gadgets.Util.ShowAlert("PrinoVex OST Recovery", "Data saved is of different version, Pls scan again.");
                    return null;
                }
                else
                {
                    objPSTReader = (PrinoVex.Recovery.Email.PSTReader32Bit)formatter.Deserialize(objStream);
                }
            }
            catch
            {
            }
            finally
            {
                if (objStream != null)
                {
                    objStream.Close();
                }
            }
            return objPSTReader;
        }

        /// <summary>
        /// save current scan to .sor file
        /// </summary>
        private void saveScanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_bWorkInProgressFlag == true)
            {
                PrinoVex.Gadgets.Util.ShowAlert("PrinoVex OST Recovery", "Another work in progress, Please wait till it finish.");
                return;
            }
            if (m_bRecoverFlag == false || pstReaderObj == null)
            {
                PrinoVex.Gadgets.Util.ShowAlert("PrinoVex OST Recovery", "Pls Scan OST file first to save scan.");
                return;
            }
            SaveFileDialog objSaveDialog = new SaveFileDialog();
            objSaveDialog.Title = "Save Scan";
            objSaveDialog.Filter = "PrinoVex MS Outlook Recovery(*.sor)|*.sor";
            objSaveDialog.FilterIndex = 1;
            objSaveDialog.DefaultExt = "sor";
            objSaveDialog.OverwritePrompt = true;
            objSaveDialog.RestoreDirectory = true;
            objSaveDialog.ValidateNames = true;
            if (objSaveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                saveScan(pstReaderObj, objSaveDialog.FileName);
                PrinoVex.Gadgets.Util.ShowAlert("PrinoVex OST Recovery", objSaveDialog.FileName);
            }
            objSaveDialog.Dispose();
            objSaveDialog = null;
        }

        private void saveScan(PrinoVex.Recovery.Email.PSTReader32Bit p_pstReaderObj, string fileName)
        {
            if (m_bWorkInProgressFlag == true)
            {
                PrinoVex.Gadgets.Util.ShowAlert("PrinoVex OST Recovery", "Another work in progress, Please wait till it finish.");
                return;
            }
            System.IO.Stream objStream = null;
            try
            {
                IFormatter formatter = new BinaryFormatter();
                objStream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                formatter.Serialize(objStream, 1);
                formatter.Serialize(objStream, p_pstReaderObj);
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal(ex.StackTrace);
                return;
            }
            finally
            {
                if (objStream != null)
                {
                    objStream.Close();
                }
            }
        }

        /// <summary>
        /// export selected tree node in new pst file
        /// </summary>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (PrinoVex.Gadgets.Util.IsFullVersion() == true)
            {
                if (m_bWorkInProgressFlag == true)
                {
                    PrinoVex.Gadgets.Util.ShowAlert("PrinoVex OST Recovery", "Another work in progress, Please wait till it finish.");
                    return;
                }
                if (m_bRecoverFlag == false || pstReaderGenericObj == null)
                {
                    PrinoVex.Gadgets.Util.ShowAlert("PrinoVex OST Recovery", "Pls Scan OST file prior to export.");
                    return;
                }
                exportAsPST();
            }
            else
            {
                PrinoVex.Gadgets.Util.ShowAlert("PrinoVex OST Recovery", "Please purchase full version to recover OST file.");
                return;
            }
         }

        private void recoverAsEMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (PrinoVex.Gadgets.Util.IsFullVersion() == true)
            {
                if (m_bWorkInProgressFlag == true)
                {
                    PrinoVex.Gadgets.Util.ShowAlert("PrinoVex OST Recovery", "Another work in progress, Please wait till it finish.");
                    return;
                }
                if (m_bRecoverFlag == false || pstReaderGenericObj == null)
                {
                    PrinoVex.Gadgets.Util.ShowAlert("PrinoVex OST Recovery", "Pls Scan OST file prior to export.");
                    return;
                }
                exportAsEML();
            }
            else
            {
                PrinoVex.Gadgets.Util.ShowAlert("PrinoVex OST Recovery", "Please purchase full version to recover OST file.");
                return;
            }
        }

        private void exportAsEML()
        {
            System.Windows.Forms.TreeNode parentNode;
            try
            {
                parentNode = folderTree.Nodes[0];
                if (parentNode.Checked == false && checkAnySelectedNode(parentNode) == false)
                {
                    PrinoVex.Gadgets.Util.ShowAlert("PrinoVex OST Recovery", "Pls select a folder to export.");
                    return;
                }
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal(ex.StackTrace);
                return;
            }
            FolderBrowserDialog folderBrowser = new FolderBrowserDialog();
            folderBrowser.RootFolder = System.Environment.SpecialFolder.MyComputer;
            folderBrowser.ShowNewFolderButton = true;
            if (folderBrowser.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                m_bWorkInProgressFlag = true;
                disableAllControls();
                this.exportThreadAsEML.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.exportThreadAsEML_ProgressChanged);
                progressBar.Visible = true;
                progressPercentLabel.Visible = true;
                progressStatusLabel.Text = "Recovering OST file...";

                m_StrExportFolderPath = folderBrowser.SelectedPath;
                m_strDisplayMsg = "";
                exportThreadAsEML.RunWorkerAsync();
            }
            folderBrowser.Dispose();
            folderBrowser = null;
            return;
        }

        private void exportThreadAsEML_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (pstReaderGenericObj == null)
            {
                m_strDisplayMsg = "Failed to export : Pls Scan OST prior to export.";
                return;
            }

            System.IO.DirectoryInfo dir = null;
            m_strExportRootDir = m_StrExportFolderPath + "\\PrinoVex OST Recovery_" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss");
            try
            {
                int index = 0;
                while (dir == null && index++ < 50)
                {
                    try
                    {
                        dir = System.IO.Directory.CreateDirectory(m_strExportRootDir);
                    }
                    catch (Exception ex)
                    {
                        /// <summary>
                        ///Catches exception and log exception details in a log file. 
                        /// </summary>
                        m_objLogFile.Fatal( ex.Message );
                        m_objLogFile.Fatal( ex.StackTrace );
                        m_strExportRootDir = m_StrExportFolderPath + "\\PrinoVex OST Recovery__" + index + "__" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss");
                    }
                }
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
            }
            if (dir == null)
            {
                m_strDisplayMsg = "Failed to export : Error creating destination folder.";
                return;
            }

            Redemption.RDOSession session = null;
            Redemption.RDOPstStore oStore = null;

            try
            {
                session = new Redemption.RDOSessionClass();
                if (session == null)
                {
                    m_strDisplayMsg = "Failed to export : Unable to create Session.";
                    return;
                }

                m_strTempPSTFilePath = System.IO.Path.GetTempPath() +
                          System.IO.Path.GetFileNameWithoutExtension(System.IO.Path.GetTempFileName()) + ".pst";

                int count = 0;
                while (oStore == null && count++ < 50)
                {
                    try
                    {
                        oStore = session.LogonPstStore(m_strTempPSTFilePath, 1, "PrinoVex OST Recovery", null, null);
                    }
                    catch (Exception ex)
                    {
                        /// <summary>
                        ///Catches exception and log exception details in a log file. 
                        /// </summary>
                        m_objLogFile.Fatal( ex.Message );
                        m_objLogFile.Fatal( ex.StackTrace );
                        m_strTempPSTFilePath = System.IO.Path.GetTempPath() +
                              System.IO.Path.GetFileNameWithoutExtension(System.IO.Path.GetTempFileName()) + "__" + count + "__" + ".pst";
                    }
                }

                if (oStore == null)
                {
                    m_strDisplayMsg = "Failed to export : Unable to create PST store.";
                    return;
                }
                oStore.ValidateIPMTree();
                Redemption.RDOFolder pst = oStore.IPMRootFolder;
                m_objInboxFolder = oStore.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderInbox);
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
                m_strDisplayMsg = "Failed to export : Error creating pst store.";
                return;
            }

            System.Windows.Forms.TreeNode parentNode = null;

            if (folderTree.Nodes.Count > 0)
            {
                parentNode = folderTree.Nodes[0];
            }

            m_iExportedItems = 0;
            m_iTotalItems = 0;
            totalSelectedItems(parentNode);

            m_iExportAsOption = (int)Redemption.rdoSaveAsType.olRFC822;
            m_strExportAsExtension = ".eml";

            if ((ExportNodeAsEML(parentNode, dir) == true) && (m_strDisplayMsg == ""))
            {
                if (exportThreadAsEML.CancellationPending == false)
                {
                    m_strDisplayMsg = "Export completed successfully.";
                }
                else
                {
                    m_strDisplayMsg = "Export aborted by user.";
                }
            }
            else
            {
                if (exportThreadAsEML.CancellationPending == true)
                {
                    m_strDisplayMsg = "Export aborted by user.";
                }
                else
                {
                    m_strDisplayMsg = "Failed to export.";
                }
            }
            GC.Collect();
            if (session != null)
            {
                if (session.LoggedOn == true)
                {
                    session.Logoff();
                }
            }
            System.IO.File.Delete(m_strTempPSTFilePath);
            oStore = null;
            session = null;
            return;
        }

        private void exportThreadAsEML_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage >= 100)
            {
                progressBar.Value = 100;
                progressPercentLabel.Text = "100 %";
                return;
            }
            progressBar.Value = e.ProgressPercentage;
            progressPercentLabel.Text = e.ProgressPercentage.ToString() + " %";
        }

        private void exportThreadAsEML_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            progressStatusLabel.Visible = true;
            progressBar.Value = 100;
            progressPercentLabel.Text = "100 %";
            progressStatusLabel.Text = m_strDisplayMsg;
            PrinoVex.Gadgets.Util.ShowAlert("PrinoVex OST Recovery", m_strDisplayMsg);
            progressBar.Value = 0;
            progressPercentLabel.Text = "0 %";
            progressStatusLabel.Text = "Ready";
            progressBar.Visible = false;
            progressPercentLabel.Visible = false;
            m_bWorkInProgressFlag = false;
            enableAllControls();
        }

        private void recoverAsMSGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (PrinoVex.Gadgets.Util.IsFullVersion() == true)
            {
                if (m_bWorkInProgressFlag == true)
                {
                    PrinoVex.Gadgets.Util.ShowAlert("PrinoVex OST Recovery", "Another work in progress, Please wait till it finish.");
                    return;
                }
                if (m_bRecoverFlag == false || pstReaderGenericObj == null)
                {
                    PrinoVex.Gadgets.Util.ShowAlert("PrinoVex OST Recovery", "Pls Scan OST file prior to export.");
                    return;
                }
                exportAsMSG();
            }
            else
            {
                PrinoVex.Gadgets.Util.ShowAlert("PrinoVex OST Recovery", "Please purchase full version to recover OST file.");
                return;
            }
        }

        private void exportAsMSG()
        {
            System.Windows.Forms.TreeNode parentNode;
            try
            {
                parentNode = folderTree.Nodes[0];
                if (parentNode.Checked == false && checkAnySelectedNode(parentNode) == false)
                {
                    PrinoVex.Gadgets.Util.ShowAlert("PrinoVex OST Recovery", "Pls select a folder to export.");
                    return;
                }
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
                return;
            }
            FolderBrowserDialog folderBrowser = new FolderBrowserDialog();
            folderBrowser.RootFolder = System.Environment.SpecialFolder.MyComputer;
            folderBrowser.ShowNewFolderButton = true;
            if (folderBrowser.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                m_bWorkInProgressFlag = true;
                disableAllControls();
                this.exportThreadAsMSG.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.exportThreadAsMSG_ProgressChanged);
                progressBar.Visible = true;
                progressPercentLabel.Visible = true;
                progressStatusLabel.Text = "Recovering OST file...";

                m_StrExportFolderPath = folderBrowser.SelectedPath;
                m_strDisplayMsg = "";
                exportThreadAsMSG.RunWorkerAsync();
            }
            folderBrowser.Dispose();
            folderBrowser = null;
            return;
        }

        private void exportThreadAsMSG_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (pstReaderGenericObj == null)
            {
                m_strDisplayMsg = "Failed to export : Pls Scan OST prior to export.";
                return;
            }

            System.IO.DirectoryInfo dir = null;
            m_strExportRootDir = m_StrExportFolderPath + "\\PrinoVex OST Recovery_" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss");
            try
            {
                int index = 0;
                while (dir == null && index++ < 50)
                {
                    try
                    {
                        dir = System.IO.Directory.CreateDirectory(m_strExportRootDir);
                    }
                    catch (Exception ex)
                    {
                        /// <summary>
                        ///Catches exception and log exception details in a log file. 
                        /// </summary>
                        m_objLogFile.Fatal( ex.Message );
                        m_objLogFile.Fatal( ex.StackTrace );
                        m_strExportRootDir = m_StrExportFolderPath + "\\PrinoVex OST Recovery__" + index + "__" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss");
                    }
                }
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
            }
            if (dir == null)
            {
                m_strDisplayMsg = "Failed to export : Error creating destination folder.";
                return;
            }

            Redemption.RDOSession session = null;
            Redemption.RDOPstStore oStore = null;

            try
            {
                session = new Redemption.RDOSessionClass();
                if (session == null)
                {
                    m_strDisplayMsg = "Failed to export : Unable to create Session.";
                    return;
                }

                m_strTempPSTFilePath = System.IO.Path.GetTempPath() +
                      System.IO.Path.GetFileNameWithoutExtension(System.IO.Path.GetTempFileName()) + ".pst";

                int count = 0;
                while (oStore == null && count++ < 50)
                {
                    try
                    {
                        oStore = session.LogonPstStore(m_strTempPSTFilePath, 1, "PrinoVex OST Recovery", null, null);
                    }
                    catch (Exception ex)
                    {
                        /// <summary>
                        ///Catches exception and log exception details in a log file. 
                        /// </summary>
                        m_objLogFile.Fatal( ex.Message );
                        m_objLogFile.Fatal( ex.StackTrace );
                        m_strTempPSTFilePath = System.IO.Path.GetTempPath() +
                              System.IO.Path.GetFileNameWithoutExtension(System.IO.Path.GetTempFileName()) + "__" + count + "__" + ".pst";
                    }
                }

                if (oStore == null)
                {
                    m_strDisplayMsg = "Failed to export : Unable to create PST store.";
                    return;
                }
                oStore.ValidateIPMTree();
                Redemption.RDOFolder pst = oStore.IPMRootFolder;
                m_objInboxFolder = oStore.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderInbox);
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
                m_strDisplayMsg = "Failed to export : Error creating pst store.";
                return;
            }

            System.Windows.Forms.TreeNode parentNode = null;

            if (folderTree.Nodes.Count > 0)
            {
                parentNode = folderTree.Nodes[0];
            }

            m_iExportedItems = 0;
            m_iTotalItems = 0;
            totalSelectedItems(parentNode);

            m_iExportAsOption = (int)Redemption.rdoSaveAsType.olMSG;
            m_strExportAsExtension = ".msg";

            if ((ExportNodeAsMSG(parentNode, dir) == true) && (m_strDisplayMsg == ""))
            {
                if (exportThreadAsMSG.CancellationPending == false)
                {
                    m_strDisplayMsg = "Export completed successfully.";
                }
                else
                {
                    m_strDisplayMsg = "Export aborted by user.";
                }
            }
            else
            {
                if (exportThreadAsMSG.CancellationPending == true)
                {
                    m_strDisplayMsg = "Export aborted by user.";
                }
                else
                {
                    m_strDisplayMsg = "Failed to export.";
                }
            }
            System.GC.Collect();
            if (session != null)
            {
                if (session.LoggedOn == true)
                {
                    session.Logoff();
                }
            }
            System.IO.File.Delete(m_strTempPSTFilePath);
            oStore = null;
            session = null;
            return;
        }

        private void exportThreadAsMSG_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage >= 100)
            {
                progressBar.Value = 100;
                progressPercentLabel.Text = "100 %";
                return;
            }
            progressBar.Value = e.ProgressPercentage;
            progressPercentLabel.Text = e.ProgressPercentage.ToString() + " %";
        }

        private void exportThreadAsMSG_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            progressStatusLabel.Visible = true;
            progressBar.Value = 100;
            progressPercentLabel.Text = "100 %";
            progressStatusLabel.Text = m_strDisplayMsg;
            PrinoVex.Gadgets.Util.ShowAlert("PrinoVex OST Recovery", m_strDisplayMsg);
            progressBar.Value = 0;
            progressPercentLabel.Text = "0 %";
            progressStatusLabel.Text = "Ready";
            progressBar.Visible = false;
            progressPercentLabel.Visible = false;
            m_bWorkInProgressFlag = false;
            enableAllControls();
        }

        internal void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int i = 0;
            if (m_bWorkInProgressFlag == true && PrinoVex.Gadgets.Util.ShowAlert("PrinoVex OST Recovery", "Previous work in progress, Are you sure you want to cancel it ?", PrinoVex.Gadgets.Choice.YESNO) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            if (scanThread.IsBusy == true)
            {
                i = 0;
                scanThread.CancelAsync();
                pstReaderGenericObj.Stop = true;
                while (scanThread.CancellationPending == true && i++ < 60)
                {
                    System.Threading.Thread.Sleep(50);
                }
            }
            if (exportThread.IsBusy == true)
            {
                i = 0;
                exportThread.CancelAsync();
                while (exportThread.CancellationPending == true && i++ < 60)
                {
                    System.Threading.Thread.Sleep(50);
                }
            }
            m_bRecoverFlag = false;
            m_bWorkInProgressFlag = false;
            folderTree.Nodes.Clear();
            contentGrid.Rows.Clear();
            contentGrid.Columns.Clear();
            folderTree.Nodes.Add("Top of Personal Folders", "Top of Personal Folders", "Outlook.ico", "Outlook.ico");
            if (sender.ToString() != "Open OST")
            {
                int index = this.Text.IndexOf(":");
                if (index != -1 && closeToolStripMenuItem.Enabled == true)
                {
                    this.Text = this.Text.Substring(0, index);
                }
            }
            disableAllControls();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void fileToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Click file menu.";
        }

        private void fileToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Ready";
        }

        private void openPSTToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Click to open ost file";
        }

        private void openPSTToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Ready";
        }

        private void openScanToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Click to open saved scan(*.ssf) from file";
        }

        private void openScanToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Ready";
        }

        private void saveScanToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Click to save current scan to file(*.ssf)";
        }

        private void saveScanToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Ready";
        }

        private void exportToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Click to recover corrupt file and save on desired destination";
        }

        private void exportToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Ready";
        }

        private void recoverAsEMLToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Click to recover corrupt file and save on desired destination in EML format";
        }

        private void recoverAsEMLToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Ready";
        }

        private void recoverAsMSGToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Click to recover corrupt file and save on desired destination in MSG format";
        }

        private void recoverAsMSGToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Ready";
        }

        private void closeToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Click to close current scanned file";
        }

        private void closeToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Ready";
        }

        private void exitToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Click to exit program";
        }

        private void exitToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Ready";
        }

        private void aboutUsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrinoVex.Gadgets.Util.ShowAboutUs(ConfigurationManager.AppSettings["AppName"], ConfigurationManager.AppSettings["Version"], "www.vendor-site.example");
        }

        private void helpContentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "Help.chm");
        }

        private void activateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrinoVex.Gadgets.Util.ActivateProduct("PrinoVex OST Recovery");
            if (PrinoVex.Gadgets.Util.IsFullVersion() == true)
            {
                this.Text = ConfigurationSettings.AppSettings.Get("AppName") + " - Full Version";
                activateToolStripMenuItem.Enabled = false;
            }
            else
            {
                this.Text = ConfigurationSettings.AppSettings.Get("AppName") + "- Demo Version";
                activateToolStripMenuItem.Enabled = true;
            }
        }

        private void visitWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("IExplore.exe", "http://www.product-home.example");
        }

        private void contactSupportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("IExplore.exe", "http://support.example/messenger/chat.html");
        }

        private void checkPrerequisiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            checkPrerequisite(false);
        }

        private void helpToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Click help menu.";
        }

        private void helpToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Ready";
        }

        private void aboutUsToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Click to see about us.";
        }

        private void aboutUsToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Ready";
        }

        private void helpContentsToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Click to see help file.";
        }

        private void helpContentsToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Ready";
        }

        private void activateToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Click to activate product to full version";
        }

        private void activateToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Ready";
        }

        private void visitWebsiteToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Click to visit OST recovery homepage";
        }

        private void visitWebsiteToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Ready";
        }

        private void contactToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Click to contact PrinoVex online support";
        }

        private void contactToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Ready";
        }

        private void checkPrerequisiteToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Click to check prerequisite";
        }

        private void checkPrerequisiteToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Ready";
        }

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
            saveScanToolStripMenuItem_Click(sender, e);
        }

        private void Menu_ExportPST_Click(object sender, EventArgs e)
        {
            exportToolStripMenuItem_Click(sender, e);
        }

        private void Menu_ExportAsEML_Click(object sender, EventArgs e)
        {
            recoverAsEMLToolStripMenuItem_Click(sender, e);
        }

        private void Menu_ExportAsMSG_Click(object sender, EventArgs e)
        {
            recoverAsMSGToolStripMenuItem_Click(sender, e);
        }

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
            exitToolStripMenuItem_Click(sender, e);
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

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ((m_bWorkInProgressFlag == true && PrinoVex.Gadgets.Util.ShowAlert("PrinoVex OST Recovery", "Previous work in progress, Are you sure you want to cancel it ?", PrinoVex.Gadgets.Choice.YESNO) == System.Windows.Forms.DialogResult.No)
                || (m_bWorkInProgressFlag == false && PrinoVex.Gadgets.Util.ShowAlert("PrinoVex OST Recovery", "Are you sure, you want to exit ?", PrinoVex.Gadgets.Choice.YESNO) == System.Windows.Forms.DialogResult.No))
            {
                e.Cancel = true;
                return;
            }
            m_bWorkInProgressFlag = false;
            closeToolStripMenuItem_Click(sender, e);
        }

        private void doSplash()
        {
            try
            {
                PrinoVex.Recovery.OST.SplashScreen objFrm = new PrinoVex.Recovery.OST.SplashScreen();
                objFrm.Show();
                objFrm.Opacity = 1.0;
                objFrm.Update();
                System.Threading.Thread.Sleep(3000);
                objFrm.Close();
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
            }
        }

        private void checkPrerequisite(bool checkOnce)
        {
            try
            {
                PrinoVex.Gadgets.Requisite objPreequisite = new PrinoVex.Gadgets.Requisite();
                objPreequisite.AccessToFileSystem = true;
                objPreequisite.Outlook = true;
                objPreequisite.OutlookConfigured = true;
                objPreequisite.Redemption = true;

                PrinoVex.Gadgets.Util.CheckPrerequisite(objPreequisite, checkOnce);
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
            }
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            disableAllControls();
            try
            {
                if (PrinoVex.Gadgets.Util.IsFullVersion() == true)
                {
                    this.Text = ConfigurationSettings.AppSettings.Get("AppName") + " - Full Version";
                    activateToolStripMenuItem.Enabled = false;
                }
                else
                {
                    this.Text = ConfigurationSettings.AppSettings.Get("AppName") + " - Demo Version";
                    activateToolStripMenuItem.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
            }
        }

        private void folderTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                if (m_bPopulatingItems)
                {
                    return;
                }

                m_bPopulatingItems = true;
                System.Windows.Forms.TreeNode parentNode = e.Node;
                contentGrid.Columns.Clear();
                populateData(parentNode);
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
                return;
            }
        }

        private void folderTree_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                System.Windows.Forms.TreeNode parentNode = e.Node;
                if (parentNode.Nodes.Count > 0)
                {
                    foreach (System.Windows.Forms.TreeNode childNode in parentNode.Nodes)
                    {
                        childNode.Checked = parentNode.Checked;
                    }
                }
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
            }
        }

        private bool populateData(System.Windows.Forms.TreeNode p_SelectedNode)
        {
            if (p_SelectedNode == null)
            {
                m_bPopulatingItems = false;
                return false;
            }
            contentGrid.Rows.Clear();
            contentGrid.Columns.Clear();

            PrinoVex.Recovery.Email.Folder objFldr = (PrinoVex.Recovery.Email.Folder)p_SelectedNode.Tag;
            if (objFldr == null || objFldr.AbsolutePath == "IPMRoot\\Top of Personal Folders" && objFldr.TotalRecoverableEmails == 0)
            {
                m_bPopulatingItems = false;
                return false;
            }

            string imgKey = printDataGridHeader(p_SelectedNode);
            int totalItems = objFldr.TotalRecoverableEmails;
            object item = null;
            int itemType = 0;
            int msgSize = 0;
            string subject = "";
            string fullName = "";
            string senderName = "";
            string companyName = "";
            string fileAs = "";
            string receivedTime = "";
            string categories = "";
            string busTelNo = "";
            string busFaxNo = "";
            string homeTelNo = "";
            string mobTelNo = "";
            string msgEntryType = "";
            string msgJournalType = "";
            DateTime dt = new DateTime();
            string msgEntryDate = "";
            string msgEntryDuration = "";
            string msgTaskStatus = "";
            string msgDueDate = "";
            string msgTaskPercComplete = "";
            string msgApptLocation = "";
            string msgApptStart = "";
            string msgApptEnd = "";
            string msgApptRecPattern = "";
            string msgCreationTime = "";
            string msgBodySize = "";
            int iSize;
            int count = 0;
            int status;
            for (count = 0; count < totalItems && count < 500; count++)
            {
                try
                {
                    if (objFldr.GetItem(count, out item, ref itemType) == false || item == null)
                    {
                        continue;
                    }
                    msgEntryType = "IPM.Note";
                    fullName = "";
                    companyName = "";
                    fileAs = "";
                    categories = "";
                    busTelNo = "";
                    busFaxNo = "";
                    homeTelNo = "";
                    mobTelNo = "";
                    msgSize = 0;
                    subject = "";
                    senderName = "";
                    receivedTime = "";
                    msgJournalType = "";
                    msgEntryDate = "";
                    msgEntryDuration = "";
                    msgTaskStatus = "";
                    msgDueDate = "";
                    msgTaskPercComplete = "";
                    msgApptLocation = "";
                    msgApptStart = "";
                    msgApptEnd = "";
                    msgApptRecPattern = "";
                    msgCreationTime = "";
                    msgBodySize = "";
                    if (itemType == 4)
                    {
                        msgEntryType = "IPM.Note";
                        senderName = ((PrinoVex.Recovery.Email.EmailItem)item).SenderName;
                        subject = ((PrinoVex.Recovery.Email.EmailItem)item).Subject;
                        dt = ((PrinoVex.Recovery.Email.EmailItem)item).ReceivedTime;
                        receivedTime = dt.ToString();
                        msgSize = ((PrinoVex.Recovery.Email.EmailItem)item).Size;
                    }
                    else if (itemType == 1)
                    {
                        msgEntryType = "IPM.Contact";
                        fullName = ((PrinoVex.Recovery.Email.ContactItem)item).FullName;
                        companyName = ((PrinoVex.Recovery.Email.ContactItem)item).CompanyName;
                        fileAs = ((PrinoVex.Recovery.Email.ContactItem)item).FileAs;
                        categories = ((PrinoVex.Recovery.Email.ContactItem)item).Categories;
                        busTelNo = ((PrinoVex.Recovery.Email.ContactItem)item).BusinessTelephoneNumber;
                        busFaxNo = ((PrinoVex.Recovery.Email.ContactItem)item).BusinessFaxNumber;
                        homeTelNo = ((PrinoVex.Recovery.Email.ContactItem)item).HomeTelephoneNumber;
                        mobTelNo = ((PrinoVex.Recovery.Email.ContactItem)item).MobileTelephoneNumber;
                        msgSize = ((PrinoVex.Recovery.Email.ContactItem)item).Size;
                        senderName = ((PrinoVex.Recovery.Email.ContactItem)item).SenderName;
                        subject = ((PrinoVex.Recovery.Email.ContactItem)item).Subject;
                        dt = ((PrinoVex.Recovery.Email.ContactItem)item).ReceivedTime;
                        receivedTime = dt.ToString();
                    }
                    else if (itemType == 2)
                    {
                        msgEntryType = "IPM.Appointment";
                        subject = ((PrinoVex.Recovery.Email.AppointmentItem)item).Subject;
                        msgApptLocation = ((PrinoVex.Recovery.Email.AppointmentItem)item).Location;
                        dt = ((PrinoVex.Recovery.Email.AppointmentItem)item).Start;
                        msgApptStart = dt.ToString();
                        dt = ((PrinoVex.Recovery.Email.AppointmentItem)item).End;
                        msgApptEnd = dt.ToString();
                        msgApptRecPattern = ((PrinoVex.Recovery.Email.AppointmentItem)item).RecurrencePattern;
                        categories = ((PrinoVex.Recovery.Email.AppointmentItem)item).Categories;
                        msgSize = ((PrinoVex.Recovery.Email.AppointmentItem)item).Size;
                        senderName = ((PrinoVex.Recovery.Email.AppointmentItem)item).SenderName;
                        subject = ((PrinoVex.Recovery.Email.AppointmentItem)item).Subject;
                        dt = ((PrinoVex.Recovery.Email.AppointmentItem)item).ReceivedTime;
                        receivedTime = dt.ToString();
                    }
                    else if (itemType == 5)
                    {
                        msgEntryType = "IPM.StickyNote";
                        subject = ((PrinoVex.Recovery.Email.NoteItem)item).Subject;
                        dt = ((PrinoVex.Recovery.Email.NoteItem)item).CreationTime;
                        msgCreationTime = dt.ToString();
                        categories = ((PrinoVex.Recovery.Email.NoteItem)item).Categories;
                        msgSize = ((PrinoVex.Recovery.Email.NoteItem)item).Size;
                        senderName = ((PrinoVex.Recovery.Email.NoteItem)item).SenderName;
                        subject = ((PrinoVex.Recovery.Email.NoteItem)item).Subject;
                        dt = ((PrinoVex.Recovery.Email.NoteItem)item).ReceivedTime;
                        receivedTime = dt.ToString();
                    }
                    else if (itemType == 6)
                    {
                        msgEntryType = "IPM.Task";
                        subject = ((PrinoVex.Recovery.Email.TaskItem)item).Subject;
                        status = ((PrinoVex.Recovery.Email.TaskItem)item).Status;
                        switch (status)
                        {
                            case 0:
                                msgTaskStatus = "Not Started";
                                break;
                            case 1:
                                msgTaskStatus = "In Progress";
                                break;
                            case 2:
                                msgTaskStatus = "Completed";
                                break;
                            case 3:
                                msgTaskStatus = "Waiting on someone else";
                                break;
                            case 4:
                                msgTaskStatus = "Deferred";
                                break;
                        }
                        dt = ((PrinoVex.Recovery.Email.TaskItem)item).DueDate;
                        msgDueDate = dt.ToString();
                        int percent = ((PrinoVex.Recovery.Email.TaskItem)item).PercentComplete;
                        msgTaskPercComplete = percent.ToString();
                        categories = ((PrinoVex.Recovery.Email.TaskItem)item).Categories;
                        msgSize = ((PrinoVex.Recovery.Email.TaskItem)item).Size;
                        senderName = ((PrinoVex.Recovery.Email.TaskItem)item).SenderName;
                        subject = ((PrinoVex.Recovery.Email.TaskItem)item).Subject;
                        dt = ((PrinoVex.Recovery.Email.TaskItem)item).ReceivedTime;
                        receivedTime = dt.ToString();
                    }
                    else if (itemType == 13)
                    {
                        msgEntryType = "IPM.Journal";
                        msgJournalType = ((PrinoVex.Recovery.Email.JournalItem)item).Type;
                        subject = ((PrinoVex.Recovery.Email.JournalItem)item).Subject;
                        dt = ((PrinoVex.Recovery.Email.JournalItem)item).Start;
                        msgEntryDate = dt.ToString();
                        status = ((PrinoVex.Recovery.Email.JournalItem)item).Duration;
                        msgEntryDuration = status.ToString();
                        categories = ((PrinoVex.Recovery.Email.JournalItem)item).Categories;
                        msgSize = ((PrinoVex.Recovery.Email.JournalItem)item).Size;
                        senderName = ((PrinoVex.Recovery.Email.JournalItem)item).SenderName;
                        subject = ((PrinoVex.Recovery.Email.JournalItem)item).Subject;
                        dt = ((PrinoVex.Recovery.Email.JournalItem)item).ReceivedTime;
                        receivedTime = dt.ToString();
                    }
                    else if (itemType == 3)
                    {
                        msgEntryType = "IPM.DistList";
                        fullName = ((PrinoVex.Recovery.Email.DistListItem)item).DLName;
                        companyName = ((PrinoVex.Recovery.Email.DistListItem)item).Companies;
                        fileAs = ((PrinoVex.Recovery.Email.DistListItem)item).FileAs;
                        categories = ((PrinoVex.Recovery.Email.DistListItem)item).Categories;
                        msgSize = ((PrinoVex.Recovery.Email.DistListItem)item).Size;
                        senderName = ((PrinoVex.Recovery.Email.DistListItem)item).SenderName;
                        subject = ((PrinoVex.Recovery.Email.DistListItem)item).Subject;
                        dt = ((PrinoVex.Recovery.Email.DistListItem)item).ReceivedTime;
                        receivedTime = dt.ToString();
                    }

                    iSize = 0;
                    if ((iSize = msgSize / (int)1048576) > 0)
                    {
                        msgBodySize = iSize.ToString() + " Mb";
                    }
                    else if ((iSize = msgSize / 1024) > 0)
                    {
                        msgBodySize = iSize.ToString() + " Kb";
                    }
                    else
                    {
                        msgBodySize = msgSize.ToString() + " b";
                    }



                    switch (imgKey)
                    {
                        case "Contacts.ico":
                            contentGrid.Rows.Add(msgEntryType, fullName, companyName, fileAs, categories, busTelNo, busFaxNo, homeTelNo, mobTelNo,
                                                 msgBodySize);
                            break;
                        case "Journals.ico":
                            contentGrid.Rows.Add(msgEntryType, msgJournalType, subject, msgEntryDate, msgEntryDuration, categories, msgBodySize);
                            break;
                        case "Notes.ico":
                            contentGrid.Rows.Add(msgEntryType, subject, msgCreationTime, categories, msgBodySize);
                            break;
                        case "Tasks.ico":
                            contentGrid.Rows.Add(msgEntryType, subject, msgTaskStatus, msgDueDate, msgTaskPercComplete, categories, msgBodySize);
                            break;
                        case "Calendar.ico":
                            contentGrid.Rows.Add(msgEntryType, subject, msgApptLocation, msgApptStart, msgApptEnd, msgApptRecPattern, categories, msgBodySize);
                            break;
                        default:
                            contentGrid.Rows.Add(msgEntryType, senderName, subject, receivedTime, msgBodySize);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    /// <summary>
                    ///Catches exception and log exception details in a log file. 
                    /// </summary>
                    m_objLogFile.Fatal( ex.Message );
                    m_objLogFile.Fatal( ex.StackTrace );
                }
            }
            progressStatusLabel.Text = "Ready";
            m_bPopulatingItems = false;
            m_strPopulateMsg = progressStatusLabel.Text;
            return true;
        }

        private string printDataGridHeader(System.Windows.Forms.TreeNode p_SelectedNode)
        {
            string imgKey = p_SelectedNode.ImageKey;
            try
            {
                switch (imgKey)
                {
                    case "Contacts.ico":
                        // Entry Type Subject	Company	File As	Categories (Business telephone number	Business Fax	Home telephone number	Mobile telephone number	Body Size
                        contentGrid.Columns.Add("Msg", " ");
                        contentGrid.Columns["Msg"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["Msg"].Width = 25;
                        contentGrid.Columns["Msg"].MinimumWidth = 25;
                        contentGrid.Columns.Add("FullName", "Full Name");
                        contentGrid.Columns["FullName"].MinimumWidth = 80;
                        contentGrid.Columns.Add("Company", "Company");
                        contentGrid.Columns["Company"].MinimumWidth = 80;
                        contentGrid.Columns.Add("FileAs", "File As");
                        contentGrid.Columns["FileAs"].MinimumWidth = 80;
                        contentGrid.Columns.Add("Categories", "Categories");
                        contentGrid.Columns["Categories"].MinimumWidth = 80;
                        contentGrid.Columns.Add("BusinessPhone", "Business Phone");
                        contentGrid.Columns["BusinessPhone"].MinimumWidth = 80;
                        contentGrid.Columns.Add("BusinessFax", "Business Fax");
                        contentGrid.Columns["BusinessFax"].MinimumWidth = 80;
                        contentGrid.Columns.Add("HomePhone", "Home Phone");
                        contentGrid.Columns["HomePhone"].MinimumWidth = 80;
                        contentGrid.Columns.Add("MobilePhone", "Mobile Phone");
                        contentGrid.Columns["MobilePhone"].MinimumWidth = 80;
                        contentGrid.Columns.Add("Size", "Size");
                        contentGrid.Columns["Size"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["Size"].Width = 70;
                        contentGrid.Columns["Size"].MinimumWidth = 70;
                        break;
                    case "Journals.ico":
                        // Entry Type Subject Start Duration Categories Body Size
                        contentGrid.Columns.Add("Msg", " ");
                        contentGrid.Columns["Msg"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["Msg"].Width = 25;
                        contentGrid.Columns["Msg"].MinimumWidth = 25;
                        contentGrid.Columns.Add("EntryType", "EntryType");
                        contentGrid.Columns["EntryType"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["EntryType"].Width = 120;
                        contentGrid.Columns["EntryType"].MinimumWidth = 120;
                        contentGrid.Columns.Add("Subject", "Subject");
                        contentGrid.Columns["Subject"].MinimumWidth = 240;
                        contentGrid.Columns.Add("Start", "Start");
                        contentGrid.Columns["Start"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["Start"].Width = 120;
                        contentGrid.Columns["Start"].MinimumWidth = 120;
                        contentGrid.Columns.Add("Duration", "Duration");
                        contentGrid.Columns["Duration"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["Duration"].Width = 120;
                        contentGrid.Columns["Duration"].MinimumWidth = 120;
                        contentGrid.Columns.Add("Categories", "Categories");
                        contentGrid.Columns["Categories"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["Categories"].Width = 120;
                        contentGrid.Columns["Categories"].MinimumWidth = 120;
                        contentGrid.Columns.Add("Size", "Size");
                        contentGrid.Columns["Size"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["Size"].Width = 70;
                        contentGrid.Columns["Size"].MinimumWidth = 70;
                        break;
                    case "Notes.ico":
                        // Entry Type Subject Created Categories Body Size
                        contentGrid.Columns.Add("Msg", " ");
                        contentGrid.Columns["Msg"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["Msg"].Width = 25;
                        contentGrid.Columns["Msg"].MinimumWidth = 25;
                        contentGrid.Columns.Add("Subject", "Subject");
                        contentGrid.Columns["Subject"].MinimumWidth = 240;
                        contentGrid.Columns.Add("Created", "Created");
                        contentGrid.Columns["Created"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["Created"].Width = 120;
                        contentGrid.Columns["Created"].MinimumWidth = 120;
                        contentGrid.Columns.Add("Categories", "Categories");
                        contentGrid.Columns["Categories"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["Categories"].Width = 120;
                        contentGrid.Columns["Categories"].MinimumWidth = 120;
                        contentGrid.Columns.Add("Size", "Size");
                        contentGrid.Columns["Size"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["Size"].Width = 70;
                        contentGrid.Columns["Size"].MinimumWidth = 70;
                        break;
                    case "Tasks.ico":
                        // Entry Type Subject Status Due Date % Complete Categories Body Size
                        contentGrid.Columns.Add("Msg", " ");
                        contentGrid.Columns["Msg"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["Msg"].Width = 25;
                        contentGrid.Columns["Msg"].MinimumWidth = 25;
                        contentGrid.Columns.Add("Subject", "Subject");
                        contentGrid.Columns["Subject"].MinimumWidth = 280;
                        contentGrid.Columns.Add("Status", "Status");
                        contentGrid.Columns["Status"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["Status"].Width = 170;
                        contentGrid.Columns["Status"].MinimumWidth = 170;
                        contentGrid.Columns.Add("DueDate", "Due Date");
                        contentGrid.Columns["DueDate"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["DueDate"].Width = 140;
                        contentGrid.Columns["DueDate"].MinimumWidth = 140;
                        contentGrid.Columns.Add("%Complete", "% Complete");
                        contentGrid.Columns["%Complete"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["%Complete"].Width = 90;
                        contentGrid.Columns["%Complete"].MinimumWidth = 90;
                        contentGrid.Columns.Add("Categories", "Categories");
                        contentGrid.Columns["Categories"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["Categories"].Width = 120;
                        contentGrid.Columns["Categories"].MinimumWidth = 120;
                        contentGrid.Columns.Add("Size", "Size");
                        contentGrid.Columns["Size"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["Size"].Width = 70;
                        contentGrid.Columns["Size"].MinimumWidth = 70;
                        break;
                    case "Calendar.ico":
                        // Entry Type Subject Location Start End Recurrence Pattern Categories Body Size
                        contentGrid.Columns.Add("Msg", " ");
                        contentGrid.Columns["Msg"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["Msg"].Width = 25;
                        contentGrid.Columns["Msg"].MinimumWidth = 25;
                        contentGrid.Columns.Add("Subject", "Subject");
                        contentGrid.Columns["Subject"].MinimumWidth = 240;
                        contentGrid.Columns.Add("location", "location");
                        contentGrid.Columns["location"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["location"].Width = 120;
                        contentGrid.Columns["location"].MinimumWidth = 120;
                        contentGrid.Columns.Add("Start", "Start");
                        contentGrid.Columns["Start"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["Start"].Width = 120;
                        contentGrid.Columns["Start"].MinimumWidth = 120;
                        contentGrid.Columns.Add("End", "End");
                        contentGrid.Columns["End"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["End"].Width = 120;
                        contentGrid.Columns["End"].MinimumWidth = 120;
                        contentGrid.Columns.Add("RecurrencePattern", "Recurrence Pattern");
                        contentGrid.Columns["RecurrencePattern"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["RecurrencePattern"].Width = 120;
                        contentGrid.Columns["RecurrencePattern"].MinimumWidth = 120;
                        contentGrid.Columns.Add("Categories", "Categories");
                        contentGrid.Columns["Categories"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["Categories"].Width = 120;
                        contentGrid.Columns["Categories"].MinimumWidth = 120;
                        contentGrid.Columns.Add("Size", "Size");
                        contentGrid.Columns["Size"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["Size"].Width = 70;
                        contentGrid.Columns["Size"].MinimumWidth = 70;
                        break;
                    default:
                        contentGrid.Columns.Add("Msg", " ");
                        contentGrid.Columns["Msg"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["Msg"].Width = 25;
                        contentGrid.Columns["Msg"].MinimumWidth = 25;
                        contentGrid.Columns.Add("From", "From");
                        contentGrid.Columns["From"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["From"].Width = 120;
                        contentGrid.Columns["From"].MinimumWidth = 120;
                        contentGrid.Columns.Add("Subject", "Subject");
                        contentGrid.Columns["Subject"].MinimumWidth = 240;
                        contentGrid.Columns.Add("RecievedTime", "Recieved Time");
                        contentGrid.Columns["RecievedTime"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["RecievedTime"].Width = 120;
                        contentGrid.Columns["RecievedTime"].MinimumWidth = 120;
                        contentGrid.Columns.Add("Size", "Size");
                        contentGrid.Columns["Size"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        contentGrid.Columns["Size"].Width = 70;
                        contentGrid.Columns["Size"].MinimumWidth = 70;
                        break;
                }
                return imgKey;
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
                return imgKey;
            }
        }

        private void folderTree_MouseEnter(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Click folder to view data";
        }

        private void folderTree_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Ready";
        }

        private bool disableAllControls()
        {
            try
            {
                saveScanToolStripMenuItem.Enabled = false;
                exportToolStripMenuItem.Enabled = false;
                closeToolStripMenuItem.Enabled = false;
                recoverAsEMLToolStripMenuItem.Enabled = false;
                recoverAsMSGToolStripMenuItem.Enabled = false;
                Menu_SaveScan.Enabled = false;
                Menu_ExportPST.Enabled = false;
                Menu_ExportAsEML.Enabled = false;
                Menu_ExportAsMSG.Enabled = false;
                Menu_Close.Enabled = false;
                folderTree.Enabled = false;
                contentGrid.Enabled = false;
                return true;
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
                return true;
            }
        }

        private bool enableAllControls()
        {
            try
            {
                saveScanToolStripMenuItem.Enabled = true;
                exportToolStripMenuItem.Enabled = true;
                recoverAsEMLToolStripMenuItem.Enabled = true;
                recoverAsMSGToolStripMenuItem.Enabled = true;
                closeToolStripMenuItem.Enabled = true;
                Menu_SaveScan.Enabled = true;
                Menu_ExportPST.Enabled = true;
                Menu_ExportAsEML.Enabled = true;
                Menu_ExportAsMSG.Enabled = true;
                Menu_Close.Enabled = true;
                folderTree.Enabled = true;
                contentGrid.Enabled = true;
                return true;
            }
            catch (Exception ex)
            {
                /// <summary>
                ///Catches exception and log exception details in a log file. 
                /// </summary>
                m_objLogFile.Fatal( ex.Message );
                m_objLogFile.Fatal( ex.StackTrace );
                return true;
            }
        }

        private void contentGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                e.PaintBackground(e.ClipBounds, false);
                System.Drawing.Point pnt = e.CellBounds.Location;
                int offset = (e.CellBounds.Width - mainImages.ImageSize.Width) / 2;
                pnt.X += offset;
                pnt.Y += 1;
                string itemType = (string)e.Value;
                if (itemType == "IPM.Contact")
                {
                    mainImages.Draw(e.Graphics, pnt, mainImages.Images.IndexOfKey("Contacts.ico"));
                }
                else if (itemType == "IPM.Appointment")
                {
                    mainImages.Draw(e.Graphics, pnt, mainImages.Images.IndexOfKey("Calendar.ico"));
                }
                else if (itemType == "IPM.StickyNote")
                {
                    mainImages.Draw(e.Graphics, pnt, mainImages.Images.IndexOfKey("Notes.ico"));
                }
                else if (itemType == "IPM.Task")
                {
                    mainImages.Draw(e.Graphics, pnt, mainImages.Images.IndexOfKey("Tasks.ico"));
                }
                else if (itemType == "IPM.Journal")
                {
                    mainImages.Draw(e.Graphics, pnt, mainImages.Images.IndexOfKey("Journals.ico"));
                }
                else if (itemType == "IPM.DistList")
                {
                    mainImages.Draw(e.Graphics, pnt, mainImages.Images.IndexOfKey("Groups.ico"));
                }
                else
                {
                    mainImages.Draw(e.Graphics, pnt, mainImages.Images.IndexOfKey("icon2.ico"));
                }
                e.Handled = true;
            }
        }

        private void imagePanel_MouseEnter(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "PrinoVex OST Recovery : One click recovery of offline storage table (ost) file";
        }

        private void imagePanel_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Ready";
        }

        private void contentGrid_MouseEnter(object sender, EventArgs e)
        {
            progressStatusLabel.Text = m_strPopulateMsg;
        }

        private void contentGrid_MouseLeave(object sender, EventArgs e)
        {
            progressStatusLabel.Text = "Ready";
        }
        #endregion
    }
}
