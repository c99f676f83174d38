/*
 * Shows and edits the server, timing, grader-threshold, printer, labeling and RFID settings held
 * by the static Settings class, and writes them back through DAL.Settings. Each time the form
 * becomes visible, LoadSettings copies the Settings values into the controls; any value a control
 * rejects is replaced by that control's Minimum or Maximum, and the whole form is then written
 * back to the store. The save button writes every control, reloads Settings from the store and
 * hides the form. Because the form is hidden rather than closed, the same instance can be shown
 * again and is refilled each time.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Reflection;
using System.Windows.Forms;
using log4net;

namespace PriroZa
{
    internal class SetupServer : KryptonForm
    {
        /// <summary>
        /// Logger for this class; the constructor and every handler log a Debug trace on entry.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set again on each LoadSettings from the first open form. It is read only for
        /// ServersStartedGet, which decides whether the SID control is editable.
        /// </summary>
        private Main parent;


        private KryptonGroupBox kryptonGroupBox1;
        private KryptonHeaderGroup kryptonHeaderGroup1;
        private KryptonPanel panelFill;
        private ButtonSpecHeaderGroup btnClose;
        private KryptonNumericUpDown nmSid;
        private KryptonWrapLabel kryptonWrapLabel1;
        private KryptonNumericUpDown numGeneralD;
        private KryptonWrapLabel kryptonWrapLabel3;
        private KryptonNumericUpDown numGeneralR;
        private KryptonWrapLabel kryptonWrapLabel2;
        private KryptonNumericUpDown numGeneralT;
        private KryptonNumericUpDown numGAPR;
        private KryptonNumericUpDown numGAPT;
        private KryptonNumericUpDown numGAPD;
        private KryptonNumericUpDown numSaveR;
        private KryptonNumericUpDown numSaveT;
        private KryptonNumericUpDown numSaveD;
        private KryptonWrapLabel kryptonWrapLabel4;
        private KryptonWrapLabel kryptonWrapLabel18;
        private KryptonNumericUpDown numImgR;
        private KryptonWrapLabel kryptonWrapLabel14;
        private KryptonWrapLabel kryptonWrapLabel35;
        private KryptonWrapLabel kryptonWrapLabel6;
        private ButtonSpecHeaderGroup btnSave;
        private KryptonNumericUpDown numImgD;
        private KryptonWrapLabel kryptonWrapLabel5;
        private KryptonTextBox txtCalibrationGrams;
        private KryptonWrapLabel kryptonWrapLabel7;
        private KryptonTextBox txtPrinter;
        private KryptonWrapLabel kryptonWrapLabel9;
        private KryptonWrapLabel kryptonWrapLabel12;
        private KryptonWrapLabel kryptonWrapLabel10;
        private KryptonCheckBox chkPrinterPPLB;
        private KryptonNumericUpDown numImgVerifyR;
        private KryptonNumericUpDown numImgVerifyT;
        private KryptonNumericUpDown numImgVerifyD;
        private KryptonWrapLabel kryptonWrapLabel13;
        private KryptonWrapLabel kryptonWrapLabel8;
        private KryptonNumericUpDown numMaxWasteKG;
        private KryptonWrapLabel kryptonWrapLabel15;
        private KryptonNumericUpDown numMaxPackKG;
        private KryptonWrapLabel kryptonWrapLabel16;
        private KryptonNumericUpDown numProjectorMessageDuration;
        private KryptonWrapLabel kryptonWrapLabel11;
        private KryptonNumericUpDown numImgRe;
        private KryptonWrapLabel kryptonWrapLabel19;
        private KryptonNumericUpDown numWasteSevere;
        private KryptonWrapLabel kryptonWrapLabel17;
        private KryptonNumericUpDown numWasteWarning;
        private KryptonWrapLabel kryptonWrapLabel20;
        private KryptonNumericUpDown numPackSevere;
        private KryptonWrapLabel kryptonWrapLabel21;
        private KryptonNumericUpDown numPackWarning;
        private KryptonWrapLabel lblBarcodeShowStation;
        private KryptonCheckBox chkBarcodeShowStation;
        private KryptonWrapLabel kryptonWrapLabel24;
        private KryptonCheckBox chkBarcodeShowName;
        private KryptonWrapLabel kryptonWrapLabel23;
        private KryptonCheckBox chkBarcodeShowWeight;
        private KryptonWrapLabel kryptonWrapLabel22;
        private KryptonCheckBox chkBarcodeShowPackName;
        private KryptonWrapLabel kryptonWrapLabel25;
        private KryptonTextBox txtMarquee;
        private KryptonWrapLabel kryptonWrapLabel26;
        private KryptonCheckBox chkRFID;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Only builds the controls; settings are not filled in until the form becomes visible.
        /// </summary>
        public SetupServer()
		{
            _log.Debug(".SetupServer()");
            InitializeComponent();
        }

		/// <summary>
		/// VisibleChanged fires on both Show and Hide, so the Visible check limits reloading to
		/// showing. Every showing therefore starts from the current Settings values, and unsaved
		/// edits from an earlier showing are overwritten.
		/// </summary>
		private void SetupServer_VisibleChanged(object sender, EventArgs e)
		{
            _log.Debug(".SetupServer_VisibleChanged(sender:" + sender + ",e:" + e + ")");
            // update fields to be correct
            if (Visible) LoadSettings();
        }

        /// <summary>
        /// Fills each control from Settings, wrapping most assignments in try/catch. Setting a
        /// numeric control's Value outside its Minimum..Maximum range throws, and so does any
        /// failing Settings read. The catch puts in a fallback and sets badvalue, so the fallback
        /// is persisted at the end.
        /// </summary>
        private void LoadSettings()
        {
            _log.Debug(".LoadSettings()");
            // the main window is the first form opened
            parent = (Main)Application.OpenForms[0];
            // SID can only be changed while the servers are stopped, which matches the notice in
            // the header group.
            nmSid.Enabled = !parent.ServersStartedGet;
            bool badvalue = false;
            try
            {
                // Example: a stored SID of 10 is below nmSid's Minimum of 20, so the setter
                // throws. The catch then shows 20 and sets badvalue, and SaveSettings stores 20.
                nmSid.Value = Settings.SID;
            }
            catch
            {
                nmSid.Value = nmSid.Minimum;
                badvalue = true;
            }
            // Display only: the box is disabled in InitializeComponent, and SaveSettings never
            // writes the calibration value.
            txtCalibrationGrams.Text = Settings.CalibrationGram.ToString();
            // General Delay
            try
            {
                // The timing fields fall back to Minimum. For example, a stored general timeout of
                // 500 is below numGeneralT's Minimum of 2000, so the field shows 2000 and that
                // value is saved.
                numGeneralD.Value = Settings.generalDelay;
            }
            catch
            {
                numGeneralD.Value = numGeneralD.Minimum;
                badvalue = true;
            }
            // General Timeout
            try
            {
                numGeneralT.Value = Settings.generalTimeout;
            }
            catch
            {
                numGeneralT.Value = numGeneralT.Minimum;
                badvalue = true;
            }
            // General Retry
            try
            {
                numGeneralR.Value = Settings.generalRetry;
            }
            catch
            {
                numGeneralR.Value = numGeneralR.Minimum;
                badvalue = true;
            }
            // General Image Delay
            try
            {
                numImgD.Value = Settings.imgDelay;
            }
            catch
            {
                numImgD.Value = numImgD.Minimum;
                badvalue = true;
            }
            // General Image Retry
            try
            {
                numImgR.Value = Settings.imgRetry;
            }
            catch
            {
                numImgR.Value = numImgR.Minimum;
                badvalue = true;
            }
            // General Image Reset
            try
            {
                // numImgRe accepts 4000..10000 in steps of 1000, so a stored 3000 falls back to
                // 4000.
                numImgRe.Value = Settings.imgReset;
            }
            catch
            {
                numImgRe.Value = numImgRe.Minimum;
                badvalue = true;
            }
            // Upload Instructions Delay
            try
            {
                numSaveD.Value = Settings.saveDelay;
            }
            catch
            {
                numSaveD.Value = numSaveD.Minimum;
                badvalue = true;
            }
            // Upload Instructions Timeout
            try
            {
                numSaveT.Value = Settings.saveTimeout;
            }
            catch
            {
                numSaveT.Value = numSaveT.Minimum;
                badvalue = true;
            }
            // Upload Instructions Retry
            try
            {
                numSaveR.Value = Settings.saveRetry;
            }
            catch
            {
                numSaveR.Value = numSaveR.Minimum;
                badvalue = true;
            }
            // Get Paramaters Delay
            try
            {
                numGAPD.Value = Settings.gapDelay;
            }
            catch
            {
                numGAPD.Value = numGAPD.Minimum;
                badvalue = true;
            }
            // Get Paramaters Timeout
            try
            {
                // numGAPT allows up to 60000, unlike the 10000 cap on the other timeouts, so a
                // stored 30000 loads without falling back.
                numGAPT.Value = Settings.gapTimeout;
            }
            catch
            {
                numGAPT.Value = numGAPT.Minimum;
                badvalue = true;
            }
            // Get Paramaters Retry
            try
            {
                numGAPR.Value = Settings.gapRetry;
            }
            catch
            {
                numGAPR.Value = numGAPR.Minimum;
                badvalue = true;
            }
            // General Image Verification Delay
            try
            {
                numImgVerifyD.Value = Settings.imgVerifyDelay;
            }
            catch
            {
                numImgVerifyD.Value = numImgVerifyD.Minimum;
                badvalue = true;
            }
            // General Image Verification Timeout
            try
            {
                numImgVerifyT.Value = Settings.imgVerifyTimeout;
            }
            catch
            {
                numImgVerifyT.Value = numImgVerifyT.Minimum;
                badvalue = true;
            }
            // General Image Verification Retry
            try
            {
                numImgVerifyR.Value = Settings.imgVerifyRetry;
            }
            catch
            {
                numImgVerifyR.Value = numImgVerifyR.Minimum;
                badvalue = true;
            }
            // Grader Settings
            try { numMaxPackKG.Value = Settings.xstMaxPackKG; }
            catch { numMaxPackKG.Value = numMaxPackKG.Maximum; badvalue = true; }

            // The grader fields fall back to Maximum instead of Minimum. For example, a stored
            // maximum waste of 30 exceeds the cap of 25, so the field shows 25.
            try { numMaxWasteKG.Value = Settings.xstMaxWasteKG; }
            catch { numMaxWasteKG.Value = numMaxWasteKG.Maximum; badvalue = true; }

            // The duration range has a Maximum of 3600 set in InitializeComponent, so any larger
            // stored value becomes 3600.
            try { numProjectorMessageDuration.Value = Settings.projectorMessageDuration; }
            catch { numProjectorMessageDuration.Value = numProjectorMessageDuration.Maximum; badvalue = true; }

            try { numWasteWarning.Value = Settings.wasteWarning; }
            catch { numWasteWarning.Value = numWasteWarning.Maximum; badvalue = true; }
            try { numWasteSevere.Value = Settings.wasteSevere; }
            catch { numWasteSevere.Value = numWasteSevere.Maximum; badvalue = true; }

            try { numPackWarning.Value = Settings.packWarning; }
            catch { numPackWarning.Value = numPackWarning.Maximum; badvalue = true; }
            try { numPackSevere.Value = Settings.packSevere; }
            catch { numPackSevere.Value = numPackSevere.Maximum; badvalue = true; }

            // Printer Settings
            txtPrinter.Text = Settings.PrinterName;
            // The printer fields are not inside a try. An exception here leaves LoadSettings
            // before the labeling, RFID and save-back steps run. chkPrinterPPLB is hidden but is
            // still loaded and saved.
            chkPrinterPPLB.Checked = Settings.PrinterPPLB;

            // Labeling
            try
            {
                // A single try covers all five labeling fields. If one read fails, the later
                // controls keep their previous contents, and badvalue still triggers a save of
                // those contents.
                chkBarcodeShowPackName.Checked = Settings.barcodeShowPackName;
                chkBarcodeShowWeight.Checked = Settings.barcodeShowWeightName;
                chkBarcodeShowName.Checked = Settings.barcodeShowBarcodeName;
                chkBarcodeShowStation.Checked = Settings.barcodeShowStationNumber;
                txtMarquee.Text = Settings.marqueeText;
            }
            catch { badvalue = true; }

            // RFID
            try { chkRFID.Checked = Settings.rfidEnabled; }
            catch { chkRFID.Checked = false; badvalue = true; }

            // update database if a default has been set
            if (badvalue)
            {
                // Writes every control, not only the fallbacks. The static Settings values are not
                // reloaded here; only btnSave_Click calls Settings.LoadSettings.
                SaveSettings();
            }
        }

        /// <summary>
        /// Writes each control under its own key, converting the decimal Values with
        /// Convert.ToInt32. The image timeout is always stored as 0, and the calibration value is
        /// never written.
        /// </summary>
        private void SaveSettings()
        {
            DAL.Settings.UpdateIntValue(Constants.STR_SETTING_sid_value, Convert.ToInt32(nmSid.Value));
            DAL.Settings.UpdateIntValue(Constants.STR_SETTING_GeneralDelay, Convert.ToInt32(numGeneralD.Value));
            DAL.Settings.UpdateIntValue(Constants.STR_SETTING_GeneralTimeout, Convert.ToInt32(numGeneralT.Value));
            DAL.Settings.UpdateIntValue(Constants.STR_SETTING_GeneralRetry, Convert.ToInt32(numGeneralR.Value));
            DAL.Settings.UpdateIntValue(Constants.STR_SETTING_SaveDelay, Convert.ToInt32(numSaveD.Value));
            DAL.Settings.UpdateIntValue(Constants.STR_SETTING_SaveTimeout, Convert.ToInt32(numSaveT.Value));
            DAL.Settings.UpdateIntValue(Constants.STR_SETTING_SaveRetry, Convert.ToInt32(numSaveR.Value));
            DAL.Settings.UpdateIntValue(Constants.STR_SETTING_gapDelay, Convert.ToInt32(numGAPD.Value));
            DAL.Settings.UpdateIntValue(Constants.STR_SETTING_gapTimeout, Convert.ToInt32(numGAPT.Value));
            DAL.Settings.UpdateIntValue(Constants.STR_SETTING_gapRetry, Convert.ToInt32(numGAPR.Value));
            DAL.Settings.UpdateIntValue(Constants.STR_SETTING_ImgVerifyDelay, Convert.ToInt32(numImgVerifyD.Value));
            DAL.Settings.UpdateIntValue(Constants.STR_SETTING_ImgVerifyTimeout, Convert.ToInt32(numImgVerifyT.Value));
            DAL.Settings.UpdateIntValue(Constants.STR_SETTING_ImgVerifyRetry, Convert.ToInt32(numImgVerifyR.Value));
            DAL.Settings.UpdateIntValue(Constants.STR_SETTING_ImgDelay, Convert.ToInt32(numImgD.Value));
            // No control exists for this key, so every save resets it to 0.
            DAL.Settings.UpdateIntValue(Constants.STR_SETTING_ImgTimeout, 0);
            DAL.Settings.UpdateIntValue(Constants.STR_SETTING_ImgRetry, Convert.ToInt32(numImgR.Value));
            DAL.Settings.UpdateIntValue(Constants.STR_SETTING_ImgReset, Convert.ToInt32(numImgRe.Value));
            DAL.Settings.UpdateStringValue(Constants.STR_SETTING_PrinterName, txtPrinter.Text);
            DAL.Settings.UpdateBoolValue(Constants.STR_SETTING_PrinterPPLB, chkPrinterPPLB.Checked);
            DAL.Settings.UpdateIntValue(Constants.STR_SETTING_maxPackKG, Convert.ToInt32(numMaxPackKG.Value));
            DAL.Settings.UpdateIntValue(Constants.STR_SETTING_maxWasteKG, Convert.ToInt32(numMaxWasteKG.Value));
            DAL.Settings.UpdateIntValue(Constants.STR_SETTING_projectorDefaultDuration, Convert.ToInt32(numProjectorMessageDuration.Value));
            DAL.Settings.UpdateIntValue(Constants.STR_SETTING_WasteWarning, Convert.ToInt32(numWasteWarning.Value));
            DAL.Settings.UpdateIntValue(Constants.STR_SETTING_WasteSevere, Convert.ToInt32(numWasteSevere.Value));
            DAL.Settings.UpdateIntValue(Constants.STR_SETTING_PackWarning, Convert.ToInt32(numPackWarning.Value));
            DAL.Settings.UpdateIntValue(Constants.STR_SETTING_PackSevere, Convert.ToInt32(numPackSevere.Value));
            DAL.Settings.UpdateBoolValue(Constants.STR_SETTING_BarcodeShowPackName, chkBarcodeShowPackName.Checked);
            // The key names are crossed relative to the checkbox names: chkBarcodeShowName maps to
            // BarcodeShowBarcodeName, and chkBarcodeShowWeight maps to BarcodeShowWeightName. This
            // is the same pairing LoadSettings reads from.
            DAL.Settings.UpdateBoolValue(Constants.STR_SETTING_BarcodeShowBarcodeName, chkBarcodeShowName.Checked);
            DAL.Settings.UpdateBoolValue(Constants.STR_SETTING_BarcodeShowWeightName, chkBarcodeShowWeight.Checked);
            DAL.Settings.UpdateBoolValue(Constants.STR_SETTING_BarcodeShowStationNumber, chkBarcodeShowStation.Checked);
            DAL.Settings.UpdateStringValue(Constants.STR_SETTING_MarqueeText, txtMarquee.Text);
            DAL.Settings.UpdateBoolValue(Constants.STR_SETTING_RFIDEnable, chkRFID.Checked);
        }

        /// <summary>
        /// The order matters. Persist first, then reload Settings so the rest of the program sees
        /// the new values, then Hide. Hiding raises VisibleChanged, but with Visible false nothing
        /// is reloaded.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnSave_Click(sender:" + sender + ",e:" + e + ")");

            SaveSettings();
            Settings.LoadSettings();

            // close
            Hide();
        }

        /// <summary>
        /// Standard dispose pattern: owned components are released only on an explicit Dispose,
        /// then the base form is disposed.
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
        /// Designer layout. The Minimum, Maximum and Increment values set here define the ranges
        /// that LoadSettings falls back to. btnClose is hidden, so Save is the only visible header
        /// button. VisibleChanged and the Save click are wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonGroupBox1 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.kryptonWrapLabel25 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.txtMarquee = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblBarcodeShowStation = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.chkBarcodeShowStation = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonWrapLabel24 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.chkBarcodeShowName = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonWrapLabel23 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.chkBarcodeShowWeight = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonWrapLabel22 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.chkBarcodeShowPackName = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonWrapLabel20 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.numPackSevere = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonWrapLabel21 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.numPackWarning = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonWrapLabel19 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.numWasteSevere = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonWrapLabel17 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.numWasteWarning = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonWrapLabel11 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.numImgRe = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonWrapLabel16 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.numProjectorMessageDuration = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonWrapLabel15 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.numMaxPackKG = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonWrapLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.numMaxWasteKG = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.numImgVerifyR = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.numImgVerifyT = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.numImgVerifyD = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonWrapLabel13 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.kryptonWrapLabel12 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.kryptonWrapLabel10 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.chkPrinterPPLB = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.txtPrinter = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonWrapLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.kryptonWrapLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.txtCalibrationGrams = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonWrapLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.kryptonWrapLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.kryptonWrapLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.kryptonWrapLabel18 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.numImgR = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.numImgD = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonWrapLabel14 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.kryptonWrapLabel35 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.numGAPR = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.numGAPT = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.numGAPD = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.numSaveR = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.numSaveT = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.numSaveD = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonWrapLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.numGeneralR = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonWrapLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.numGeneralT = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonWrapLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.numGeneralD = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.nmSid = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.btnClose = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnSave = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.panelFill = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonWrapLabel26 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.chkRFID = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1.Panel)).BeginInit();
            this.kryptonGroupBox1.Panel.SuspendLayout();
            this.kryptonGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelFill)).BeginInit();
            this.panelFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonGroupBox1
            // 
            this.kryptonGroupBox1.AutoSize = true;
            this.kryptonGroupBox1.CaptionOverlap = 0D;
            this.kryptonGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroupBox1.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonGroupBox1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.kryptonGroupBox1.Location = new System.Drawing.Point(5, 5);
            this.kryptonGroupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.kryptonGroupBox1.Name = "kryptonGroupBox1";
            this.kryptonGroupBox1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ManagerBasedDiamond;
            // 
            // kryptonGroupBox1.Panel
            // 
            this.kryptonGroupBox1.Panel.AutoScroll = true;
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel26);
            this.kryptonGroupBox1.Panel.Controls.Add(this.chkRFID);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel25);
            this.kryptonGroupBox1.Panel.Controls.Add(this.txtMarquee);
            this.kryptonGroupBox1.Panel.Controls.Add(this.lblBarcodeShowStation);
            this.kryptonGroupBox1.Panel.Controls.Add(this.chkBarcodeShowStation);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel24);
            this.kryptonGroupBox1.Panel.Controls.Add(this.chkBarcodeShowName);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel23);
            this.kryptonGroupBox1.Panel.Controls.Add(this.chkBarcodeShowWeight);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel22);
            this.kryptonGroupBox1.Panel.Controls.Add(this.chkBarcodeShowPackName);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel20);
            this.kryptonGroupBox1.Panel.Controls.Add(this.numPackSevere);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel21);
            this.kryptonGroupBox1.Panel.Controls.Add(this.numPackWarning);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel19);
            this.kryptonGroupBox1.Panel.Controls.Add(this.numWasteSevere);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel17);
            this.kryptonGroupBox1.Panel.Controls.Add(this.numWasteWarning);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel11);
            this.kryptonGroupBox1.Panel.Controls.Add(this.numImgRe);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel16);
            this.kryptonGroupBox1.Panel.Controls.Add(this.numProjectorMessageDuration);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel15);
            this.kryptonGroupBox1.Panel.Controls.Add(this.numMaxPackKG);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel8);
            this.kryptonGroupBox1.Panel.Controls.Add(this.numMaxWasteKG);
            this.kryptonGroupBox1.Panel.Controls.Add(this.numImgVerifyR);
            this.kryptonGroupBox1.Panel.Controls.Add(this.numImgVerifyT);
            this.kryptonGroupBox1.Panel.Controls.Add(this.numImgVerifyD);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel13);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel12);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel10);
            this.kryptonGroupBox1.Panel.Controls.Add(this.chkPrinterPPLB);
            this.kryptonGroupBox1.Panel.Controls.Add(this.txtPrinter);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel9);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel7);
            this.kryptonGroupBox1.Panel.Controls.Add(this.txtCalibrationGrams);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel5);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel6);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel4);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel18);
            this.kryptonGroupBox1.Panel.Controls.Add(this.numImgR);
            this.kryptonGroupBox1.Panel.Controls.Add(this.numImgD);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel14);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel35);
            this.kryptonGroupBox1.Panel.Controls.Add(this.numGAPR);
            this.kryptonGroupBox1.Panel.Controls.Add(this.numGAPT);
            this.kryptonGroupBox1.Panel.Controls.Add(this.numGAPD);
            this.kryptonGroupBox1.Panel.Controls.Add(this.numSaveR);
            this.kryptonGroupBox1.Panel.Controls.Add(this.numSaveT);
            this.kryptonGroupBox1.Panel.Controls.Add(this.numSaveD);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel3);
            this.kryptonGroupBox1.Panel.Controls.Add(this.numGeneralR);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel2);
            this.kryptonGroupBox1.Panel.Controls.Add(this.numGeneralT);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabel1);
            this.kryptonGroupBox1.Panel.Controls.Add(this.numGeneralD);
            this.kryptonGroupBox1.Panel.Controls.Add(this.nmSid);
            this.kryptonGroupBox1.Size = new System.Drawing.Size(890, 469);
            this.kryptonGroupBox1.TabIndex = 50;
            this.kryptonGroupBox1.Values.Heading = "";
            // 
            // kryptonWrapLabel25
            // 
            this.kryptonWrapLabel25.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel25.Location = new System.Drawing.Point(258, 6);
            this.kryptonWrapLabel25.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonWrapLabel25.Name = "kryptonWrapLabel25";
            this.kryptonWrapLabel25.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.kryptonWrapLabel25.Size = new System.Drawing.Size(92, 22);
            this.kryptonWrapLabel25.Text = "Report Marquee";
            // 
            // txtMarquee
            // 
            this.txtMarquee.Location = new System.Drawing.Point(381, 5);
            this.txtMarquee.Name = "txtMarquee";
            this.txtMarquee.Size = new System.Drawing.Size(363, 23);
            this.txtMarquee.TabIndex = 498;
            // 
            // lblBarcodeShowStation
            // 
            this.lblBarcodeShowStation.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblBarcodeShowStation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.lblBarcodeShowStation.Location = new System.Drawing.Point(582, 414);
            this.lblBarcodeShowStation.Margin = new System.Windows.Forms.Padding(5);
            this.lblBarcodeShowStation.Name = "lblBarcodeShowStation";
            this.lblBarcodeShowStation.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.lblBarcodeShowStation.Size = new System.Drawing.Size(122, 22);
            this.lblBarcodeShowStation.Text = "Barcode Show Station";
            // 
            // chkBarcodeShowStation
            // 
            this.chkBarcodeShowStation.Location = new System.Drawing.Point(737, 418);
            this.chkBarcodeShowStation.Name = "chkBarcodeShowStation";
            this.chkBarcodeShowStation.Size = new System.Drawing.Size(19, 13);
            this.chkBarcodeShowStation.TabIndex = 472;
            this.chkBarcodeShowStation.Values.Text = "";
            // 
            // kryptonWrapLabel24
            // 
            this.kryptonWrapLabel24.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel24.Location = new System.Drawing.Point(400, 414);
            this.kryptonWrapLabel24.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonWrapLabel24.Name = "kryptonWrapLabel24";
            this.kryptonWrapLabel24.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.kryptonWrapLabel24.Size = new System.Drawing.Size(117, 22);
            this.kryptonWrapLabel24.Text = "Barcode Show Name";
            // 
            // chkBarcodeShowName
            // 
            this.chkBarcodeShowName.Location = new System.Drawing.Point(555, 418);
            this.chkBarcodeShowName.Name = "chkBarcodeShowName";
            this.chkBarcodeShowName.Size = new System.Drawing.Size(19, 13);
            this.chkBarcodeShowName.TabIndex = 469;
            this.chkBarcodeShowName.Values.Text = "";
            // 
            // kryptonWrapLabel23
            // 
            this.kryptonWrapLabel23.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel23.Location = new System.Drawing.Point(203, 414);
            this.kryptonWrapLabel23.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonWrapLabel23.Name = "kryptonWrapLabel23";
            this.kryptonWrapLabel23.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.kryptonWrapLabel23.Size = new System.Drawing.Size(123, 22);
            this.kryptonWrapLabel23.Text = "Barcode Show Weight";
            // 
            // chkBarcodeShowWeight
            // 
            this.chkBarcodeShowWeight.Location = new System.Drawing.Point(358, 418);
            this.chkBarcodeShowWeight.Name = "chkBarcodeShowWeight";
            this.chkBarcodeShowWeight.Size = new System.Drawing.Size(19, 13);
            this.chkBarcodeShowWeight.TabIndex = 466;
            this.chkBarcodeShowWeight.Values.Text = "";
            // 
            // kryptonWrapLabel22
            // 
            this.kryptonWrapLabel22.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel22.Location = new System.Drawing.Point(19, 414);
            this.kryptonWrapLabel22.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonWrapLabel22.Name = "kryptonWrapLabel22";
            this.kryptonWrapLabel22.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.kryptonWrapLabel22.Size = new System.Drawing.Size(145, 22);
            this.kryptonWrapLabel22.Text = "Barcode Show Pack Name";
            // 
            // chkBarcodeShowPackName
            // 
            this.chkBarcodeShowPackName.Location = new System.Drawing.Point(172, 418);
            this.chkBarcodeShowPackName.Name = "chkBarcodeShowPackName";
            this.chkBarcodeShowPackName.Size = new System.Drawing.Size(19, 13);
            this.chkBarcodeShowPackName.TabIndex = 462;
            this.chkBarcodeShowPackName.Values.Text = "";
            // 
            // kryptonWrapLabel20
            // 
            this.kryptonWrapLabel20.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel20.Location = new System.Drawing.Point(480, 359);
            this.kryptonWrapLabel20.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonWrapLabel20.Name = "kryptonWrapLabel20";
            this.kryptonWrapLabel20.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.kryptonWrapLabel20.Size = new System.Drawing.Size(127, 22);
            this.kryptonWrapLabel20.Text = "Pack Threshold Severe:";
            // 
            // numPackSevere
            // 
            this.numPackSevere.Location = new System.Drawing.Point(629, 359);
            this.numPackSevere.Margin = new System.Windows.Forms.Padding(5);
            this.numPackSevere.Name = "numPackSevere";
            this.numPackSevere.Size = new System.Drawing.Size(115, 22);
            this.numPackSevere.TabIndex = 440;
            this.numPackSevere.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kryptonWrapLabel21
            // 
            this.kryptonWrapLabel21.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel21.Location = new System.Drawing.Point(480, 325);
            this.kryptonWrapLabel21.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonWrapLabel21.Name = "kryptonWrapLabel21";
            this.kryptonWrapLabel21.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.kryptonWrapLabel21.Size = new System.Drawing.Size(138, 22);
            this.kryptonWrapLabel21.Text = "Pack Threshold Warning:";
            // 
            // numPackWarning
            // 
            this.numPackWarning.Location = new System.Drawing.Point(629, 325);
            this.numPackWarning.Margin = new System.Windows.Forms.Padding(5);
            this.numPackWarning.Name = "numPackWarning";
            this.numPackWarning.Size = new System.Drawing.Size(115, 22);
            this.numPackWarning.TabIndex = 439;
            this.numPackWarning.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kryptonWrapLabel19
            // 
            this.kryptonWrapLabel19.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel19.Location = new System.Drawing.Point(480, 293);
            this.kryptonWrapLabel19.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonWrapLabel19.Name = "kryptonWrapLabel19";
            this.kryptonWrapLabel19.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.kryptonWrapLabel19.Size = new System.Drawing.Size(134, 22);
            this.kryptonWrapLabel19.Text = "Waste Threshold Severe:";
            // 
            // numWasteSevere
            // 
            this.numWasteSevere.Location = new System.Drawing.Point(629, 293);
            this.numWasteSevere.Margin = new System.Windows.Forms.Padding(5);
            this.numWasteSevere.Name = "numWasteSevere";
            this.numWasteSevere.Size = new System.Drawing.Size(115, 22);
            this.numWasteSevere.TabIndex = 417;
            this.numWasteSevere.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kryptonWrapLabel17
            // 
            this.kryptonWrapLabel17.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel17.Location = new System.Drawing.Point(480, 259);
            this.kryptonWrapLabel17.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonWrapLabel17.Name = "kryptonWrapLabel17";
            this.kryptonWrapLabel17.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.kryptonWrapLabel17.Size = new System.Drawing.Size(145, 22);
            this.kryptonWrapLabel17.Text = "Waste Threshold Warning:";
            // 
            // numWasteWarning
            // 
            this.numWasteWarning.Location = new System.Drawing.Point(629, 259);
            this.numWasteWarning.Margin = new System.Windows.Forms.Padding(5);
            this.numWasteWarning.Name = "numWasteWarning";
            this.numWasteWarning.Size = new System.Drawing.Size(115, 22);
            this.numWasteWarning.TabIndex = 414;
            this.numWasteWarning.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kryptonWrapLabel11
            // 
            this.kryptonWrapLabel11.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel11.Location = new System.Drawing.Point(546, 186);
            this.kryptonWrapLabel11.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonWrapLabel11.Name = "kryptonWrapLabel11";
            this.kryptonWrapLabel11.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.kryptonWrapLabel11.Size = new System.Drawing.Size(76, 22);
            this.kryptonWrapLabel11.Text = "Grader Reset:";
            // 
            // numImgRe
            // 
            this.numImgRe.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numImgRe.Location = new System.Drawing.Point(629, 186);
            this.numImgRe.Margin = new System.Windows.Forms.Padding(5);
            this.numImgRe.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numImgRe.Minimum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.numImgRe.Name = "numImgRe";
            this.numImgRe.Size = new System.Drawing.Size(115, 22);
            this.numImgRe.TabIndex = 395;
            this.numImgRe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numImgRe.Value = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            // 
            // kryptonWrapLabel16
            // 
            this.kryptonWrapLabel16.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel16.Location = new System.Drawing.Point(21, 359);
            this.kryptonWrapLabel16.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonWrapLabel16.Name = "kryptonWrapLabel16";
            this.kryptonWrapLabel16.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.kryptonWrapLabel16.Size = new System.Drawing.Size(138, 22);
            this.kryptonWrapLabel16.Text = "Message Duration (secs):";
            // 
            // numProjectorMessageDuration
            // 
            this.numProjectorMessageDuration.Location = new System.Drawing.Point(151, 359);
            this.numProjectorMessageDuration.Margin = new System.Windows.Forms.Padding(5);
            this.numProjectorMessageDuration.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numProjectorMessageDuration.Name = "numProjectorMessageDuration";
            this.numProjectorMessageDuration.Size = new System.Drawing.Size(115, 22);
            this.numProjectorMessageDuration.TabIndex = 378;
            this.numProjectorMessageDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numProjectorMessageDuration.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // kryptonWrapLabel15
            // 
            this.kryptonWrapLabel15.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel15.Location = new System.Drawing.Point(21, 326);
            this.kryptonWrapLabel15.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonWrapLabel15.Name = "kryptonWrapLabel15";
            this.kryptonWrapLabel15.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.kryptonWrapLabel15.Size = new System.Drawing.Size(122, 22);
            this.kryptonWrapLabel15.Text = "Maximum Pack (kgs):";
            // 
            // numMaxPackKG
            // 
            this.numMaxPackKG.Location = new System.Drawing.Point(151, 326);
            this.numMaxPackKG.Margin = new System.Windows.Forms.Padding(5);
            this.numMaxPackKG.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.numMaxPackKG.Name = "numMaxPackKG";
            this.numMaxPackKG.Size = new System.Drawing.Size(115, 22);
            this.numMaxPackKG.TabIndex = 375;
            this.numMaxPackKG.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numMaxPackKG.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // kryptonWrapLabel8
            // 
            this.kryptonWrapLabel8.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel8.Location = new System.Drawing.Point(21, 292);
            this.kryptonWrapLabel8.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonWrapLabel8.Name = "kryptonWrapLabel8";
            this.kryptonWrapLabel8.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.kryptonWrapLabel8.Size = new System.Drawing.Size(129, 22);
            this.kryptonWrapLabel8.Text = "Maximum Waste (kgs):";
            // 
            // numMaxWasteKG
            // 
            this.numMaxWasteKG.Location = new System.Drawing.Point(151, 292);
            this.numMaxWasteKG.Margin = new System.Windows.Forms.Padding(5);
            this.numMaxWasteKG.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.numMaxWasteKG.Name = "numMaxWasteKG";
            this.numMaxWasteKG.Size = new System.Drawing.Size(115, 22);
            this.numMaxWasteKG.TabIndex = 372;
            this.numMaxWasteKG.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numMaxWasteKG.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // numImgVerifyR
            // 
            this.numImgVerifyR.Location = new System.Drawing.Point(504, 155);
            this.numImgVerifyR.Margin = new System.Windows.Forms.Padding(5);
            this.numImgVerifyR.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numImgVerifyR.Name = "numImgVerifyR";
            this.numImgVerifyR.Size = new System.Drawing.Size(115, 22);
            this.numImgVerifyR.TabIndex = 355;
            this.numImgVerifyR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numImgVerifyR.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numImgVerifyT
            // 
            this.numImgVerifyT.Increment = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numImgVerifyT.Location = new System.Drawing.Point(504, 123);
            this.numImgVerifyT.Margin = new System.Windows.Forms.Padding(5);
            this.numImgVerifyT.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numImgVerifyT.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numImgVerifyT.Name = "numImgVerifyT";
            this.numImgVerifyT.Size = new System.Drawing.Size(115, 22);
            this.numImgVerifyT.TabIndex = 354;
            this.numImgVerifyT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numImgVerifyT.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            // 
            // numImgVerifyD
            // 
            this.numImgVerifyD.Increment = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numImgVerifyD.Location = new System.Drawing.Point(504, 91);
            this.numImgVerifyD.Margin = new System.Windows.Forms.Padding(5);
            this.numImgVerifyD.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numImgVerifyD.Name = "numImgVerifyD";
            this.numImgVerifyD.Size = new System.Drawing.Size(115, 22);
            this.numImgVerifyD.TabIndex = 353;
            this.numImgVerifyD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kryptonWrapLabel13
            // 
            this.kryptonWrapLabel13.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.kryptonWrapLabel13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel13.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.kryptonWrapLabel13.Location = new System.Drawing.Point(504, 66);
            this.kryptonWrapLabel13.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonWrapLabel13.Name = "kryptonWrapLabel13";
            this.kryptonWrapLabel13.Size = new System.Drawing.Size(99, 15);
            this.kryptonWrapLabel13.Text = "Image Validation";
            // 
            // kryptonWrapLabel12
            // 
            this.kryptonWrapLabel12.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel12.Location = new System.Drawing.Point(21, 259);
            this.kryptonWrapLabel12.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonWrapLabel12.Name = "kryptonWrapLabel12";
            this.kryptonWrapLabel12.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.kryptonWrapLabel12.Size = new System.Drawing.Size(75, 22);
            this.kryptonWrapLabel12.Text = "Printer PPLB:";
            this.kryptonWrapLabel12.Visible = false;
            // 
            // kryptonWrapLabel10
            // 
            this.kryptonWrapLabel10.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel10.Location = new System.Drawing.Point(21, 256);
            this.kryptonWrapLabel10.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonWrapLabel10.Name = "kryptonWrapLabel10";
            this.kryptonWrapLabel10.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.kryptonWrapLabel10.Size = new System.Drawing.Size(0, 22);
            // 
            // chkPrinterPPLB
            // 
            this.chkPrinterPPLB.Location = new System.Drawing.Point(129, 264);
            this.chkPrinterPPLB.Name = "chkPrinterPPLB";
            this.chkPrinterPPLB.Size = new System.Drawing.Size(19, 13);
            this.chkPrinterPPLB.TabIndex = 338;
            this.chkPrinterPPLB.Values.Text = "";
            this.chkPrinterPPLB.Visible = false;
            // 
            // txtPrinter
            // 
            this.txtPrinter.Location = new System.Drawing.Point(129, 227);
            this.txtPrinter.Name = "txtPrinter";
            this.txtPrinter.Size = new System.Drawing.Size(240, 23);
            this.txtPrinter.TabIndex = 336;
            // 
            // kryptonWrapLabel9
            // 
            this.kryptonWrapLabel9.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel9.Location = new System.Drawing.Point(21, 227);
            this.kryptonWrapLabel9.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonWrapLabel9.Name = "kryptonWrapLabel9";
            this.kryptonWrapLabel9.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.kryptonWrapLabel9.Size = new System.Drawing.Size(91, 22);
            this.kryptonWrapLabel9.Text = "Barcode Printer:";
            // 
            // kryptonWrapLabel7
            // 
            this.kryptonWrapLabel7.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel7.Location = new System.Drawing.Point(225, 35);
            this.kryptonWrapLabel7.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonWrapLabel7.Name = "kryptonWrapLabel7";
            this.kryptonWrapLabel7.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.kryptonWrapLabel7.Size = new System.Drawing.Size(20, 22);
            this.kryptonWrapLabel7.Text = "kg";
            // 
            // txtCalibrationGrams
            // 
            this.txtCalibrationGrams.Enabled = false;
            this.txtCalibrationGrams.Location = new System.Drawing.Point(129, 35);
            this.txtCalibrationGrams.Name = "txtCalibrationGrams";
            this.txtCalibrationGrams.Size = new System.Drawing.Size(88, 23);
            this.txtCalibrationGrams.TabIndex = 323;
            this.txtCalibrationGrams.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kryptonWrapLabel5
            // 
            this.kryptonWrapLabel5.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel5.Location = new System.Drawing.Point(21, 35);
            this.kryptonWrapLabel5.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonWrapLabel5.Name = "kryptonWrapLabel5";
            this.kryptonWrapLabel5.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.kryptonWrapLabel5.Size = new System.Drawing.Size(98, 22);
            this.kryptonWrapLabel5.Text = "Scale Calibration:";
            // 
            // kryptonWrapLabel6
            // 
            this.kryptonWrapLabel6.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel6.Location = new System.Drawing.Point(50, 5);
            this.kryptonWrapLabel6.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonWrapLabel6.Name = "kryptonWrapLabel6";
            this.kryptonWrapLabel6.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.kryptonWrapLabel6.Size = new System.Drawing.Size(69, 22);
            this.kryptonWrapLabel6.Text = "SID Interval:";
            // 
            // kryptonWrapLabel4
            // 
            this.kryptonWrapLabel4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.kryptonWrapLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel4.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.kryptonWrapLabel4.Location = new System.Drawing.Point(379, 66);
            this.kryptonWrapLabel4.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonWrapLabel4.Name = "kryptonWrapLabel4";
            this.kryptonWrapLabel4.Size = new System.Drawing.Size(95, 15);
            this.kryptonWrapLabel4.Text = "Get Parameters";
            // 
            // kryptonWrapLabel18
            // 
            this.kryptonWrapLabel18.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.kryptonWrapLabel18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel18.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.kryptonWrapLabel18.Location = new System.Drawing.Point(254, 66);
            this.kryptonWrapLabel18.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonWrapLabel18.Name = "kryptonWrapLabel18";
            this.kryptonWrapLabel18.Size = new System.Drawing.Size(115, 15);
            this.kryptonWrapLabel18.Text = "Upload Instructions";
            // 
            // numImgR
            // 
            this.numImgR.Location = new System.Drawing.Point(629, 155);
            this.numImgR.Margin = new System.Windows.Forms.Padding(5);
            this.numImgR.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numImgR.Name = "numImgR";
            this.numImgR.Size = new System.Drawing.Size(115, 22);
            this.numImgR.TabIndex = 300;
            this.numImgR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numImgR.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // numImgD
            // 
            this.numImgD.Increment = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numImgD.Location = new System.Drawing.Point(629, 91);
            this.numImgD.Margin = new System.Windows.Forms.Padding(5);
            this.numImgD.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numImgD.Name = "numImgD";
            this.numImgD.Size = new System.Drawing.Size(115, 22);
            this.numImgD.TabIndex = 298;
            this.numImgD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numImgD.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // kryptonWrapLabel14
            // 
            this.kryptonWrapLabel14.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.kryptonWrapLabel14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel14.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.kryptonWrapLabel14.Location = new System.Drawing.Point(629, 66);
            this.kryptonWrapLabel14.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonWrapLabel14.Name = "kryptonWrapLabel14";
            this.kryptonWrapLabel14.Size = new System.Drawing.Size(91, 15);
            this.kryptonWrapLabel14.Text = "Image Transfer";
            // 
            // kryptonWrapLabel35
            // 
            this.kryptonWrapLabel35.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.kryptonWrapLabel35.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel35.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.kryptonWrapLabel35.Location = new System.Drawing.Point(129, 66);
            this.kryptonWrapLabel35.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonWrapLabel35.Name = "kryptonWrapLabel35";
            this.kryptonWrapLabel35.Size = new System.Drawing.Size(51, 15);
            this.kryptonWrapLabel35.Text = "General";
            // 
            // numGAPR
            // 
            this.numGAPR.Location = new System.Drawing.Point(379, 155);
            this.numGAPR.Margin = new System.Windows.Forms.Padding(5);
            this.numGAPR.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numGAPR.Name = "numGAPR";
            this.numGAPR.Size = new System.Drawing.Size(115, 22);
            this.numGAPR.TabIndex = 275;
            this.numGAPR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numGAPR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numGAPT
            // 
            this.numGAPT.Increment = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numGAPT.Location = new System.Drawing.Point(379, 123);
            this.numGAPT.Margin = new System.Windows.Forms.Padding(5);
            this.numGAPT.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numGAPT.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numGAPT.Name = "numGAPT";
            this.numGAPT.Size = new System.Drawing.Size(115, 22);
            this.numGAPT.TabIndex = 274;
            this.numGAPT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numGAPT.Value = new decimal(new int[] {
            15000,
            0,
            0,
            0});
            // 
            // numGAPD
            // 
            this.numGAPD.Increment = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numGAPD.Location = new System.Drawing.Point(379, 91);
            this.numGAPD.Margin = new System.Windows.Forms.Padding(5);
            this.numGAPD.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numGAPD.Name = "numGAPD";
            this.numGAPD.Size = new System.Drawing.Size(115, 22);
            this.numGAPD.TabIndex = 273;
            this.numGAPD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numSaveR
            // 
            this.numSaveR.Location = new System.Drawing.Point(254, 155);
            this.numSaveR.Margin = new System.Windows.Forms.Padding(5);
            this.numSaveR.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numSaveR.Name = "numSaveR";
            this.numSaveR.Size = new System.Drawing.Size(115, 22);
            this.numSaveR.TabIndex = 266;
            this.numSaveR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numSaveR.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numSaveT
            // 
            this.numSaveT.Increment = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numSaveT.Location = new System.Drawing.Point(254, 123);
            this.numSaveT.Margin = new System.Windows.Forms.Padding(5);
            this.numSaveT.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numSaveT.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numSaveT.Name = "numSaveT";
            this.numSaveT.Size = new System.Drawing.Size(115, 22);
            this.numSaveT.TabIndex = 265;
            this.numSaveT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numSaveT.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            // 
            // numSaveD
            // 
            this.numSaveD.Increment = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numSaveD.Location = new System.Drawing.Point(254, 91);
            this.numSaveD.Margin = new System.Windows.Forms.Padding(5);
            this.numSaveD.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numSaveD.Name = "numSaveD";
            this.numSaveD.Size = new System.Drawing.Size(115, 22);
            this.numSaveD.TabIndex = 264;
            this.numSaveD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kryptonWrapLabel3
            // 
            this.kryptonWrapLabel3.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel3.Location = new System.Drawing.Point(71, 155);
            this.kryptonWrapLabel3.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonWrapLabel3.Name = "kryptonWrapLabel3";
            this.kryptonWrapLabel3.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.kryptonWrapLabel3.Size = new System.Drawing.Size(45, 22);
            this.kryptonWrapLabel3.Text = "Retries:";
            // 
            // numGeneralR
            // 
            this.numGeneralR.Location = new System.Drawing.Point(129, 155);
            this.numGeneralR.Margin = new System.Windows.Forms.Padding(5);
            this.numGeneralR.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numGeneralR.Name = "numGeneralR";
            this.numGeneralR.Size = new System.Drawing.Size(115, 22);
            this.numGeneralR.TabIndex = 259;
            this.numGeneralR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numGeneralR.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // kryptonWrapLabel2
            // 
            this.kryptonWrapLabel2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel2.Location = new System.Drawing.Point(39, 123);
            this.kryptonWrapLabel2.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonWrapLabel2.Name = "kryptonWrapLabel2";
            this.kryptonWrapLabel2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.kryptonWrapLabel2.Size = new System.Drawing.Size(81, 22);
            this.kryptonWrapLabel2.Text = "Timeout (ms):";
            // 
            // numGeneralT
            // 
            this.numGeneralT.Increment = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numGeneralT.Location = new System.Drawing.Point(129, 123);
            this.numGeneralT.Margin = new System.Windows.Forms.Padding(5);
            this.numGeneralT.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numGeneralT.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numGeneralT.Name = "numGeneralT";
            this.numGeneralT.Size = new System.Drawing.Size(115, 22);
            this.numGeneralT.TabIndex = 256;
            this.numGeneralT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numGeneralT.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            // 
            // kryptonWrapLabel1
            // 
            this.kryptonWrapLabel1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel1.Location = new System.Drawing.Point(52, 91);
            this.kryptonWrapLabel1.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonWrapLabel1.Name = "kryptonWrapLabel1";
            this.kryptonWrapLabel1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.kryptonWrapLabel1.Size = new System.Drawing.Size(66, 22);
            this.kryptonWrapLabel1.Text = "Delay (ms):";
            // 
            // numGeneralD
            // 
            this.numGeneralD.Increment = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numGeneralD.Location = new System.Drawing.Point(129, 91);
            this.numGeneralD.Margin = new System.Windows.Forms.Padding(5);
            this.numGeneralD.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numGeneralD.Name = "numGeneralD";
            this.numGeneralD.Size = new System.Drawing.Size(115, 22);
            this.numGeneralD.TabIndex = 253;
            this.numGeneralD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nmSid
            // 
            this.nmSid.Location = new System.Drawing.Point(129, 5);
            this.nmSid.Margin = new System.Windows.Forms.Padding(5);
            this.nmSid.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.nmSid.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nmSid.Name = "nmSid";
            this.nmSid.Size = new System.Drawing.Size(88, 22);
            this.nmSid.TabIndex = 251;
            this.nmSid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nmSid.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.AllowButtonSpecToolTips = true;
            this.kryptonHeaderGroup1.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.btnClose,
            this.btnSave});
            this.kryptonHeaderGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroup1.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonHeaderGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.kryptonHeaderGroup1.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
            this.kryptonHeaderGroup1.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonHeaderGroup1.Margin = new System.Windows.Forms.Padding(0);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.panelFill);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(906, 560);
            this.kryptonHeaderGroup1.TabIndex = 52;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Grader Server Settings";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = global::PriroZa.Properties.Resources.settings;
            this.kryptonHeaderGroup1.ValuesSecondary.Heading = "It is highly advised to only change these settings under consultation from TELVIDOR Ass" +
    "ist Support!\r\nSID Interval is only available when the Graders Servers are Stopp" +
    "ed.";
            // 
            // btnClose
            // 
            this.btnClose.UniqueName = "8CFBE4C58EA948411B8708EE6A950806";
            this.btnClose.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.HeaderLocation = ComponentFactory.Krypton.Toolkit.HeaderLocation.Right;
            this.btnSave.Image = global::PriroZa.Properties.Resources.syssave;
            this.btnSave.ToolTipBody = "Click here to Save these Server Settings.";
            this.btnSave.ToolTipImage = global::PriroZa.Properties.Resources.syssave;
            this.btnSave.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.btnSave.ToolTipTitle = "Save";
            this.btnSave.UniqueName = "364B13BCC5D442A9C4B7856CC29FFA30";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.kryptonGroupBox1);
            this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFill.Location = new System.Drawing.Point(0, 0);
            this.panelFill.Margin = new System.Windows.Forms.Padding(5);
            this.panelFill.Name = "panelFill";
            this.panelFill.Padding = new System.Windows.Forms.Padding(5);
            this.panelFill.Size = new System.Drawing.Size(900, 479);
            this.panelFill.TabIndex = 2;
            // 
            // kryptonWrapLabel26
            // 
            this.kryptonWrapLabel26.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel26.Location = new System.Drawing.Point(258, 34);
            this.kryptonWrapLabel26.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonWrapLabel26.Name = "kryptonWrapLabel26";
            this.kryptonWrapLabel26.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.kryptonWrapLabel26.Size = new System.Drawing.Size(114, 22);
            this.kryptonWrapLabel26.Text = "Clock In / Clock Out";
            // 
            // chkRFID
            // 
            this.chkRFID.Location = new System.Drawing.Point(381, 37);
            this.chkRFID.Name = "chkRFID";
            this.chkRFID.Size = new System.Drawing.Size(19, 13);
            this.chkRFID.TabIndex = 526;
            this.chkRFID.Values.Text = "";
            // 
            // SetupServer
            // 
            this.AllowButtonSpecToolTips = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(206)))), ((int)(((byte)(230)))));
            this.ClientSize = new System.Drawing.Size(906, 560);
            this.Controls.Add(this.kryptonHeaderGroup1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SetupServer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "SetupServer";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.VisibleChanged += new System.EventHandler(this.SetupServer_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1.Panel)).EndInit();
            this.kryptonGroupBox1.Panel.ResumeLayout(false);
            this.kryptonGroupBox1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).EndInit();
            this.kryptonGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelFill)).EndInit();
            this.panelFill.ResumeLayout(false);
            this.panelFill.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
