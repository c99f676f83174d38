namespace PriroZa
{
    partial class ToolCommunication
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #region Windows designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonNavigator1 = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.pageGeneral = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonNavigator2 = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.kryptonPage1 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonButton2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.txtReceiveMessage = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            this.txtScannerData = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.cboScanner = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnDisableRFID = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnRFIDEnableOrDisable = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.pnlSimulation = new System.Windows.Forms.Panel();
            this.nmDelay = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.cboScheme = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.cboProduct = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel45 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel44 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pnlCustom = new System.Windows.Forms.Panel();
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel28 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtCustom = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblServer = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtServer = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblGrader = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.cmbGraders = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.btnSendCommand = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonWrapLabel10 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.cmbCommand = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonPage2 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonLabel17 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel16 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnResetGraderServer = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.txtResetGraderID = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonPage3 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtStartTime = new System.Windows.Forms.TextBox();
            this.btnReprocess = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.txtEndTime = new System.Windows.Forms.TextBox();
            this.multiStation = new Syncfusion.WinForms.ListView.SfComboBox();
            this.kryptonWrapLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.btnUpdateSelected = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnUpdateAll = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageGeneral)).BeginInit();
            this.pageGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator2)).BeginInit();
            this.kryptonNavigator2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage1)).BeginInit();
            this.kryptonPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiveMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScannerData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboScanner)).BeginInit();
            this.pnlSimulation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboScheme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboProduct)).BeginInit();
            this.pnlCustom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGraders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCommand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).BeginInit();
            this.kryptonPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage3)).BeginInit();
            this.kryptonPage3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.multiStation)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroup1.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
            this.kryptonHeaderGroup1.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.DockActive;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonNavigator1);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(642, 471);
            this.kryptonHeaderGroup1.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.AdjacentGap = 7;
            this.kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.Padding = new System.Windows.Forms.Padding(7, 5, -1, 5);
            this.kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.ShortText.Color1 = System.Drawing.SystemColors.ControlDarkDark;
            this.kryptonHeaderGroup1.TabIndex = 8;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Communication Tools";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = global::PriroZa.Properties.Resources.comms;
            this.kryptonHeaderGroup1.ValuesSecondary.Heading = "For TELVIDOR Support Department Use Only!";
            // 
            // kryptonNavigator1
            // 
            this.kryptonNavigator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonNavigator1.Location = new System.Drawing.Point(0, 0);
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.StackCheckButtonGroup;
            this.kryptonNavigator1.PageBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.TabPrimaryNavigatorStack;
            this.kryptonNavigator1.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.pageGeneral});
            this.kryptonNavigator1.SelectedIndex = 0;
            this.kryptonNavigator1.Size = new System.Drawing.Size(640, 404);
            this.kryptonNavigator1.TabIndex = 3;
            this.kryptonNavigator1.Text = "kryptonNavigator1";
            this.kryptonNavigator1.CloseAction += new System.EventHandler<ComponentFactory.Krypton.Navigator.CloseActionEventArgs>(this.kryptonNavigator1_CloseAction);
            // 
            // pageGeneral
            // 
            this.pageGeneral.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageGeneral.Controls.Add(this.kryptonNavigator2);
            this.pageGeneral.Flags = 65534;
            this.pageGeneral.LastVisibleSet = true;
            this.pageGeneral.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageGeneral.Name = "pageGeneral";
            this.pageGeneral.Size = new System.Drawing.Size(638, 320);
            this.pageGeneral.Text = "Support Tools";
            this.pageGeneral.TextTitle = "Support Tools";
            this.pageGeneral.ToolTipTitle = "Page ToolTip";
            this.pageGeneral.UniqueName = "4E3556656093423C63B304A11E765C7B";
            // 
            // kryptonNavigator2
            // 
            this.kryptonNavigator2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonNavigator2.Location = new System.Drawing.Point(0, 0);
            this.kryptonNavigator2.Name = "kryptonNavigator2";
            this.kryptonNavigator2.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.BarRibbonTabGroup;
            this.kryptonNavigator2.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.kryptonPage1,
            this.kryptonPage2,
            this.kryptonPage3});
            this.kryptonNavigator2.SelectedIndex = 0;
            this.kryptonNavigator2.Size = new System.Drawing.Size(638, 320);
            this.kryptonNavigator2.TabIndex = 37;
            this.kryptonNavigator2.Text = "Graders";
            this.kryptonNavigator2.CloseAction += new System.EventHandler<ComponentFactory.Krypton.Navigator.CloseActionEventArgs>(this.kryptonNavigator2_CloseAction);
            // 
            // kryptonPage1
            // 
            this.kryptonPage1.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage1.Controls.Add(this.kryptonButton2);
            this.kryptonPage1.Controls.Add(this.txtReceiveMessage);
            this.kryptonPage1.Controls.Add(this.txtScannerData);
            this.kryptonPage1.Controls.Add(this.kryptonLabel4);
            this.kryptonPage1.Controls.Add(this.cboScanner);
            this.kryptonPage1.Controls.Add(this.kryptonButton1);
            this.kryptonPage1.Controls.Add(this.btnDisableRFID);
            this.kryptonPage1.Controls.Add(this.btnRFIDEnableOrDisable);
            this.kryptonPage1.Controls.Add(this.pnlSimulation);
            this.kryptonPage1.Controls.Add(this.pnlCustom);
            this.kryptonPage1.Controls.Add(this.lblServer);
            this.kryptonPage1.Controls.Add(this.txtServer);
            this.kryptonPage1.Controls.Add(this.lblGrader);
            this.kryptonPage1.Controls.Add(this.cmbGraders);
            this.kryptonPage1.Controls.Add(this.btnSendCommand);
            this.kryptonPage1.Controls.Add(this.kryptonWrapLabel10);
            this.kryptonPage1.Controls.Add(this.cmbCommand);
            this.kryptonPage1.Flags = 65534;
            this.kryptonPage1.LastVisibleSet = true;
            this.kryptonPage1.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage1.Name = "kryptonPage1";
            this.kryptonPage1.Size = new System.Drawing.Size(636, 291);
            this.kryptonPage1.Text = "Grader Tools";
            this.kryptonPage1.ToolTipTitle = "Page ToolTip";
            this.kryptonPage1.UniqueName = "DE4EE916CB584CC4B9B15DE540BF7EE5";
            this.kryptonPage1.Load += new System.EventHandler(this.kryptonPage1_Load);
            // 
            // kryptonButton2
            // 
            this.kryptonButton2.AutoSize = true;
            this.kryptonButton2.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.kryptonButton2.Location = new System.Drawing.Point(423, 167);
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Size = new System.Drawing.Size(201, 28);
            this.kryptonButton2.TabIndex = 156;
            this.kryptonButton2.Values.Text = "Receive Grader Message";
            this.kryptonButton2.Click += new System.EventHandler(this.kryptonButton2_Click);
            // 
            // txtReceiveMessage
            // 
            this.txtReceiveMessage.BeforeTouchSize = new System.Drawing.Size(198, 20);
            this.txtReceiveMessage.Location = new System.Drawing.Point(426, 141);
            this.txtReceiveMessage.Name = "txtReceiveMessage";
            this.txtReceiveMessage.Size = new System.Drawing.Size(198, 20);
            this.txtReceiveMessage.TabIndex = 155;
            // 
            // txtScannerData
            // 
            this.txtScannerData.BeforeTouchSize = new System.Drawing.Size(198, 20);
            this.txtScannerData.Location = new System.Drawing.Point(429, 39);
            this.txtScannerData.Name = "txtScannerData";
            this.txtScannerData.Size = new System.Drawing.Size(198, 20);
            this.txtScannerData.TabIndex = 152;
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.kryptonLabel4.Location = new System.Drawing.Point(367, 10);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(56, 20);
            this.kryptonLabel4.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.kryptonLabel4.TabIndex = 149;
            this.kryptonLabel4.Values.Text = "Scanner:";
            // 
            // cboScanner
            // 
            this.cboScanner.DropDownWidth = 50;
            this.cboScanner.Location = new System.Drawing.Point(429, 10);
            this.cboScanner.Name = "cboScanner";
            this.cboScanner.Size = new System.Drawing.Size(198, 21);
            this.cboScanner.TabIndex = 148;
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.AutoSize = true;
            this.kryptonButton1.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.kryptonButton1.Location = new System.Drawing.Point(426, 76);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new System.Drawing.Size(201, 28);
            this.kryptonButton1.TabIndex = 136;
            this.kryptonButton1.Values.Text = "Send Scanner Log";
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // btnDisableRFID
            // 
            this.btnDisableRFID.AutoSize = true;
            this.btnDisableRFID.Location = new System.Drawing.Point(20, 235);
            this.btnDisableRFID.Name = "btnDisableRFID";
            this.btnDisableRFID.Size = new System.Drawing.Size(320, 28);
            this.btnDisableRFID.TabIndex = 130;
            this.btnDisableRFID.Values.Text = "Disable RFID";
            this.btnDisableRFID.Visible = false;
            this.btnDisableRFID.Click += new System.EventHandler(this.btnRFIDDisable);
            // 
            // btnRFIDEnableOrDisable
            // 
            this.btnRFIDEnableOrDisable.AutoSize = true;
            this.btnRFIDEnableOrDisable.Location = new System.Drawing.Point(20, 201);
            this.btnRFIDEnableOrDisable.Name = "btnRFIDEnableOrDisable";
            this.btnRFIDEnableOrDisable.Size = new System.Drawing.Size(320, 28);
            this.btnRFIDEnableOrDisable.TabIndex = 129;
            this.btnRFIDEnableOrDisable.Values.Text = "Enable RFID";
            this.btnRFIDEnableOrDisable.Visible = false;
            this.btnRFIDEnableOrDisable.Click += new System.EventHandler(this.btnRFIDEnable);
            // 
            // pnlSimulation
            // 
            this.pnlSimulation.BackColor = System.Drawing.Color.Transparent;
            this.pnlSimulation.Controls.Add(this.nmDelay);
            this.pnlSimulation.Controls.Add(this.cboScheme);
            this.pnlSimulation.Controls.Add(this.cboProduct);
            this.pnlSimulation.Controls.Add(this.kryptonLabel7);
            this.pnlSimulation.Controls.Add(this.kryptonLabel45);
            this.pnlSimulation.Controls.Add(this.kryptonLabel44);
            this.pnlSimulation.Location = new System.Drawing.Point(10, 68);
            this.pnlSimulation.Name = "pnlSimulation";
            this.pnlSimulation.Size = new System.Drawing.Size(251, 93);
            this.pnlSimulation.TabIndex = 120;
            this.pnlSimulation.Visible = false;
            // 
            // nmDelay
            // 
            this.nmDelay.Location = new System.Drawing.Point(103, 6);
            this.nmDelay.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.nmDelay.Name = "nmDelay";
            this.nmDelay.Size = new System.Drawing.Size(59, 22);
            this.nmDelay.TabIndex = 116;
            this.nmDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nmDelay.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // cboScheme
            // 
            this.cboScheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScheme.DropDownWidth = 59;
            this.cboScheme.Items.AddRange(new object[] {
            "Stop",
            "Start"});
            this.cboScheme.Location = new System.Drawing.Point(103, 61);
            this.cboScheme.Name = "cboScheme";
            this.cboScheme.Size = new System.Drawing.Size(137, 21);
            this.cboScheme.TabIndex = 115;
            // 
            // cboProduct
            // 
            this.cboProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProduct.DropDownWidth = 59;
            this.cboProduct.Items.AddRange(new object[] {
            "1st Button",
            "2nd Button",
            "3rd Button",
            "4th Button",
            "5th Button",
            "Waste",
            "Selected Button"});
            this.cboProduct.Location = new System.Drawing.Point(103, 34);
            this.cboProduct.Name = "cboProduct";
            this.cboProduct.Size = new System.Drawing.Size(137, 21);
            this.cboProduct.TabIndex = 114;
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.Location = new System.Drawing.Point(10, 7);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new System.Drawing.Size(99, 20);
            this.kryptonLabel7.TabIndex = 57;
            this.kryptonLabel7.Values.Text = "Delay (seconds):";
            // 
            // kryptonLabel45
            // 
            this.kryptonLabel45.Location = new System.Drawing.Point(10, 61);
            this.kryptonLabel45.Name = "kryptonLabel45";
            this.kryptonLabel45.Size = new System.Drawing.Size(76, 20);
            this.kryptonLabel45.TabIndex = 60;
            this.kryptonLabel45.Values.Text = "Start / Stop:";
            // 
            // kryptonLabel44
            // 
            this.kryptonLabel44.Location = new System.Drawing.Point(10, 34);
            this.kryptonLabel44.Name = "kryptonLabel44";
            this.kryptonLabel44.Size = new System.Drawing.Size(56, 20);
            this.kryptonLabel44.TabIndex = 58;
            this.kryptonLabel44.Values.Text = "Product:";
            // 
            // pnlCustom
            // 
            this.pnlCustom.BackColor = System.Drawing.Color.Transparent;
            this.pnlCustom.Controls.Add(this.kryptonLabel8);
            this.pnlCustom.Controls.Add(this.kryptonLabel28);
            this.pnlCustom.Controls.Add(this.txtCustom);
            this.pnlCustom.Location = new System.Drawing.Point(10, 68);
            this.pnlCustom.Name = "pnlCustom";
            this.pnlCustom.Size = new System.Drawing.Size(344, 63);
            this.pnlCustom.TabIndex = 126;
            this.pnlCustom.Visible = false;
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.Location = new System.Drawing.Point(10, 34);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Size = new System.Drawing.Size(324, 20);
            this.kryptonLabel8.TabIndex = 125;
            this.kryptonLabel8.Values.Text = "No Asterisk, No Time, No Date, No CHKSUM, No Hash (#)";
            // 
            // kryptonLabel28
            // 
            this.kryptonLabel28.Location = new System.Drawing.Point(10, 8);
            this.kryptonLabel28.Name = "kryptonLabel28";
            this.kryptonLabel28.Size = new System.Drawing.Size(91, 20);
            this.kryptonLabel28.TabIndex = 57;
            this.kryptonLabel28.Values.Text = "Custom String:";
            // 
            // txtCustom
            // 
            this.txtCustom.Location = new System.Drawing.Point(103, 8);
            this.txtCustom.Name = "txtCustom";
            this.txtCustom.Size = new System.Drawing.Size(228, 23);
            this.txtCustom.TabIndex = 124;
            // 
            // lblServer
            // 
            this.lblServer.Location = new System.Drawing.Point(187, 40);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(47, 20);
            this.lblServer.TabIndex = 117;
            this.lblServer.Values.Text = "Server:";
            // 
            // txtServer
            // 
            this.txtServer.Enabled = false;
            this.txtServer.Location = new System.Drawing.Point(240, 40);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(100, 23);
            this.txtServer.TabIndex = 116;
            // 
            // lblGrader
            // 
            this.lblGrader.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblGrader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.lblGrader.Location = new System.Drawing.Point(20, 41);
            this.lblGrader.Name = "lblGrader";
            this.lblGrader.Size = new System.Drawing.Size(59, 15);
            this.lblGrader.Text = "Grader ID:";
            // 
            // cmbGraders
            // 
            this.cmbGraders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGraders.DropDownWidth = 59;
            this.cmbGraders.Location = new System.Drawing.Point(112, 40);
            this.cmbGraders.Name = "cmbGraders";
            this.cmbGraders.Size = new System.Drawing.Size(68, 21);
            this.cmbGraders.TabIndex = 113;
            this.cmbGraders.SelectedIndexChanged += new System.EventHandler(this.cmbGraders_SelectedIndexChanged);
            // 
            // btnSendCommand
            // 
            this.btnSendCommand.AutoSize = true;
            this.btnSendCommand.Location = new System.Drawing.Point(20, 167);
            this.btnSendCommand.Name = "btnSendCommand";
            this.btnSendCommand.Size = new System.Drawing.Size(320, 28);
            this.btnSendCommand.TabIndex = 121;
            this.btnSendCommand.Values.Text = "Send Command";
            this.btnSendCommand.Click += new System.EventHandler(this.btnSendCommand_Click);
            // 
            // kryptonWrapLabel10
            // 
            this.kryptonWrapLabel10.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel10.Location = new System.Drawing.Point(20, 15);
            this.kryptonWrapLabel10.Name = "kryptonWrapLabel10";
            this.kryptonWrapLabel10.Size = new System.Drawing.Size(67, 15);
            this.kryptonWrapLabel10.Text = "Command:";
            // 
            // cmbCommand
            // 
            this.cmbCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommand.DropDownWidth = 59;
            this.cmbCommand.Items.AddRange(new object[] {
            "Set Simulation Mode",
            "Custom Command"});
            this.cmbCommand.Location = new System.Drawing.Point(112, 13);
            this.cmbCommand.Name = "cmbCommand";
            this.cmbCommand.Size = new System.Drawing.Size(228, 21);
            this.cmbCommand.TabIndex = 111;
            this.cmbCommand.SelectedIndexChanged += new System.EventHandler(this.cmbCommand_SelectedIndexChanged);
            // 
            // kryptonPage2
            // 
            this.kryptonPage2.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage2.Controls.Add(this.kryptonLabel17);
            this.kryptonPage2.Controls.Add(this.kryptonLabel16);
            this.kryptonPage2.Controls.Add(this.btnResetGraderServer);
            this.kryptonPage2.Controls.Add(this.txtResetGraderID);
            this.kryptonPage2.Flags = 65534;
            this.kryptonPage2.LastVisibleSet = true;
            this.kryptonPage2.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage2.Name = "kryptonPage2";
            this.kryptonPage2.Size = new System.Drawing.Size(636, 291);
            this.kryptonPage2.Text = "Server Tools";
            this.kryptonPage2.ToolTipTitle = "Page ToolTip";
            this.kryptonPage2.UniqueName = "38734607EA604DCD5CAD9D323212DDFC";
            // 
            // kryptonLabel17
            // 
            this.kryptonLabel17.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.kryptonLabel17.Location = new System.Drawing.Point(12, 17);
            this.kryptonLabel17.Name = "kryptonLabel17";
            this.kryptonLabel17.Size = new System.Drawing.Size(82, 20);
            this.kryptonLabel17.TabIndex = 33;
            this.kryptonLabel17.Values.Text = "Reset Server";
            // 
            // kryptonLabel16
            // 
            this.kryptonLabel16.Location = new System.Drawing.Point(96, 18);
            this.kryptonLabel16.Name = "kryptonLabel16";
            this.kryptonLabel16.Size = new System.Drawing.Size(60, 20);
            this.kryptonLabel16.TabIndex = 35;
            this.kryptonLabel16.Values.Text = "Server ID";
            // 
            // btnResetGraderServer
            // 
            this.btnResetGraderServer.AutoSize = true;
            this.btnResetGraderServer.Location = new System.Drawing.Point(222, 16);
            this.btnResetGraderServer.Name = "btnResetGraderServer";
            this.btnResetGraderServer.Size = new System.Drawing.Size(75, 24);
            this.btnResetGraderServer.TabIndex = 32;
            this.btnResetGraderServer.Values.Text = "Reset";
            this.btnResetGraderServer.Click += new System.EventHandler(this.btnResetGraderServer_Click);
            // 
            // txtResetGraderID
            // 
            this.txtResetGraderID.Location = new System.Drawing.Point(160, 17);
            this.txtResetGraderID.Name = "txtResetGraderID";
            this.txtResetGraderID.Size = new System.Drawing.Size(54, 23);
            this.txtResetGraderID.TabIndex = 34;
            // 
            // kryptonPage3
            // 
            this.kryptonPage3.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage3.Controls.Add(this.panel1);
            this.kryptonPage3.Controls.Add(this.multiStation);
            this.kryptonPage3.Controls.Add(this.kryptonWrapLabel1);
            this.kryptonPage3.Controls.Add(this.btnUpdateSelected);
            this.kryptonPage3.Controls.Add(this.btnUpdateAll);
            this.kryptonPage3.Flags = 65534;
            this.kryptonPage3.LastVisibleSet = true;
            this.kryptonPage3.Margin = new System.Windows.Forms.Padding(2);
            this.kryptonPage3.MinimumSize = new System.Drawing.Size(38, 41);
            this.kryptonPage3.Name = "kryptonPage3";
            this.kryptonPage3.Size = new System.Drawing.Size(636, 291);
            this.kryptonPage3.Text = "Data Tools";
            this.kryptonPage3.ToolTipTitle = "Page ToolTip";
            this.kryptonPage3.UniqueName = "E2598C4780A94CDC5A9D19FE11F1EE2D";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.panel1.Controls.Add(this.txtStartTime);
            this.panel1.Controls.Add(this.btnReprocess);
            this.panel1.Controls.Add(this.txtEndTime);
            this.panel1.Location = new System.Drawing.Point(13, 155);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(327, 100);
            this.panel1.TabIndex = 159;
            // 
            // txtStartTime
            // 
            this.txtStartTime.Location = new System.Drawing.Point(6, 30);
            this.txtStartTime.Name = "txtStartTime";
            this.txtStartTime.Size = new System.Drawing.Size(152, 20);
            this.txtStartTime.TabIndex = 155;
            this.txtStartTime.Text = "Start Time";
            // 
            // btnReprocess
            // 
            this.btnReprocess.AutoSize = true;
            this.btnReprocess.Location = new System.Drawing.Point(6, 56);
            this.btnReprocess.Name = "btnReprocess";
            this.btnReprocess.Size = new System.Drawing.Size(315, 28);
            this.btnReprocess.TabIndex = 157;
            this.btnReprocess.Values.Text = "Reprocess For the Entered Date Range";
            this.btnReprocess.Click += new System.EventHandler(this.btnReprocess_Click);
            // 
            // txtEndTime
            // 
            this.txtEndTime.Location = new System.Drawing.Point(164, 30);
            this.txtEndTime.Name = "txtEndTime";
            this.txtEndTime.Size = new System.Drawing.Size(152, 20);
            this.txtEndTime.TabIndex = 156;
            this.txtEndTime.Text = "End Time";
            // 
            // multiStation
            // 
            this.multiStation.AllowSelectAll = true;
            this.multiStation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.multiStation.CanApplyTheme = false;
            this.multiStation.ComboBoxMode = Syncfusion.WinForms.ListView.Enums.ComboBoxMode.MultiCheckBox;
            this.multiStation.DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList;
            this.multiStation.Location = new System.Drawing.Point(74, 76);
            this.multiStation.Margin = new System.Windows.Forms.Padding(2);
            this.multiStation.MaxDropDownItems = 10;
            this.multiStation.Name = "multiStation";
            this.multiStation.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.multiStation.Size = new System.Drawing.Size(253, 20);
            this.multiStation.Style.TokenStyle.CloseButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.multiStation.TabIndex = 153;
            // 
            // kryptonWrapLabel1
            // 
            this.kryptonWrapLabel1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel1.Location = new System.Drawing.Point(12, 76);
            this.kryptonWrapLabel1.Name = "kryptonWrapLabel1";
            this.kryptonWrapLabel1.Size = new System.Drawing.Size(45, 15);
            this.kryptonWrapLabel1.Text = "Grader:";
            // 
            // btnUpdateSelected
            // 
            this.btnUpdateSelected.AutoSize = true;
            this.btnUpdateSelected.Location = new System.Drawing.Point(12, 102);
            this.btnUpdateSelected.Name = "btnUpdateSelected";
            this.btnUpdateSelected.Size = new System.Drawing.Size(315, 28);
            this.btnUpdateSelected.TabIndex = 133;
            this.btnUpdateSelected.Values.Text = "Update SELECTED Graders Pack Instructions to NEW";
            this.btnUpdateSelected.Click += new System.EventHandler(this.btnUpdateSelected_Click);
            // 
            // btnUpdateAll
            // 
            this.btnUpdateAll.AutoSize = true;
            this.btnUpdateAll.Location = new System.Drawing.Point(12, 12);
            this.btnUpdateAll.Name = "btnUpdateAll";
            this.btnUpdateAll.Size = new System.Drawing.Size(315, 28);
            this.btnUpdateAll.TabIndex = 129;
            this.btnUpdateAll.Values.Text = "Update ALL Graders\' Pack Instructions to NEW";
            this.btnUpdateAll.Click += new System.EventHandler(this.btnUpdateAll_Click);
            // 
            // ToolCommunication
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(206)))), ((int)(((byte)(230)))));
            this.ClientSize = new System.Drawing.Size(642, 471);
            this.Controls.Add(this.kryptonHeaderGroup1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ToolCommunication";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmSupportComm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmSupportComm_Load);
            this.VisibleChanged += new System.EventHandler(this.frmSupportComm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageGeneral)).EndInit();
            this.pageGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator2)).EndInit();
            this.kryptonNavigator2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage1)).EndInit();
            this.kryptonPage1.ResumeLayout(false);
            this.kryptonPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiveMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScannerData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboScanner)).EndInit();
            this.pnlSimulation.ResumeLayout(false);
            this.pnlSimulation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboScheme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboProduct)).EndInit();
            this.pnlCustom.ResumeLayout(false);
            this.pnlCustom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGraders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCommand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).EndInit();
            this.kryptonPage2.ResumeLayout(false);
            this.kryptonPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage3)).EndInit();
            this.kryptonPage3.ResumeLayout(false);
            this.kryptonPage3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.multiStation)).EndInit();
            this.ResumeLayout(false);

        }

     
        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Navigator.KryptonNavigator kryptonNavigator1;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageGeneral;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel16;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtResetGraderID;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel17;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnResetGraderServer;
        private ComponentFactory.Krypton.Navigator.KryptonNavigator kryptonNavigator2;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage1;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel44;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel45;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel lblGrader;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbGraders;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel10;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbCommand;
        private System.Windows.Forms.Panel pnlSimulation;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblServer;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtServer;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnSendCommand;
        private System.Windows.Forms.Panel pnlCustom;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel28;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtCustom;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnUpdateAll;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel1;
        private Syncfusion.WinForms.ListView.SfComboBox multiStation;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cboProduct;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cboScheme;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown nmDelay;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnDisableRFID;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnRFIDEnableOrDisable;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cboScanner;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtScannerData;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton2;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtReceiveMessage;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnReprocess;
        private System.Windows.Forms.TextBox txtEndTime;
        private System.Windows.Forms.TextBox txtStartTime;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnUpdateSelected;
        private System.Windows.Forms.Panel panel1;




    }
}
