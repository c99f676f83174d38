/*
 * A borderless settings window for choosing how staff bonuses are paid in the current session:
 * either per pack instruction unit, or a bonus in cents per EKW once a target is reached. Each
 * time the window is shown, it reloads the session's warehouse row and sets the radio buttons and
 * number boxes from it. While the target is non-zero, the per-pack option stays disabled. Saving
 * may first ask for confirmation, then stores the mode in Settings, updates the warehouse row only
 * if one was loaded, refreshes the main form's buttons and hides the window.
 */
using ComponentFactory.Krypton.Toolkit;
using log4net;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using PriroZa.COM;
using PriroZa.DAL;

namespace PriroZa
{
    internal class SetupPay : Form
    {
        /// <summary>
        /// Set from Application.OpenForms[0] in LoadWarehouse, so btnSave_Click relies on the
        /// window having been shown first.
        /// </summary>
        private Main parent;

        private static readonly ILog _log =
            LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private KryptonHeaderGroup kryptonHeaderGroup1;
        private KryptonPanel panelFill;
        private ButtonSpecHeaderGroup btnSave;
        private KryptonWrapLabel kryptonWrapLabel9;
        private KryptonRadioButton radBonusPack;
        private KryptonRadioButton radBonusShed;
        private KryptonWrapLabel kryptonWrapLabel2;
        private KryptonMaskedTextBox ekwTextBox;
        private KryptonWrapLabel kryptonWrapLabel34;
        private KryptonNumericUpDown numBonus;
        private KryptonWrapLabel kryptonWrapLabel61;
        private KryptonNumericUpDown numTarget;
        private IContainer components = null;

        /// <summary>
        /// Set only by LoadWarehouse; while false, saving skips the database update but still
        /// writes Settings.
        /// </summary>
        private bool hasData = false;
        #region Constructors
        public SetupPay()
        {
            _log.Debug(".SetupPay()");
            this.InitializeComponent();
        }
        #endregion Constructors

        #region Event Handlers

        private void SetupPay_VisibleChanged(object sender, EventArgs e)
        {
            _log.Debug(".SetupPay_VisibleChanged(sender:" + sender + ",e:" + e + ")");
            // VisibleChanged also fires on Hide, so data is reloaded only when the window becomes
            // visible.
            if (this.Visible)
                LoadWarehouse();
        }

        #endregion Event Handlers

        #region Methods

        private void LoadWarehouse()
        {
            _log.Debug(".LoadWarehouse()");
            DataTable dt = Warehouse.GetWarehouse(Main.session_id);
            this.parent = (Main)Application.OpenForms[0];

            if (dt.Rows.Count > 0)
            {
                hasData = true;
                // bool.Parse accepts only "True" or "False" text, ignoring case; any other stored
                // value throws.
                if (bool.Parse(dt.Rows[0]["bonus_per_pack_instruction"].ToString()))
                {

                    radBonusPack.Enabled = true;
                    radBonusPack.Checked = true;
                    numTarget.Enabled = false;
                    // Setting Value to 0 can fire numTarget_ValueChanged, which enables
                    // radBonusPack as well.
                    numTarget.Value = 0;
                    numBonus.Value = 0;
                    numBonus.Enabled = false;
                }
                else
                {
                    radBonusShed.Checked = true;
                    // The Value setter throws if the stored target falls outside 0..1000, the
                    // designer range.
                    numTarget.Value = int.Parse(dt.Rows[0]["target_per_person"].ToString());
                    numTarget.Enabled = true;
                    // Same rule as numTarget_ValueChanged: a target of 0 allows per-pack mode,
                    // while 250 blocks it.
                    if (numTarget.Value == 0)
                    {
                        radBonusPack.Enabled = true;
                    }
                    else
                    {
                        radBonusPack.Enabled = false;
                    }
                    numBonus.Value = int.Parse(dt.Rows[0]["bonus"].ToString());
                    numBonus.Enabled = true;
                }

            }
            else
                hasData = false;
        }

        #endregion Methods
        private void btnSave_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnSave_Click(sender:" + sender + ",e:" + e + ")");
            if (!Stations.Exists(Main.session_id))
            {
                // Missing stations only warrant a question; answering No leaves everything unsaved
                // and the window open.
                DialogResult dlgResult = UI.ShowMessageBox("You have not Created Stations and Graders for this Session, are you sure you want to Save the PackShed?", "Save PackShed", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgResult == DialogResult.No)
                {
                    return;
                }
            }
            // This is written even when hasData is false and no warehouse row is updated.
            Settings.BonusPerPackInstruction = radBonusPack.Checked;
            if (hasData)
            {
            //Save bonuses
                Warehouse.UpdateWarehousePay(Main.session_id, Convert.ToInt32(numTarget.Value), Convert.ToInt32(numBonus.Value), radBonusPack.Checked);
            }

            this.parent.RefreshButtons();
            this.Hide();
        }

