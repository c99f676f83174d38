using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace PriroZa
{
    internal class ReportStaffPayExport : Form
    {
        KryptonHeaderGroup kryptonHeaderGroup1;
        ButtonSpecHeaderGroup btnSave1;
        ButtonSpecHeaderGroup btnCancel1;
        KryptonWrapLabel kryptonWrapLabel4;
        KryptonComboBox cboSession;
        KryptonWrapLabel kryptonWrapLabel23;
        KryptonButton btnSelectFolder;
        KryptonTextBox txtFile;
        Syncfusion.Windows.Forms.Tools.ProgressBarAdv prgProgress;
        KryptonCheckBox chkBarcode;

        public string folder = Application.StartupPath + "\\StaffPayExport\\";
        public string filename = "";


        #region Windows Code

        private System.ComponentModel.IContainer components = null;

        public ReportStaffPayExport()
        {
            _log.Debug(".ReportStaffPayExport()");
            InitializeComponent();
        }

        private void ReportStaffPayExport_Load(object sender, EventArgs e)
        {
            _log.Debug($".ReportStaffPayExport_Load(sender:{sender}," + $"e:{e})");

            if (DAL.Barcodes.HasScanners())
            {
                this.chkBarcode.Checked = true;
            }
            else
            {
                this.chkBarcode.Visible = false;
                this.chkBarcode.Checked = false;
            }

            prgProgress.Value = 0;

            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            LoadSession();
        }

        private void LoadSession()
        {
            _log.Debug(".LoadSession()");

            cboSession.DisplayMember = "display";
            cboSession.DataSource = DAL.Sessions.GetSessionsFinalized();
            SetFile();
        }

        private void SetFile()
        {
            _log.Debug(".SetFile()");

            // With no finalized session there is nothing to name the file after.
            if (cboSession.SelectedItem == null)
                return;
            filename = folder + "telvidorStaffPay_" + ((DataRowView)cboSession.SelectedItem)["display"].ToString() + ".csv";
            txtFile.Text = filename;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _log.Debug($".btnCancel_Click(sender:{sender}," + $"e:{e})");

            DialogResult = DialogResult.Cancel;
        }

        private void cboSession_SelectedIndexChanged(object sender, EventArgs e)
        {
            _log.Debug($".cboSession_SelectedIndexChanged(sender:{sender}," + $"e:{e})");

            SetFile();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            _log.Debug($".btnSave_Click(sender:{sender}," + $"e:{e})");

            prgProgress.Value = 0;

            btnCancel1.Enabled = ButtonEnabled.False;
            btnSave1.Enabled = ButtonEnabled.False;

            Application.DoEvents();

            try
            {
                if (!SaveCSV())
                    return;
            }
            catch (Exception ex)
            {
                // A file that cannot be written, such as one open in another program.
                _log.Fatal(".btnSave_Click()", ex);
                MessageBox.Show(ex.Message, Constants.STR_MessageBox_Header_Error);
                btnCancel1.Enabled = ButtonEnabled.True;
                btnSave1.Enabled = ButtonEnabled.True;
                return;
            }

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Writes the file and returns true; with no pay rows it writes nothing and returns false.
        /// </summary>
        private bool SaveCSV()
        {
            DataTable dt_export = DAL.StaffTimesheet.GetPayExportBySessionID(
                Int32.Parse(((DataRowView)cboSession.SelectedItem)["value"].ToString()), this.chkBarcode.Checked);

            if(dt_export.Rows.Count == 0)
            {
                MessageBox.Show("No Records to Export!", Constants.STR_MessageBox_Header_Error);

                btnCancel1.Enabled = ButtonEnabled.True;
                btnSave1.Enabled = ButtonEnabled.True;
                return false;
            }

            using (var writer = File.CreateText(filename))
            {
                using (var csv = new CsvHelper.CsvWriter(writer))
                {
                    csv.Configuration.Delimiter = ",";

                    prgProgress.Maximum = 10 + dt_export.Rows.Count;
                    this.prgProgress.Value = 10;
                    Application.DoEvents();

                    for (int i = 0; i < 16; i++)
                    {
                        csv.WriteField("");
                    }
                    csv.NextRecord();

                    csv.WriteField("");
                    csv.WriteField("Individual Bonuses for Session @ "+ 
                        ((DataRowView)cboSession.SelectedItem)["display"].ToString());
                    for (int i = 0; i < 14; i++)
                    {
                        csv.WriteField("");
                    }
                    csv.NextRecord();

                    for (int i = 0; i < 16; i++)
                    {
                        csv.WriteField("");
                    }
                    csv.NextRecord();

                    for (int i = 0; i < 16; i++)
                    {
                        csv.WriteField("");
                    }
                    csv.NextRecord();

                    csv.WriteField("");
                    csv.WriteField("Staff No");

                    csv.WriteField("Staff Group");
                    csv.WriteField("Line");
                    csv.WriteField("Table");
                    csv.WriteField("First Name");
                    csv.WriteField("");
                    csv.WriteField("Last Name");
                    
                    for(int i = 0; i < 3; i++)
                    {
                        csv.WriteField("");
                    }
                    csv.WriteField("EKW P/P");
                    for (int i = 0; i < 3; i++)
                    {
                        csv.WriteField("");
                    }
                    csv.WriteField("Bonus");

                    csv.NextRecord();

                    for (int i = 0; i < 16; i++)
                    {
                        csv.WriteField("");

                    }
                    csv.NextRecord();

                    foreach (DataRow dr in dt_export.Rows)
                    {
                        csv.WriteField("");
                       csv.WriteField(dr[2]);
                        csv.WriteField("");
                        csv.WriteField("");
                        csv.WriteField("");
                        csv.WriteField(dr[3]);
                        csv.WriteField("");
                        csv.WriteField(dr[4]);
                        csv.WriteField("");
                        csv.WriteField("");
                        csv.WriteField("");
                        csv.WriteField(Math.Round(Convert.ToDouble(dr[5].ToString()), 2));
                        csv.WriteField("");
                        csv.WriteField("");
                        csv.WriteField("");
                        csv.WriteField("R" + Math.Round(Convert.ToDouble(dr[6].ToString()), 2).ToString());
                        csv.NextRecord();

                        prgProgress.Value += 1;
                    }

                    for (int i = 0; i < 16; i++)
                    {
                        csv.WriteField("");
                    }
                    csv.NextRecord();

                }
            }

            MessageBox.Show("Export Completed!", "Success");

            btnCancel1.Enabled = ButtonEnabled.True;
            btnSave1.Enabled = ButtonEnabled.True;
            return true;
        }

        private void btnSelectFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                DialogResult r = fbd.ShowDialog();
                if (r == DialogResult.OK && !string.IsNullOrWhiteSpace(fbd.SelectedPath))
                {
                    folder = fbd.SelectedPath.TrimEnd('\\') + "\\";
                    SetFile();
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.btnSave1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnCancel1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.prgProgress = new Syncfusion.Windows.Forms.Tools.ProgressBarAdv();
            this.txtFile = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.btnSelectFolder = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonWrapLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.cboSession = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonWrapLabel23 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.chkBarcode = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.prgProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSession)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.AllowButtonSpecToolTips = true;
            this.kryptonHeaderGroup1.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.btnSave1,
            this.btnCancel1});
            this.kryptonHeaderGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroup1.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelCustom1;
            this.kryptonHeaderGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderSecondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonHeaderGroup1.Margin = new System.Windows.Forms.Padding(4);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.chkBarcode);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.prgProgress);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.txtFile);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.btnSelectFolder);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonWrapLabel4);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.cboSession);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonWrapLabel23);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(988, 196);
            this.kryptonHeaderGroup1.TabIndex = 123;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Staff Pay Export";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = global::PriroZa.Properties.Resources.reportpay;
            // 
            // btnSave1
            // 
            this.btnSave1.Image = global::PriroZa.Properties.Resources.syssave;
            this.btnSave1.ToolTipBody = "Click here to Save this Block Assignment.\r\nYou will return to the previous scree" +
    "n.";
            this.btnSave1.ToolTipImage = global::PriroZa.Properties.Resources.syssave;
            this.btnSave1.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnSave1.ToolTipTitle = "Save";
            this.btnSave1.UniqueName = "EFEF101D16204D99A8A5E6D9CA0BD2A6";
            this.btnSave1.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel1
            // 
            this.btnCancel1.Image = global::PriroZa.Properties.Resources.syscancel;
            this.btnCancel1.ToolTipBody = "Click here to Cancel this Block Assignment.\r\nYou will return to the previous scr" +
    "een.";
            this.btnCancel1.ToolTipImage = global::PriroZa.Properties.Resources.syscancel;
            this.btnCancel1.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnCancel1.ToolTipTitle = "Cancel";
            this.btnCancel1.UniqueName = "E6735A8A140E4EDE818EB8838BF44E6C";
            this.btnCancel1.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // prgProgress
            // 
            this.prgProgress.BackgroundStyle = Syncfusion.Windows.Forms.Tools.ProgressBarBackgroundStyles.Segment;
            this.prgProgress.BackMultipleColors = new System.Drawing.Color[] {
        System.Drawing.Color.Empty};
            this.prgProgress.BackSegments = false;
            this.prgProgress.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(149)))), ((int)(((byte)(152)))));
            this.prgProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.prgProgress.CustomText = null;
            this.prgProgress.CustomWaitingRender = false;
            this.prgProgress.ForegroundImage = null;
            this.prgProgress.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(165)))), ((int)(((byte)(220)))));
            this.prgProgress.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(165)))), ((int)(((byte)(220)))));
            this.prgProgress.Location = new System.Drawing.Point(11, 109);
            this.prgProgress.Margin = new System.Windows.Forms.Padding(4);
            this.prgProgress.MultipleColors = new System.Drawing.Color[] {
        System.Drawing.Color.Empty};
            this.prgProgress.Name = "prgProgress";
            this.prgProgress.ProgressStyle = Syncfusion.Windows.Forms.Tools.ProgressBarStyles.Gel;
            this.prgProgress.SegmentWidth = 12;
            this.prgProgress.Size = new System.Drawing.Size(962, 28);
            this.prgProgress.Step = 1;
            this.prgProgress.TabIndex = 137;
            this.prgProgress.TabStop = false;
            this.prgProgress.ThemesEnabled = false;
            this.prgProgress.Value = 0;
            this.prgProgress.WaitingGradientWidth = 400;
            // 
            // txtFile
            // 
            this.txtFile.Enabled = false;
            this.txtFile.Location = new System.Drawing.Point(108, 45);
            this.txtFile.Margin = new System.Windows.Forms.Padding(4);
            this.txtFile.MaxLength = 50;
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(841, 24);
            this.txtFile.TabIndex = 134;
            // 
            // btnSelectFolder
            // 
            this.btnSelectFolder.AutoSize = true;
            this.btnSelectFolder.Location = new System.Drawing.Point(949, 45);
            this.btnSelectFolder.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectFolder.Name = "btnSelectFolder";
            this.btnSelectFolder.Size = new System.Drawing.Size(24, 24);
            this.btnSelectFolder.TabIndex = 127;
            this.btnSelectFolder.Values.Image = global::PriroZa.Properties.Resources.openfolder16;
            this.btnSelectFolder.Values.Text = "";
            this.btnSelectFolder.Click += new System.EventHandler(this.btnSelectFolder_Click);
            // 
            // kryptonWrapLabel4
            // 
            this.kryptonWrapLabel4.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel4.Location = new System.Drawing.Point(17, 15);
            this.kryptonWrapLabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.kryptonWrapLabel4.Name = "kryptonWrapLabel4";
            this.kryptonWrapLabel4.Size = new System.Drawing.Size(61, 20);
            this.kryptonWrapLabel4.Text = "Session:";
            // 
            // cboSession
            // 
            this.cboSession.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSession.DropDownWidth = 59;
            this.cboSession.Location = new System.Drawing.Point(108, 12);
            this.cboSession.Margin = new System.Windows.Forms.Padding(4);
            this.cboSession.Name = "cboSession";
            this.cboSession.Size = new System.Drawing.Size(865, 25);
            this.cboSession.TabIndex = 125;
            this.cboSession.SelectedIndexChanged += new System.EventHandler(this.cboSession_SelectedIndexChanged);
            // 
            // kryptonWrapLabel23
            // 
            this.kryptonWrapLabel23.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel23.Location = new System.Drawing.Point(17, 46);
            this.kryptonWrapLabel23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.kryptonWrapLabel23.Name = "kryptonWrapLabel23";
            this.kryptonWrapLabel23.Size = new System.Drawing.Size(76, 20);
            this.kryptonWrapLabel23.Text = "Export To:";
            // 
            // chkBarcode
            // 
            this.chkBarcode.Checked = true;
            this.chkBarcode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBarcode.Location = new System.Drawing.Point(108, 77);
            this.chkBarcode.Margin = new System.Windows.Forms.Padding(4);
            this.chkBarcode.Name = "chkBarcode";
            this.chkBarcode.Size = new System.Drawing.Size(145, 24);
            this.chkBarcode.TabIndex = 140;
            this.chkBarcode.Values.Text = "Use Barcode Data";
            // 
            // ReportStaffPayExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(988, 196);
            this.Controls.Add(this.kryptonHeaderGroup1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ReportStaffPayExport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ReportStaffPayExport";
            this.Load += new System.EventHandler(this.ReportStaffPayExport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.prgProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSession)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region General Functions

        static readonly log4net.ILog _log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion
    }
}
