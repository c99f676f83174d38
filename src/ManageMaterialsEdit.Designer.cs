using System;
using System.Collections.Generic;

namespace PriroZa
{
    partial class ManageMaterialsEdit
    {
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup materialHeader;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnImport;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnClear;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnSave;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnCancel;

        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblMaterialLastModified;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown nm_tare;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown nmStock;
        private System.Windows.Forms.PictureBox imgMaterial;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtDescription;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtCode;






        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fileSelect = new System.Windows.Forms.OpenFileDialog();
            this.materialHeader = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.btnImport = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnClear = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnSave = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnCancel = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.lblMaterialLastModified = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.nm_tare = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.nmStock = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.imgMaterial = new System.Windows.Forms.PictureBox();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtDescription = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtCode = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel25 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ComponentFactory.Krypton.Toolkit.KryptonLabel tareLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.materialHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.materialHeader.Panel)).BeginInit();
            this.materialHeader.Panel.SuspendLayout();
            this.materialHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgMaterial)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonLabel25
            // 
            kryptonLabel25.Location = new System.Drawing.Point(192, 69);
            kryptonLabel25.Name = "kryptonLabel25";
            kryptonLabel25.Size = new System.Drawing.Size(24, 20);
            kryptonLabel25.TabIndex = 86;
            kryptonLabel25.Values.Text = "kg";
            // 
            // tareLabel
            // 
            tareLabel.Location = new System.Drawing.Point(13, 69);
            tareLabel.Name = "tareLabel";
            tareLabel.Size = new System.Drawing.Size(80, 20);
            tareLabel.TabIndex = 84;
            tareLabel.Values.Text = "Tare Weight:";
            // 
            // kryptonLabel1
            // 
            kryptonLabel1.Location = new System.Drawing.Point(13, 252);
            kryptonLabel1.Name = "kryptonLabel1";
            kryptonLabel1.Size = new System.Drawing.Size(103, 20);
            kryptonLabel1.TabIndex = 105;
            kryptonLabel1.Values.Text = "Last Modified At:";
            // 
            // fileSelect
            // 
            this.fileSelect.DefaultExt = "*.jpg";
            this.fileSelect.Filter = "Image files | *.bmp, *.gif, *.jpg, *.jpeg, *.jpe, *.jfif, *.png, *.tif | All Fil" +
    "es | *.*";
            this.fileSelect.FileOk += new System.ComponentModel.CancelEventHandler(this.fileSelect_FileOk);
            // 
            // materialHeader
            // 
            this.materialHeader.AllowButtonSpecToolTips = true;
            this.materialHeader.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.btnImport,
            this.btnClear,
            this.btnSave,
            this.btnCancel});
            this.materialHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialHeader.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.materialHeader.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderPrimary;
            this.materialHeader.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
            this.materialHeader.Location = new System.Drawing.Point(0, 0);
            this.materialHeader.Name = "materialHeader";
            // 
            // materialHeader.Panel
            // 
            this.materialHeader.Panel.Controls.Add(this.lblMaterialLastModified);
            this.materialHeader.Panel.Controls.Add(kryptonLabel25);
            this.materialHeader.Panel.Controls.Add(this.nm_tare);
            this.materialHeader.Panel.Controls.Add(tareLabel);
            this.materialHeader.Panel.Controls.Add(this.nmStock);
            this.materialHeader.Panel.Controls.Add(this.imgMaterial);
            this.materialHeader.Panel.Controls.Add(this.kryptonLabel5);
            this.materialHeader.Panel.Controls.Add(this.kryptonLabel4);
            this.materialHeader.Panel.Controls.Add(this.kryptonLabel3);
            this.materialHeader.Panel.Controls.Add(this.txtDescription);
            this.materialHeader.Panel.Controls.Add(this.kryptonLabel2);
            this.materialHeader.Panel.Controls.Add(this.txtCode);
            this.materialHeader.Panel.Controls.Add(kryptonLabel1);
            this.materialHeader.Size = new System.Drawing.Size(444, 353);
            this.materialHeader.TabIndex = 10;
            this.materialHeader.ValuesPrimary.Heading = "Add";
            this.materialHeader.ValuesPrimary.Image = global::PriroZa.Properties.Resources.materials;
            this.materialHeader.ValuesSecondary.Heading = "Stock may only be edited when Servers are Stopped.";
            // 
            // btnImport
            // 
            this.btnImport.Image = global::PriroZa.Properties.Resources.image;
            this.btnImport.ToolTipBody = "Click here to Import an Image.";
            this.btnImport.ToolTipImage = global::PriroZa.Properties.Resources.image;
            this.btnImport.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.btnImport.ToolTipTitle = "Import Image";
            this.btnImport.UniqueName = "1201A1F4A5BD4D3D23B9607E1E7B7425";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnClear
            // 
            this.btnClear.Image = global::PriroZa.Properties.Resources.imageclear;
            this.btnClear.ToolTipBody = "Click here to Clear the current Image.";
            this.btnClear.ToolTipImage = global::PriroZa.Properties.Resources.imageclear;
            this.btnClear.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.btnClear.ToolTipTitle = "Clear Image";
            this.btnClear.UniqueName = "9A75FA95F0FB4CF1A29DEE02D8E90418";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = global::PriroZa.Properties.Resources.syssave;
            this.btnSave.ToolTipBody = "Click here to Save this Material.\r\nYou will return to the previous screen.";
            this.btnSave.ToolTipImage = global::PriroZa.Properties.Resources.syssave;
            this.btnSave.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.btnSave.ToolTipTitle = "Save";
            this.btnSave.UniqueName = "BBDF8C35016F458C4999632EAAC8316F";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = global::PriroZa.Properties.Resources.syscancel;
            this.btnCancel.ToolTipBody = "Click here to Cancel any changes made to this Material since the last save.\r\nYou" +
    " will return to the previous screen.";
            this.btnCancel.ToolTipImage = global::PriroZa.Properties.Resources.syscancel;
            this.btnCancel.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.btnCancel.ToolTipTitle = "Cancel";
            this.btnCancel.UniqueName = "D4F5C97B6BD34BF5BC918A7DB6C8E082";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblMaterialLastModified
            // 
            this.lblMaterialLastModified.Location = new System.Drawing.Point(127, 252);
            this.lblMaterialLastModified.Name = "lblMaterialLastModified";
            this.lblMaterialLastModified.Size = new System.Drawing.Size(129, 20);
            this.lblMaterialLastModified.TabIndex = 106;
            this.lblMaterialLastModified.Values.Text = "07:59 25 August 1979";
            // 
            // nm_tare
            // 
            this.nm_tare.DecimalPlaces = 3;
            this.nm_tare.Increment = new decimal(new int[] {
            5,
            0,
            0,
            196608});
            this.nm_tare.Location = new System.Drawing.Point(127, 68);
            this.nm_tare.Name = "nm_tare";
            this.nm_tare.Size = new System.Drawing.Size(59, 22);
            this.nm_tare.TabIndex = 85;
            this.nm_tare.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nm_tare.ValueChanged += new System.EventHandler(this.nm_tare_ValueChanged);
            this.nm_tare.Validating += new System.ComponentModel.CancelEventHandler(this.nm_tare_Validating);
            // 
            // nmStock
            // 
            this.nmStock.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nmStock.Location = new System.Drawing.Point(302, 68);
            this.nmStock.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nmStock.Name = "nmStock";
            this.nmStock.Size = new System.Drawing.Size(119, 22);
            this.nmStock.TabIndex = 1;
            this.nmStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nmStock.ThousandsSeparator = true;
            // 
            // imgMaterial
            // 
            this.imgMaterial.Image = global::PriroZa.Properties.Resources.placeholder;
            this.imgMaterial.Location = new System.Drawing.Point(127, 96);
            this.imgMaterial.Name = "imgMaterial";
            this.imgMaterial.Size = new System.Drawing.Size(150, 150);
            this.imgMaterial.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgMaterial.TabIndex = 15;
            this.imgMaterial.TabStop = false;
            this.imgMaterial.MouseClick += new System.Windows.Forms.MouseEventHandler(this.imgMaterial_MouseClick);
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.kryptonLabel5.Location = new System.Drawing.Point(13, 96);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(47, 20);
            this.kryptonLabel5.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kryptonLabel5.TabIndex = 14;
            this.kryptonLabel5.Values.Text = "Image:";
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.kryptonLabel4.Location = new System.Drawing.Point(253, 68);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(43, 20);
            this.kryptonLabel4.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kryptonLabel4.TabIndex = 12;
            this.kryptonLabel4.Values.Text = "Stock:";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.kryptonLabel3.Location = new System.Drawing.Point(13, 39);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(75, 20);
            this.kryptonLabel3.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kryptonLabel3.TabIndex = 11;
            this.kryptonLabel3.Values.Text = "Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.txtDescription.Location = new System.Drawing.Point(127, 39);
            this.txtDescription.MaxLength = 100;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(294, 23);
            this.txtDescription.TabIndex = 2;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.kryptonLabel2.Location = new System.Drawing.Point(13, 10);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(42, 20);
            this.kryptonLabel2.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kryptonLabel2.TabIndex = 4;
            this.kryptonLabel2.Values.Text = "Code:";
            // 
            // txtCode
            // 
            this.txtCode.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.txtCode.Location = new System.Drawing.Point(127, 10);
            this.txtCode.MaxLength = 20;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(125, 23);
            this.txtCode.TabIndex = 0;
            // 
            // ManageMaterialsEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(444, 353);
            this.Controls.Add(this.materialHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManageMaterialsEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ManageMaterialsEdit";
            this.Load += new System.EventHandler(this.ManageMaterialsEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.materialHeader.Panel)).EndInit();
            this.materialHeader.Panel.ResumeLayout(false);
            this.materialHeader.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.materialHeader)).EndInit();
            this.materialHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgMaterial)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
