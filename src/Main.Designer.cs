using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;

namespace PriroZa
{
    partial class Main
    {
        #region "Windows Form Designer generated code"

        private System.ComponentModel.IContainer components = null;

        #region Component Initializer

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriroZa.Main));
            this.ribbon = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.tabSession = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.rgServer = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.grpServer1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnServer1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.grpServer2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnServer2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.grpServer3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnServer3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.grpServer4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnServer4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.rgInstructions = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.grpInstructionSet = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnRecallInstructions = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.grpInstructionUpload = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnSaveInstructions = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.grpInstructionUploadImages = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnImageTransfer = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.rgSession = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.grpClear = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnClear = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.grpSession = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnSessionNew = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.btnSessionFinalize = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.grpConfigureInstructions = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnPackInstructions = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.grpConfigureStaff = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnStaffSetup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnOrders = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.rgLive = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.grpLiveProd = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnProductionLive = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.grpLivePack = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnPackagingLive = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnProjector = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.tabReport = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.rgReports = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.grpReportBlock = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnReportBlock = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.grpReportStaffPay = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnReportBonus = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnReportExportStaffPayCSV = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple5 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnReportPlacement = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.grpReportStaffRanking = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnReportRanking = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.grpReportPackout = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnReportPackout = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.grpReportWaste = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnReportWaste = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.rgManager = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.grpManageBarcodes = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnBarcode = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.grpManageBlocks = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnBlockInformation = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.grpManageMaterials = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnPackingMaterials = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.tabSetup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.rgSettings = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnStartServer = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.btnStopServer = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.grpServer = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnSettingsServer = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.grpPackshed = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnSettingsPackShed = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.grpStaffPay = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnStaffPaySettings = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.rgSupport = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.grpCommTool = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnCommsTools = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.pnlForms = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.tmrServerStatus = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlForms)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.AllowMinimizedChange = false;
            this.ribbon.HideRibbonSize = new System.Drawing.Size(300, 150);
            this.ribbon.InDesignHelperMode = true;
            this.ribbon.Name = "ribbon";
            this.ribbon.QATLocation = ComponentFactory.Krypton.Ribbon.QATLocation.Hidden;
            this.ribbon.QATUserChange = false;
            // 
            // 
            // 
            this.ribbon.RibbonAppButton.AppButtonShowRecentDocs = false;
            this.ribbon.RibbonAppButton.AppButtonVisible = false;
            this.ribbon.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
            this.tabSession,
            this.tabReport,
            this.tabSetup});
            this.ribbon.SelectedTab = this.tabSession;
            this.ribbon.ShowMinimizeButton = false;
            this.ribbon.Size = new System.Drawing.Size(1096, 115);
            this.ribbon.TabIndex = 4;
            // 
            // tabSession
            // 
            this.tabSession.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.rgServer,
            this.rgInstructions,
            this.rgSession,
            this.rgLive});
            this.tabSession.Text = "Session";
            // 
            // rgServer
            // 
            this.rgServer.AllowCollapsed = false;
            this.rgServer.DialogBoxLauncher = false;
            this.rgServer.Image = null;
            this.rgServer.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.grpServer1,
            this.grpServer2,
            this.grpServer3,
            this.grpServer4});
            this.rgServer.TextLine1 = "Servers";
            // 
            // grpServer1
            // 
            this.grpServer1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnServer1});
            this.grpServer1.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // btnServer1
            // 
            this.btnServer1.ImageLarge = global::PriroZa.Properties.Resources.serverstatusload;
            this.btnServer1.ImageSmall = null;
            this.btnServer1.TextLine1 = "Server 1";
            this.btnServer1.TextLine2 = "Load";
            this.btnServer1.Click += new System.EventHandler(this.btnServer1_Click);
            // 
            // grpServer2
            // 
            this.grpServer2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnServer2});
            this.grpServer2.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // btnServer2
            // 
            this.btnServer2.ImageLarge = global::PriroZa.Properties.Resources.serverstatusload;
            this.btnServer2.ImageSmall = null;
            this.btnServer2.TextLine1 = "Server 2";
            this.btnServer2.TextLine2 = "Load";
            this.btnServer2.Click += new System.EventHandler(this.btnServer2_Click);
            // 
            // grpServer3
            // 
            this.grpServer3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnServer3});
            this.grpServer3.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // btnServer3
            // 
            this.btnServer3.ImageLarge = global::PriroZa.Properties.Resources.serverstatusload;
            this.btnServer3.ImageSmall = null;
            this.btnServer3.TextLine1 = "Server 3";
            this.btnServer3.TextLine2 = "Load";
            this.btnServer3.Click += new System.EventHandler(this.btnServer3_Click);
            // 
            // grpServer4
            // 
            this.grpServer4.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnServer4});
            this.grpServer4.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // btnServer4
            // 
            this.btnServer4.ImageLarge = global::PriroZa.Properties.Resources.serverstatusload;
            this.btnServer4.ImageSmall = null;
            this.btnServer4.TextLine1 = "Server 4";
            this.btnServer4.TextLine2 = "Load";
            this.btnServer4.Click += new System.EventHandler(this.btnServer4_Click);
            // 
            // rgInstructions
            // 
            this.rgInstructions.AllowCollapsed = false;
            this.rgInstructions.DialogBoxLauncher = false;
            this.rgInstructions.Image = null;
            this.rgInstructions.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.grpInstructionSet,
            this.grpInstructionUpload,
            this.grpInstructionUploadImages});
            this.rgInstructions.TextLine1 = "Grader Instructions";
            this.rgInstructions.Visible = false;
            // 
            // grpInstructionSet
            // 
            this.grpInstructionSet.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnRecallInstructions});
            this.grpInstructionSet.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // btnRecallInstructions
            // 
            this.btnRecallInstructions.Enabled = false;
            this.btnRecallInstructions.ImageLarge = global::PriroZa.Properties.Resources.instructionsrecall;
            this.btnRecallInstructions.ImageSmall = null;
            this.btnRecallInstructions.TextLine1 = "Set";
            this.btnRecallInstructions.TextLine2 = "Instructions";
            this.btnRecallInstructions.ToolTipBody = "Recall Instructions to set the buttons visible on the Graders.";
            this.btnRecallInstructions.ToolTipImage = global::PriroZa.Properties.Resources.instructionsrecall;
            this.btnRecallInstructions.ToolTipTitle = "Set Instructions";
            this.btnRecallInstructions.Visible = false;
            this.btnRecallInstructions.Click += new System.EventHandler(this.btnRecallInstructions_Click);
            // 
            // grpInstructionUpload
            // 
            this.grpInstructionUpload.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnSaveInstructions});
            this.grpInstructionUpload.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // btnSaveInstructions
            // 
            this.btnSaveInstructions.Enabled = false;
            this.btnSaveInstructions.ImageLarge = global::PriroZa.Properties.Resources.instructionssave;
            this.btnSaveInstructions.ImageSmall = null;
            this.btnSaveInstructions.TextLine1 = "Upload";
            this.btnSaveInstructions.TextLine2 = "Instructions";
            this.btnSaveInstructions.ToolTipBody = "Upload Instructions to update the Graders with any new or modified Pack Instructi" +
    "on information.";
            this.btnSaveInstructions.ToolTipImage = global::PriroZa.Properties.Resources.instructionssave;
            this.btnSaveInstructions.ToolTipTitle = "Upload Instructions";
            this.btnSaveInstructions.Visible = false;
            this.btnSaveInstructions.Click += new System.EventHandler(this.btnSaveInstructions_Click);
            // 
            // grpInstructionUploadImages
            // 
            this.grpInstructionUploadImages.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnImageTransfer});
            this.grpInstructionUploadImages.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // btnImageTransfer
            // 
            this.btnImageTransfer.Enabled = false;
            this.btnImageTransfer.ImageLarge = global::PriroZa.Properties.Resources.instructionsimage;
            this.btnImageTransfer.ImageSmall = null;
            this.btnImageTransfer.TextLine1 = "Upload";
            this.btnImageTransfer.TextLine2 = "Images";
            this.btnImageTransfer.ToolTipBody = "Upload Images to save new or modified Material images to the Graders.";
            this.btnImageTransfer.ToolTipImage = global::PriroZa.Properties.Resources.instructionsimage;
            this.btnImageTransfer.ToolTipTitle = "Upload Images";
            this.btnImageTransfer.Click += new System.EventHandler(this.btnImageTransfer_Click);
            // 
            // rgSession
            // 
            this.rgSession.AllowCollapsed = false;
            this.rgSession.DialogBoxLauncher = false;
            this.rgSession.Image = null;
            this.rgSession.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.grpClear,
            this.grpSession,
            this.grpConfigureInstructions,
            this.grpConfigureStaff,
            this.kryptonRibbonGroupTriple2});
            this.rgSession.TextLine1 = "Session";
            // 
            // grpClear
            // 
            this.grpClear.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnClear});
            this.btnClear.Enabled = false;
            this.btnClear.ImageLarge = global::PriroZa.Properties.Resources.sessionclear;
            this.btnClear.ImageSmall = null;
            this.btnClear.TextLine1 = "Clear";
            this.btnClear.TextLine2 = "Stats";
            this.btnClear.ToolTipBody = "Clear Stats to clear existing packing data from selected Graders for this Session" +
    ".";
            this.btnClear.ToolTipImage = global::PriroZa.Properties.Resources.sessionclear;
            this.btnClear.ToolTipTitle = "Clear Stats";
            this.btnClear.Click += new System.EventHandler(this.btnSessionClear_Click);
            // 
            // grpSession
            // 
            this.grpSession.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnSessionNew,
            this.btnSessionFinalize});
            this.grpSession.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // btnSessionNew
            // 
            this.btnSessionNew.Enabled = false;
            this.btnSessionNew.ImageLarge = global::PriroZa.Properties.Resources.sessionnew;
            this.btnSessionNew.ImageSmall = null;
            this.btnSessionNew.TextLine1 = "New";
            this.btnSessionNew.ToolTipBody = "Create a New Session to configure it, and start packing.";
            this.btnSessionNew.ToolTipImage = global::PriroZa.Properties.Resources.sessionnew;
            this.btnSessionNew.ToolTipTitle = "New Session";
            this.btnSessionNew.Click += new System.EventHandler(this.btnSessionNew_Click);
            // 
            // btnSessionFinalize
            // 
            this.btnSessionFinalize.Enabled = false;
            this.btnSessionFinalize.ImageLarge = global::PriroZa.Properties.Resources.sessionfinalize;
            this.btnSessionFinalize.ImageSmall = null;
            this.btnSessionFinalize.TextLine1 = "Finalize";
            this.btnSessionFinalize.ToolTipBody = "Finalize the Session to prevent any further information being captured or modifi" +
    "ed for a Session.\r\nThis button is only available when all the Grader Servers are" +
    " Idle or Stopped.";
            this.btnSessionFinalize.ToolTipImage = global::PriroZa.Properties.Resources.sessionfinalize;
            this.btnSessionFinalize.ToolTipTitle = "Finalize Session";
            this.btnSessionFinalize.Visible = false;
            this.btnSessionFinalize.Click += new System.EventHandler(this.btnSessionFinalize_Click);
            // 
            // grpConfigureInstructions
            // 
            this.grpConfigureInstructions.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnPackInstructions});
            this.grpConfigureInstructions.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // btnPackInstructions
            // 
            this.btnPackInstructions.Enabled = false;
            this.btnPackInstructions.ImageLarge = global::PriroZa.Properties.Resources.pack;
            this.btnPackInstructions.ImageSmall = null;
            this.btnPackInstructions.TextLine1 = "Pack";
            this.btnPackInstructions.TextLine2 = "Instructions";
            this.btnPackInstructions.ToolTipBody = "Configure Pack Instructions here.";
            this.btnPackInstructions.ToolTipImage = global::PriroZa.Properties.Resources.pack;
            this.btnPackInstructions.ToolTipTitle = "Pack Instructions Configuration";
            this.btnPackInstructions.Click += new System.EventHandler(this.btnPackInstructions_Click);
            // 
            // grpConfigureStaff
            // 
            this.grpConfigureStaff.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnStaffSetup});
            this.grpConfigureStaff.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // btnStaffSetup
            // 
            this.btnStaffSetup.ImageLarge = global::PriroZa.Properties.Resources.staff;
            this.btnStaffSetup.ImageSmall = null;
            this.btnStaffSetup.KeyTip = "S";
            this.btnStaffSetup.TextLine1 = "Staff";
            this.btnStaffSetup.ToolTipBody = "Configure Staff here.";
            this.btnStaffSetup.ToolTipImage = global::PriroZa.Properties.Resources.staff;
            this.btnStaffSetup.ToolTipTitle = "Staff Configuration";
            this.btnStaffSetup.Click += new System.EventHandler(this.btnStaffSetup_Click);
            // 
            // kryptonRibbonGroupTriple2
            // 
            this.kryptonRibbonGroupTriple2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnOrders});
            // 
            // btnOrders
            // 
            this.btnOrders.Enabled = false;
            this.btnOrders.ImageLarge = global::PriroZa.Properties.Resources.packgroup;
            this.btnOrders.ImageSmall = null;
            this.btnOrders.TextLine1 = "Orders";
            this.btnOrders.ToolTipBody = "Configure Orders here.";
            this.btnOrders.ToolTipImage = global::PriroZa.Properties.Resources.packgroup;
            this.btnOrders.ToolTipTitle = "Orders";
            this.btnOrders.Click += new System.EventHandler(this.btnOrders_Click);
            // 
            // rgLive
            // 
            this.rgLive.AllowCollapsed = false;
            this.rgLive.DialogBoxLauncher = false;
            this.rgLive.Image = null;
            this.rgLive.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.grpLiveProd,
            this.grpLivePack,
            this.kryptonRibbonGroupTriple1});
            this.rgLive.TextLine1 = "Live";
            // 
            // grpLiveProd
            // 
            this.grpLiveProd.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnProductionLive});
            // 
            // btnProductionLive
            // 
            this.btnProductionLive.ImageLarge = global::PriroZa.Properties.Resources.liveproduction;
            this.btnProductionLive.ImageSmall = null;
            this.btnProductionLive.TextLine1 = "Production";
            this.btnProductionLive.ToolTipImage = global::PriroZa.Properties.Resources.liveproduction;
            this.btnProductionLive.ToolTipTitle = "Production Live";
            this.btnProductionLive.Click += new System.EventHandler(this.btnProductionLive_Click);
            // 
            // grpLivePack
            // 
            this.grpLivePack.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnPackagingLive});
            // 
            // btnPackagingLive
            // 
            this.btnPackagingLive.Enabled = false;
            this.btnPackagingLive.ImageLarge = global::PriroZa.Properties.Resources.livepack;
            this.btnPackagingLive.ImageSmall = null;
            this.btnPackagingLive.TextLine1 = "Packaging";
            this.btnPackagingLive.ToolTipImage = global::PriroZa.Properties.Resources.livepack;
            this.btnPackagingLive.ToolTipTitle = "Packaging Live";
            this.btnPackagingLive.Visible = false;
            this.btnPackagingLive.Click += new System.EventHandler(this.btnPackagingLive_Click);
            // 
            // kryptonRibbonGroupTriple1
            // 
            this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnProjector});
            // 
            // btnProjector
            // 
            this.btnProjector.Enabled = false;
            this.btnProjector.ImageLarge = global::PriroZa.Properties.Resources.projector;
            this.btnProjector.ImageSmall = null;
            this.btnProjector.TextLine1 = "Projector";
            this.btnProjector.ToolTipImage = global::PriroZa.Properties.Resources.projector;
            this.btnProjector.ToolTipTitle = "Projector";
            this.btnProjector.Visible = false;
            this.btnProjector.Click += new System.EventHandler(this.btnProjector_Click);
            // 
            // tabReport
            // 
            this.tabReport.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.rgReports,
            this.rgManager});
            this.tabReport.Text = "Report / Manage";
            // 
            // rgReports
            // 
            this.rgReports.AllowCollapsed = false;
            this.rgReports.DialogBoxLauncher = false;
            this.rgReports.Image = null;
            this.rgReports.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.grpReportBlock,
            this.grpReportStaffPay,
            this.kryptonRibbonGroupTriple4,
            this.kryptonRibbonGroupTriple5,
            this.grpReportStaffRanking,
            this.grpReportPackout,
            this.grpReportWaste});
            this.rgReports.TextLine1 = "Reports";
            // 
            // grpReportBlock
            // 
            this.grpReportBlock.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnReportBlock});
            this.grpReportBlock.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // btnReportBlock
            // 
            this.btnReportBlock.ImageLarge = global::PriroZa.Properties.Resources.reportblock;
            this.btnReportBlock.ImageSmall = null;
            this.btnReportBlock.TextLine1 = "Block";
            this.btnReportBlock.ToolTipBody = "Report to display Block information.";
            this.btnReportBlock.ToolTipImage = global::PriroZa.Properties.Resources.reportblock;
            this.btnReportBlock.ToolTipTitle = "Block Report";
            this.btnReportBlock.Click += new System.EventHandler(this.btnReportBlock_Click);
            // 
            // grpReportStaffPay
            // 
            this.grpReportStaffPay.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnReportBonus});
            this.grpReportStaffPay.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // btnReportBonus
            // 
            this.btnReportBonus.ImageLarge = global::PriroZa.Properties.Resources.reportstaff;
            this.btnReportBonus.ImageSmall = null;
            this.btnReportBonus.KeyTip = "S";
            this.btnReportBonus.TextLine1 = "Staff";
            this.btnReportBonus.TextLine2 = "Bonus";
            this.btnReportBonus.ToolTipBody = "Report to display Staff Pay information for a Session.";
            this.btnReportBonus.ToolTipImage = global::PriroZa.Properties.Resources.reportstaff;
            this.btnReportBonus.ToolTipTitle = "Staff Bonus Report";
            this.btnReportBonus.Click += new System.EventHandler(this.btnReportBonus_Click);
            // 
            // kryptonRibbonGroupTriple4
            // 
            this.kryptonRibbonGroupTriple4.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnReportExportStaffPayCSV});
            // 
            // btnReportExportStaffPayCSV
            // 
            this.btnReportExportStaffPayCSV.ImageLarge = global::PriroZa.Properties.Resources.reportpay;
            this.btnReportExportStaffPayCSV.ImageSmall = null;
            this.btnReportExportStaffPayCSV.KeyTip = "C";
            this.btnReportExportStaffPayCSV.TextLine1 = "Staff Pay";
            this.btnReportExportStaffPayCSV.TextLine2 = "CSV Export";
            this.btnReportExportStaffPayCSV.ToolTipBody = "Staff Pay Report Export";
            this.btnReportExportStaffPayCSV.ToolTipImage = global::PriroZa.Properties.Resources.reportpay;
            this.btnReportExportStaffPayCSV.ToolTipTitle = "Staff Pay CSV Export";
            this.btnReportExportStaffPayCSV.Click += new System.EventHandler(this.btnReportExportStaffPayCSV_Click);
            // 
            // kryptonRibbonGroupTriple5
            // 
            this.kryptonRibbonGroupTriple5.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnReportPlacement});
            // 
            // btnReportPlacement
            // 
            this.btnReportPlacement.ImageLarge = global::PriroZa.Properties.Resources.reportwaste1;
            this.btnReportPlacement.ImageSmall = null;
            this.btnReportPlacement.TextLine1 = "Staff";
            this.btnReportPlacement.TextLine2 = "Placement";
            this.btnReportPlacement.ToolTipBody = "Report to display current Staff Placement.";
            this.btnReportPlacement.ToolTipImage = global::PriroZa.Properties.Resources.reportwaste1;
            this.btnReportPlacement.ToolTipTitle = "Staff Placement Report";
            this.btnReportPlacement.Click += new System.EventHandler(this.btnReportPlacement_Click);
            // 
            // grpReportStaffRanking
            // 
            this.grpReportStaffRanking.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnReportRanking});
            this.grpReportStaffRanking.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // btnReportRanking
            // 
            this.btnReportRanking.ImageLarge = global::PriroZa.Properties.Resources.reportrank;
            this.btnReportRanking.ImageSmall = null;
            this.btnReportRanking.KeyTip = "R";
            this.btnReportRanking.TextLine1 = "Staff";
            this.btnReportRanking.TextLine2 = "Ranking";
            this.btnReportRanking.ToolTipBody = "Report to display Staff performance information, ranked for a Session.";
            this.btnReportRanking.ToolTipImage = global::PriroZa.Properties.Resources.reportrank;
            this.btnReportRanking.ToolTipTitle = "Staff Ranking Report";
            this.btnReportRanking.Visible = false;
            this.btnReportRanking.Click += new System.EventHandler(this.btnReportRanking_Click);
            // 
            // grpReportPackout
            // 
            this.grpReportPackout.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnReportPackout});
            this.grpReportPackout.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // btnReportPackout
            // 
            this.btnReportPackout.ImageLarge = global::PriroZa.Properties.Resources.reportpack;
            this.btnReportPackout.ImageSmall = null;
            this.btnReportPackout.KeyTip = "P";
            this.btnReportPackout.TextLine1 = "PackOut";
            this.btnReportPackout.ToolTipBody = "Report to display PackOut information for a Session.";
            this.btnReportPackout.ToolTipImage = global::PriroZa.Properties.Resources.reportpack;
            this.btnReportPackout.ToolTipTitle = "PackOut Report";
            this.btnReportPackout.Click += new System.EventHandler(this.btnReportPackout_Click);
            // 
            // grpReportWaste
            // 
            this.grpReportWaste.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnReportWaste});
            this.grpReportWaste.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // btnReportWaste
            // 
            this.btnReportWaste.Enabled = false;
            this.btnReportWaste.ImageLarge = global::PriroZa.Properties.Resources.reportwaste;
            this.btnReportWaste.ImageSmall = null;
            this.btnReportWaste.KeyTip = "W";
            this.btnReportWaste.TextLine1 = "Waste";
            this.btnReportWaste.ToolTipBody = "Report to display Waste information for a Session.";
            this.btnReportWaste.ToolTipImage = global::PriroZa.Properties.Resources.reportwaste;
            this.btnReportWaste.ToolTipTitle = "Waste Report";
            this.btnReportWaste.Visible = false;
            this.btnReportWaste.Click += new System.EventHandler(this.btnReportWaste_Click);
            // 
            // rgManager
            // 
            this.rgManager.AllowCollapsed = false;
            this.rgManager.DialogBoxLauncher = false;
            this.rgManager.Image = null;
            this.rgManager.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.grpManageBarcodes,
            this.grpManageBlocks,
            this.grpManageMaterials});
            this.rgManager.TextLine1 = "Manage";
            // 
            // grpManageBarcodes
            // 
            this.grpManageBarcodes.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnBarcode});
            // 
            // btnBarcode
            // 
            this.btnBarcode.ImageLarge = global::PriroZa.Properties.Resources.barcode;
            this.btnBarcode.ImageSmall = null;
            this.btnBarcode.TextLine1 = "Barcodes";
            this.btnBarcode.ToolTipBody = "Manage Barcode data here.";
            this.btnBarcode.ToolTipImage = global::PriroZa.Properties.Resources.barcode;
            this.btnBarcode.ToolTipTitle = "Manage Barcodes";
            this.btnBarcode.Click += new System.EventHandler(this.btnBarcode_Click);
            // 
            // grpManageBlocks
            // 
            this.grpManageBlocks.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnBlockInformation});
            // 
            // btnBlockInformation
            // 
            this.btnBlockInformation.Enabled = false;
            this.btnBlockInformation.ImageLarge = global::PriroZa.Properties.Resources.block;
            this.btnBlockInformation.ImageSmall = null;
            this.btnBlockInformation.TextLine1 = "Blocks";
            this.btnBlockInformation.ToolTipBody = "Manage Block data here.";
            this.btnBlockInformation.ToolTipImage = global::PriroZa.Properties.Resources.block;
            this.btnBlockInformation.ToolTipTitle = "Manage Blocks";
            this.btnBlockInformation.Click += new System.EventHandler(this.btnBlockInformation_Click);
            // 
            // grpManageMaterials
            // 
            this.grpManageMaterials.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnPackingMaterials});
            // 
            // btnPackingMaterials
            // 
            this.btnPackingMaterials.Enabled = false;
            this.btnPackingMaterials.ImageLarge = global::PriroZa.Properties.Resources.materials;
            this.btnPackingMaterials.ImageSmall = null;
            this.btnPackingMaterials.KeyTip = "M";
            this.btnPackingMaterials.TextLine1 = "Materials";
            this.btnPackingMaterials.ToolTipBody = "Manage Material data here.";
            this.btnPackingMaterials.ToolTipImage = global::PriroZa.Properties.Resources.materials;
            this.btnPackingMaterials.ToolTipTitle = "Manage Materials";
            this.btnPackingMaterials.Click += new System.EventHandler(this.btnPackingMaterials_Click);
            // 
            // tabSetup
            // 
            this.tabSetup.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.rgSettings,
            this.rgSupport});
            this.tabSetup.Text = "Setup";
            // 
            // rgSettings
            // 
            this.rgSettings.AllowCollapsed = false;
            this.rgSettings.DialogBoxLauncher = false;
            this.rgSettings.Image = null;
            this.rgSettings.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple3,
            this.grpServer,
            this.grpPackshed,
            this.grpStaffPay});
            this.rgSettings.TextLine1 = "Settings";
            // 
            // kryptonRibbonGroupTriple3
            // 
            this.kryptonRibbonGroupTriple3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnStartServer,
            this.btnStopServer});
            // 
            // btnStartServer
            // 
            this.btnStartServer.ImageLarge = global::PriroZa.Properties.Resources.serverstart;
            this.btnStartServer.ImageSmall = null;
            this.btnStartServer.TextLine1 = "Start";
            this.btnStartServer.ToolTipBody = "Start Grader Server(s) communication with their Graders.";
            this.btnStartServer.ToolTipImage = global::PriroZa.Properties.Resources.serverstart;
            this.btnStartServer.ToolTipTitle = "Start Grader Servers";
            this.btnStartServer.Click += new System.EventHandler(this.btnStartServer_Click);
            // 
            // btnStopServer
            // 
            this.btnStopServer.ImageLarge = global::PriroZa.Properties.Resources.serverstop;
            this.btnStopServer.ImageSmall = null;
            this.btnStopServer.TextLine1 = "Stop";
            this.btnStopServer.ToolTipBody = "Stop the Server(s) communication with their Graders.";
            this.btnStopServer.ToolTipImage = global::PriroZa.Properties.Resources.serverstop;
            this.btnStopServer.ToolTipTitle = "Stop Servers";
            this.btnStopServer.Visible = false;
            this.btnStopServer.Click += new System.EventHandler(this.btnStopServer_Click);
            // 
            // grpServer
            // 
            this.grpServer.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnSettingsServer});
            // 
            // btnSettingsServer
            // 
            this.btnSettingsServer.Enabled = false;
            this.btnSettingsServer.ImageLarge = global::PriroZa.Properties.Resources.settings;
            this.btnSettingsServer.ImageSmall = null;
            this.btnSettingsServer.KeyTip = "S";
            this.btnSettingsServer.TextLine1 = "Grader";
            this.btnSettingsServer.TextLine2 = "Server";
            this.btnSettingsServer.ToolTipBody = "Manage Grader Server settings here.";
            this.btnSettingsServer.ToolTipImage = global::PriroZa.Properties.Resources.settings;
            this.btnSettingsServer.ToolTipTitle = "Grader Server Settings";
            this.btnSettingsServer.Click += new System.EventHandler(this.btnGeneralSettings_Click);
            // 
            // grpPackshed
            // 
            this.grpPackshed.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnSettingsPackShed});
            // 
            // btnSettingsPackShed
            // 
            this.btnSettingsPackShed.Enabled = false;
            this.btnSettingsPackShed.ImageLarge = global::PriroZa.Properties.Resources.warehouse;
            this.btnSettingsPackShed.ImageSmall = null;
            this.btnSettingsPackShed.KeyTip = "P";
            this.btnSettingsPackShed.TextLine1 = "Packshed";
            this.btnSettingsPackShed.ToolTipBody = "Manage Packshed settings here.\r\nThis is only available when the Grader Servers a" +
    "re Stopped.";
            this.btnSettingsPackShed.ToolTipImage = global::PriroZa.Properties.Resources.warehouse;
            this.btnSettingsPackShed.ToolTipTitle = "Packshed Settings";
            this.btnSettingsPackShed.Click += new System.EventHandler(this.btnPackShed_Click);
            // 
            // grpStaffPay
            // 
            this.grpStaffPay.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnStaffPaySettings});
            this.grpStaffPay.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // btnStaffPaySettings
            // 
            this.btnStaffPaySettings.Enabled = false;
            this.btnStaffPaySettings.ImageLarge = global::PriroZa.Properties.Resources.pay;
            this.btnStaffPaySettings.ImageSmall = null;
            this.btnStaffPaySettings.TextLine1 = "Staff";
            this.btnStaffPaySettings.TextLine2 = "Pay";
            this.btnStaffPaySettings.ToolTipBody = "Manage Staff Pay Settings here.";
            this.btnStaffPaySettings.ToolTipImage = global::PriroZa.Properties.Resources.pay;
            this.btnStaffPaySettings.ToolTipTitle = "Staff Pay Settings";
            this.btnStaffPaySettings.Click += new System.EventHandler(this.btnStaffPaySettings_Click);
            // 
            // rgSupport
            // 
            this.rgSupport.AllowCollapsed = false;
            this.rgSupport.DialogBoxLauncher = false;
            this.rgSupport.Image = null;
            this.rgSupport.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.grpCommTool});
            this.rgSupport.TextLine1 = "Support Tools";
            // 
            // grpCommTool
            // 
            this.grpCommTool.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnCommsTools});
            this.grpCommTool.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // btnCommsTools
            // 
            this.btnCommsTools.ImageLarge = global::PriroZa.Properties.Resources.comms;
            this.btnCommsTools.ImageSmall = null;
            this.btnCommsTools.KeyTip = "C";
            this.btnCommsTools.Tag = "";
            this.btnCommsTools.TextLine1 = "Communication";
            this.btnCommsTools.ToolTipBody = "Support Tool used for various Communication commands.";
            this.btnCommsTools.ToolTipImage = global::PriroZa.Properties.Resources.comms;
            this.btnCommsTools.ToolTipTitle = "Communication Tools";
            this.btnCommsTools.Click += new System.EventHandler(this.btnCommsTools_Click);
            // 
            // pnlForms
            // 
            this.pnlForms.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlForms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlForms.Location = new System.Drawing.Point(0, 115);
            this.pnlForms.Name = "pnlForms";
            this.pnlForms.Size = new System.Drawing.Size(1096, 458);
            this.pnlForms.TabIndex = 6;
            // 
            // tmrServerStatus
            // 
            this.tmrServerStatus.Interval = 1000;
            this.tmrServerStatus.Tick += new System.EventHandler(this.tmrServerStatus_Tick);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1096, 573);
            this.Controls.Add(this.pnlForms);
            this.Controls.Add(this.ribbon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TELVIDOR Assist v4";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Load += new System.EventHandler(this.Main_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlForms)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion

        private KryptonRibbon ribbon;
        private KryptonRibbonTab tabSession;
        private KryptonRibbonGroup rgSettings;
        private KryptonPanel pnlForms;
        private KryptonRibbonGroupTriple grpInstructionUpload;
        private KryptonRibbonGroup rgSession;
        private KryptonRibbonGroup rgServer;
        private KryptonRibbonGroupTriple grpServer1;
        private KryptonRibbonGroupButton btnServer1;
        private Timer tmrServerStatus;
        private KryptonRibbonGroupButton btnSaveInstructions;
        private KryptonRibbonGroupTriple grpInstructionUploadImages;
        private KryptonRibbonGroupButton btnImageTransfer;
        private KryptonRibbonGroupTriple grpConfigureInstructions;
        private KryptonRibbonGroup rgInstructions;
        private KryptonRibbonGroupTriple grpCommTool;
        private KryptonRibbonGroupButton btnCommsTools;
        private KryptonRibbonGroupTriple grpSession;
        private KryptonRibbonGroupButton btnSessionFinalize;
        private KryptonRibbonGroupButton btnPackInstructions;
        private KryptonRibbonGroupTriple grpServer2;
        private KryptonRibbonGroupButton btnServer2;
        private KryptonRibbonGroupTriple grpServer3;
        private KryptonRibbonGroupButton btnServer3;
        private KryptonRibbonGroupTriple grpServer4;
        private KryptonRibbonGroupButton btnServer4;
        private KryptonRibbonTab tabReport;
        private KryptonRibbonGroup rgReports;
        private KryptonRibbonGroupTriple grpReportStaffPay;
        private KryptonRibbonGroupButton btnReportBonus;
        private KryptonRibbonGroupTriple grpReportPackout;
        private KryptonRibbonGroupButton btnReportPackout;
        private KryptonRibbonGroupTriple grpReportStaffRanking;
        private KryptonRibbonGroupButton btnReportRanking;
        private KryptonRibbonGroupTriple grpReportBlock;
        private KryptonRibbonGroupButton btnReportBlock;
        private KryptonRibbonGroupTriple grpReportWaste;
        private KryptonRibbonGroupButton btnReportWaste;
        private KryptonRibbonGroup rgManager;
        private KryptonRibbonGroupTriple grpManageBlocks;
        private KryptonRibbonGroupButton btnBlockInformation;
        private KryptonRibbonGroupTriple grpPackshed;
        private KryptonRibbonGroupButton btnSettingsPackShed;
        private KryptonRibbonGroup rgLive;
        private KryptonRibbonGroupTriple grpLiveProd;
        private KryptonRibbonGroupButton btnProductionLive;
        private KryptonRibbonGroupTriple grpLivePack;
        private KryptonRibbonGroupButton btnPackagingLive;
        private KryptonRibbonGroupTriple grpManageBarcodes;
        private KryptonRibbonGroupButton btnBarcode;
        private KryptonRibbonTab tabSetup;
        private KryptonRibbonGroup rgSupport;
        private KryptonRibbonGroupTriple grpManageMaterials;
        private KryptonRibbonGroupButton btnPackingMaterials;
        private KryptonRibbonGroupTriple grpConfigureStaff;
        private KryptonRibbonGroupButton btnStaffSetup;
        private KryptonRibbonGroupTriple grpInstructionSet;
        private KryptonRibbonGroupButton btnRecallInstructions;
        private KryptonRibbonGroupButton btnSettingsServer;
        private KryptonRibbonGroupTriple grpServer;
        private KryptonRibbonGroupTriple grpStaffPay;
        private KryptonRibbonGroupButton btnStaffPaySettings;
        private KryptonRibbonGroupTriple grpClear;
        private KryptonRibbonGroupButton btnClear;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private KryptonRibbonGroupButton btnProjector;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        private KryptonRibbonGroupButton btnOrders;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple3;
        private KryptonRibbonGroupButton btnStartServer;
        private KryptonRibbonGroupButton btnStopServer;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple4;
        private KryptonRibbonGroupButton btnReportExportStaffPayCSV;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple5;
        private KryptonRibbonGroupButton btnReportPlacement;
        public KryptonRibbonGroupButton btnSessionNew;
    }
}