        private void numTarget_ValueChanged(object sender, EventArgs e)
        {
            // For example, 0 enables the per-pack radio button and 5 disables it, so per-pack mode
            // can only be chosen with no target.
            int target = Convert.ToInt32(numTarget.Value);
            if(target == 0)
            {
                radBonusPack.Enabled = true;
            }
            else
            {
                radBonusPack.Enabled = false;
            }
        }

        private void radBonusShed_CheckedChanged(object sender, EventArgs e)
        {
            // Both number boxes follow the shed radio button, so choosing per-pack disables target
            // and bonus entry.
            numBonus.Enabled = radBonusShed.Checked;
            numTarget.Enabled = radBonusShed.Checked;
        }

        private void radBonusPack_CheckedChanged(object sender, EventArgs e)
        {
                
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// numTarget and numBonus are capped at 1000, and the EKW box is disabled with a fixed
        /// "4.5".
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonHeaderGroup1 = new KryptonHeaderGroup();
            this.btnSave = new ButtonSpecHeaderGroup();
            this.panelFill = new KryptonPanel();
            this.kryptonWrapLabel9 = new KryptonWrapLabel();
            this.radBonusPack = new KryptonRadioButton();
            this.radBonusShed = new KryptonRadioButton();
            this.kryptonWrapLabel2 = new KryptonWrapLabel();
            this.ekwTextBox = new KryptonMaskedTextBox();
            this.kryptonWrapLabel34 = new KryptonWrapLabel();
            this.numBonus = new KryptonNumericUpDown();
            this.kryptonWrapLabel61 = new KryptonWrapLabel();
            this.numTarget = new KryptonNumericUpDown();
            KryptonLabel kryptonLabel1 = new KryptonLabel();
            KryptonLabel kryptonLabel2 = new KryptonLabel();
            ((ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((ISupportInitialize)(this.panelFill)).BeginInit();
            this.panelFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonLabel1
            // 
            kryptonLabel1.Location = new Point(10, 10);
            kryptonLabel1.Name = "kryptonLabel1";
            kryptonLabel1.Size = new Size(174, 20);
            kryptonLabel1.TabIndex = 311;
            kryptonLabel1.Values.Text = "When a Staff member reaches";
            // 
            // kryptonLabel2
            // 
            kryptonLabel2.Location = new Point(346, 10);
            kryptonLabel2.Name = "kryptonLabel2";
            kryptonLabel2.Size = new Size(52, 20);
            kryptonLabel2.TabIndex = 304;
            kryptonLabel2.Values.Text = "kg EKW";
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.AllowButtonSpecToolTips = true;
            this.kryptonHeaderGroup1.ButtonSpecs.AddRange(new ButtonSpecHeaderGroup[] {
            this.btnSave});
            this.kryptonHeaderGroup1.Dock = DockStyle.Fill;
            this.kryptonHeaderGroup1.GroupBackStyle = PaletteBackStyle.ControlAlternate;
            this.kryptonHeaderGroup1.GroupBorderStyle = PaletteBorderStyle.ControlAlternate;
            this.kryptonHeaderGroup1.HeaderPositionSecondary = VisualOrientation.Top;
            this.kryptonHeaderGroup1.Location = new Point(0, 0);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.panelFill);
            this.kryptonHeaderGroup1.Size = new Size(637, 469);
            this.kryptonHeaderGroup1.StateNormal.Border.DrawBorders = PaletteDrawBorders.All;
            this.kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.AdjacentGap = 7;
            this.kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.DrawFocus = InheritBool.False;
            this.kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.Padding = new Padding(7, 5, -1, 5);
            this.kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.ShortText.Color1 = SystemColors.ControlDarkDark;
            this.kryptonHeaderGroup1.TabIndex = 53;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Pay Setup";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = global::PriroZa.Properties.Resources.pay;
            this.kryptonHeaderGroup1.ValuesSecondary.Heading = "Per Pack Instruction Bonus is only available when Target is zero.\r\nUnits per Staff member is his/her Station's output divided by the number of Staff at that Station.";
            // 
            // btnSave
            // 
            this.btnSave.Image = global::PriroZa.Properties.Resources.syssave;
            this.btnSave.ToolTipBody = "Click here to Save the Packshed";
            this.btnSave.ToolTipImage = global::PriroZa.Properties.Resources.syssave;
            this.btnSave.ToolTipStyle = LabelStyle.SuperTip;
            this.btnSave.ToolTipTitle = "Save";
            this.btnSave.UniqueName = "E6B7A83D255543CE4C98AE3ED1516BD9";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.kryptonWrapLabel9);
            this.panelFill.Controls.Add(this.radBonusPack);
            this.panelFill.Controls.Add(this.radBonusShed);
            this.panelFill.Controls.Add(this.kryptonWrapLabel2);
            this.panelFill.Controls.Add(kryptonLabel1);
            this.panelFill.Controls.Add(kryptonLabel2);
            this.panelFill.Controls.Add(this.ekwTextBox);
            this.panelFill.Controls.Add(this.kryptonWrapLabel34);
            this.panelFill.Controls.Add(this.numBonus);
            this.panelFill.Controls.Add(this.kryptonWrapLabel61);
            this.panelFill.Controls.Add(this.numTarget);
            this.panelFill.Dock = DockStyle.Fill;
            this.panelFill.Location = new Point(0, 0);
            this.panelFill.Margin = new Padding(7);
            this.panelFill.Name = "panelFill";
            this.panelFill.Padding = new Padding(7);
            this.panelFill.Size = new Size(633, 386);
            this.panelFill.TabIndex = 2;
            // 
            // kryptonWrapLabel9
            // 
            this.kryptonWrapLabel9.Font = new Font("Segoe UI", 9F);
            this.kryptonWrapLabel9.ForeColor = Color.FromArgb(30, 57, 91);
            this.kryptonWrapLabel9.Location = new Point(36, 68);
            this.kryptonWrapLabel9.Name = "kryptonWrapLabel9";
            this.kryptonWrapLabel9.Size = new Size(260, 15);
            this.kryptonWrapLabel9.Text = "Pay that Staff member per Pack Instruction unit.";
            // 
            // radBonusPack
            // 
            this.radBonusPack.Location = new Point(12, 69);
            this.radBonusPack.Name = "radBonusPack";
            this.radBonusPack.Size = new Size(18, 12);
            this.radBonusPack.TabIndex = 313;
            this.radBonusPack.Values.Text = "";
            this.radBonusPack.CheckedChanged += new EventHandler(this.radBonusPack_CheckedChanged);
            // 
            // radBonusShed
            // 
            this.radBonusShed.Checked = true;
            this.radBonusShed.Location = new Point(12, 42);
            this.radBonusShed.Name = "radBonusShed";
            this.radBonusShed.Size = new Size(18, 12);
            this.radBonusShed.TabIndex = 312;
            this.radBonusShed.Values.Text = "";
            this.radBonusShed.CheckedChanged += new EventHandler(this.radBonusShed_CheckedChanged);
            // 
            // kryptonWrapLabel2
            // 
            this.kryptonWrapLabel2.Font = new Font("Segoe UI", 9F);
            this.kryptonWrapLabel2.ForeColor = Color.FromArgb(30, 57, 91);
            this.kryptonWrapLabel2.Location = new Point(36, 41);
            this.kryptonWrapLabel2.Name = "kryptonWrapLabel2";
            this.kryptonWrapLabel2.Size = new Size(125, 15);
            this.kryptonWrapLabel2.Text = "Pay that Staff member";
            // 
            // ekwTextBox
            // 
            this.ekwTextBox.Enabled = false;
            this.ekwTextBox.Location = new Point(297, 11);
            this.ekwTextBox.Mask = "#.###";
            this.ekwTextBox.Name = "ekwTextBox";
            this.ekwTextBox.PromptChar = '0';
            this.ekwTextBox.Size = new Size(43, 23);
            this.ekwTextBox.TabIndex = 302;
            this.ekwTextBox.Text = "4.5";
            // 
            // kryptonWrapLabel34
            // 
            this.kryptonWrapLabel34.Font = new Font("Segoe UI", 9F);
            this.kryptonWrapLabel34.ForeColor = Color.FromArgb(30, 57, 91);
            this.kryptonWrapLabel34.Location = new Point(233, 41);
            this.kryptonWrapLabel34.Name = "kryptonWrapLabel34";
            this.kryptonWrapLabel34.Size = new Size(139, 15);
            this.kryptonWrapLabel34.Text = "cents per EKW thereafter.";
            // 
            // numBonus
            // 
            this.numBonus.Location = new Point(167, 37);
            this.numBonus.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numBonus.Name = "numBonus";
            this.numBonus.Size = new Size(60, 22);
            this.numBonus.TabIndex = 301;
            // 
            // kryptonWrapLabel61
            // 
            this.kryptonWrapLabel61.Font = new Font("Segoe UI", 9F);
            this.kryptonWrapLabel61.ForeColor = Color.FromArgb(30, 57, 91);
            this.kryptonWrapLabel61.Location = new Point(244, 14);
            this.kryptonWrapLabel61.Name = "kryptonWrapLabel61";
            this.kryptonWrapLabel61.Size = new Size(47, 15);
            this.kryptonWrapLabel61.Text = "units of";
            // 
            // numTarget
            // 
            this.numTarget.Location = new Point(190, 10);
            this.numTarget.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numTarget.Name = "numTarget";
            this.numTarget.Size = new Size(48, 22);
            this.numTarget.TabIndex = 300;
            this.numTarget.ValueChanged += new EventHandler(this.numTarget_ValueChanged);
            // 
            // SetupPay
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(187, 206, 230);
            this.ClientSize = new Size(637, 469);
            this.Controls.Add(this.kryptonHeaderGroup1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SetupPay";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SetupPay";
            this.VisibleChanged += new EventHandler(this.SetupPay_VisibleChanged);
            ((ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((ISupportInitialize)(this.panelFill)).EndInit();
            this.panelFill.ResumeLayout(false);
            this.panelFill.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
