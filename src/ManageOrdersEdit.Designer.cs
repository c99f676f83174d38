namespace PriroZa
{
    partial class ManageOrdersEdit
    {
        private System.ComponentModel.IContainer components = null;

        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup OrderHeader;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnSave;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numUnits;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cboPackInstruction;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtUnitsPerPallet;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.OrderHeader = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.btnSave = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnCancel = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.cboPackInstruction = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.numUnits = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtUnitsPerPallet = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.OrderHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderHeader.Panel)).BeginInit();
            this.OrderHeader.Panel.SuspendLayout();
            this.OrderHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboPackInstruction)).BeginInit();
            this.SuspendLayout();
            // 
            // OrderHeader
            // 
            this.OrderHeader.AllowButtonSpecToolTips = true;
            this.OrderHeader.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.btnSave,
            this.btnCancel});
            this.OrderHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OrderHeader.GroupBackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)17;
            this.OrderHeader.GroupBorderStyle = (ComponentFactory.Krypton.Toolkit.PaletteBorderStyle)17;
            this.OrderHeader.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
            this.OrderHeader.HeaderVisibleSecondary = false;
            this.OrderHeader.Location = new System.Drawing.Point(0, 0);
            this.OrderHeader.Name = "OrderHeader";
            // 
            // OrderHeader.Panel
            // 
            this.OrderHeader.Panel.Controls.Add(this.txtUnitsPerPallet);
            this.OrderHeader.Panel.Controls.Add(this.kryptonLabel1);
            this.OrderHeader.Panel.Controls.Add(this.cboPackInstruction);
            this.OrderHeader.Panel.Controls.Add(this.numUnits);
            this.OrderHeader.Panel.Controls.Add(this.kryptonLabel3);
            this.OrderHeader.Panel.Controls.Add(this.kryptonLabel2);
            this.OrderHeader.Size = new System.Drawing.Size(444, 119);
            this.OrderHeader.TabIndex = 10;
            this.OrderHeader.ValuesPrimary.Heading = "Add";
            this.OrderHeader.ValuesPrimary.Image = global::PriroZa.Properties.Resources.packgroup;
            this.OrderHeader.ValuesSecondary.Heading = "Stock may only be edited when Servers are Stopped.";
            // 
            // btnSave
            // 
            this.btnSave.Image = global::PriroZa.Properties.Resources.syssave;
            this.btnSave.ToolTipBody = "Click here to Save this Order.\r\nYou will return to the previous screen.";
            this.btnSave.ToolTipImage = global::PriroZa.Properties.Resources.syssave;
            this.btnSave.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnSave.ToolTipTitle = "Save";
            this.btnSave.UniqueName = "BBDF8C35016F458C4999632EAAC8316F";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = global::PriroZa.Properties.Resources.syscancel;
            this.btnCancel.ToolTipBody = "Click here to Cancel any changes made to this Order since the last save.\r\nYou will return to the previous screen.";
            this.btnCancel.ToolTipImage = global::PriroZa.Properties.Resources.syscancel;
            this.btnCancel.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnCancel.ToolTipTitle = "Cancel";
            this.btnCancel.UniqueName = "D4F5C97B6BD34BF5BC918A7DB6C8E082";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cboPackInstruction
            // 
            this.cboPackInstruction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPackInstruction.DropDownWidth = 50;
            this.cboPackInstruction.Location = new System.Drawing.Point(127, 10);
            this.cboPackInstruction.Name = "cboPackInstruction";
            this.cboPackInstruction.Size = new System.Drawing.Size(294, 21);
            this.cboPackInstruction.TabIndex = 143;
            this.cboPackInstruction.SelectedIndexChanged += new System.EventHandler(this.cboPackInstruction_SelectedIndexChanged);
            // 
            // numUnits
            // 
            this.numUnits.Location = new System.Drawing.Point(127, 38);
            this.numUnits.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUnits.Name = "numUnits";
            this.numUnits.Size = new System.Drawing.Size(102, 22);
            this.numUnits.TabIndex = 1;
            this.numUnits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUnits.ThousandsSeparator = true;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel3.Location = new System.Drawing.Point(13, 39);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(48, 20);
            this.kryptonLabel3.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.kryptonLabel3.TabIndex = 11;
            this.kryptonLabel3.Values.Text = "Pallets:";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel2.Location = new System.Drawing.Point(13, 10);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(100, 20);
            this.kryptonLabel2.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.kryptonLabel2.TabIndex = 4;
            this.kryptonLabel2.Values.Text = "Pack Instruction:";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel1.Location = new System.Drawing.Point(235, 40);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(95, 20);
            this.kryptonLabel1.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.kryptonLabel1.TabIndex = 144;
            this.kryptonLabel1.Values.Text = "Units Per Pallet:";
            // 
            // txtUnitsPerPallet
            // 
            this.txtUnitsPerPallet.Enabled = false;
            this.txtUnitsPerPallet.Location = new System.Drawing.Point(336, 36);
            this.txtUnitsPerPallet.MaxLength = 50;
            this.txtUnitsPerPallet.Name = "txtUnitsPerPallet";
            this.txtUnitsPerPallet.Size = new System.Drawing.Size(85, 23);
            this.txtUnitsPerPallet.TabIndex = 145;
            // 
            // ManageOrdersEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(444, 119);
            this.Controls.Add(this.OrderHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManageOrdersEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ManageOrdersEdit";
            this.Load += new System.EventHandler(this.ManageOrdersEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.OrderHeader.Panel)).EndInit();
            this.OrderHeader.Panel.ResumeLayout(false);
            this.OrderHeader.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OrderHeader)).EndInit();
            this.OrderHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboPackInstruction)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
