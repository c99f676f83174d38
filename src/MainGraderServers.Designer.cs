namespace PriroZa
{
    internal partial class MainGraderServers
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
            Syncfusion.Windows.Forms.Tools.ToolTipInfo toolTipInfo1 = new Syncfusion.Windows.Forms.Tools.ToolTipInfo();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblHeader = new System.Windows.Forms.Label();
            this.btnStart = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnStop = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnContinue = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonGroupBox1 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.lbl4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lbl3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lbl2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lbl1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.cboCOM4 = new System.Windows.Forms.ComboBox();
            this.cboCOM3 = new System.Windows.Forms.ComboBox();
            this.cboCOM2 = new System.Windows.Forms.ComboBox();
            this.cboCOM1 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pic4 = new System.Windows.Forms.PictureBox();
            this.pic3 = new System.Windows.Forms.PictureBox();
            this.pic2 = new System.Windows.Forms.PictureBox();
            this.pic1 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.superToolTip1 = new Syncfusion.Windows.Forms.Tools.SuperToolTip(this);
            this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1.Panel)).BeginInit();
            this.kryptonGroupBox1.Panel.SuspendLayout();
            this.kryptonGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.LightSlateGray;
            this.panel1.Controls.Add(this.lblHeader);
            this.panel1.Location = new System.Drawing.Point(5, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(404, 40);
            this.panel1.TabIndex = 133;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.White;
            this.lblHeader.Location = new System.Drawing.Point(9, 10);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(120, 17);
            this.lblHeader.TabIndex = 1;
            this.lblHeader.Text = "Grader Servers";
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(5, 186);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(198, 39);
            this.btnStart.TabIndex = 272;
            toolTipInfo1.BackColor = System.Drawing.SystemColors.Control;
            toolTipInfo1.Body.Size = new System.Drawing.Size(20, 20);
            toolTipInfo1.Body.Text = "Click here to Start the Servers and begin communicating with the Graders.";
            toolTipInfo1.Body.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolTipInfo1.Footer.Size = new System.Drawing.Size(20, 20);
            toolTipInfo1.Header.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            toolTipInfo1.Header.Image = global::PriroZa.Properties.Resources.serverstart;
            toolTipInfo1.Header.Size = new System.Drawing.Size(20, 20);
            toolTipInfo1.Header.Text = "Start Servers";
            toolTipInfo1.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.superToolTip1.SetToolTip(this.btnStart, toolTipInfo1);
            this.btnStart.Values.Image = global::PriroZa.Properties.Resources.serverstart;
            this.btnStart.Values.Text = "Start";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(5, 186);
            this.btnStop.Name = "btnStop";
            this.btnStop.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.btnStop.Size = new System.Drawing.Size(198, 39);
            this.btnStop.TabIndex = 273;
            this.btnStop.Values.Image = global::PriroZa.Properties.Resources.serverstop;
            this.btnStop.Values.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnContinue.Location = new System.Drawing.Point(211, 186);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(198, 39);
            this.btnContinue.TabIndex = 274;
            this.btnContinue.Values.Text = "Continue";
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // kryptonGroupBox1
            // 
            this.kryptonGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroupBox1.CaptionVisible = false;
            this.kryptonGroupBox1.Location = new System.Drawing.Point(5, 51);
            this.kryptonGroupBox1.Name = "kryptonGroupBox1";
            this.kryptonGroupBox1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            // 
            // kryptonGroupBox1.Panel
            // 
            this.kryptonGroupBox1.Panel.Controls.Add(this.lbl4);
            this.kryptonGroupBox1.Panel.Controls.Add(this.lbl3);
            this.kryptonGroupBox1.Panel.Controls.Add(this.lbl2);
            this.kryptonGroupBox1.Panel.Controls.Add(this.lbl1);
            this.kryptonGroupBox1.Panel.Controls.Add(this.cboCOM4);
            this.kryptonGroupBox1.Panel.Controls.Add(this.cboCOM3);
            this.kryptonGroupBox1.Panel.Controls.Add(this.cboCOM2);
            this.kryptonGroupBox1.Panel.Controls.Add(this.cboCOM1);
            this.kryptonGroupBox1.Panel.Controls.Add(this.label6);
            this.kryptonGroupBox1.Panel.Controls.Add(this.label2);
            this.kryptonGroupBox1.Panel.Controls.Add(this.label1);
            this.kryptonGroupBox1.Panel.Controls.Add(this.pic4);
            this.kryptonGroupBox1.Panel.Controls.Add(this.pic3);
            this.kryptonGroupBox1.Panel.Controls.Add(this.pic2);
            this.kryptonGroupBox1.Panel.Controls.Add(this.pic1);
            this.kryptonGroupBox1.Panel.Controls.Add(this.label4);
            this.kryptonGroupBox1.Size = new System.Drawing.Size(404, 129);
            this.kryptonGroupBox1.StateCommon.Back.Color1 = System.Drawing.SystemColors.Control;
            this.kryptonGroupBox1.TabIndex = 275;
            this.kryptonGroupBox1.Values.Heading = "";
            // 
            // lbl4
            // 
            this.lbl4.Location = new System.Drawing.Point(214, 91);
            this.lbl4.Name = "lbl4";
            this.lbl4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.lbl4.Size = new System.Drawing.Size(10, 20);
            this.lbl4.TabIndex = 291;
            this.lbl4.Values.Text = " ";
            // 
            // lbl3
            // 
            this.lbl3.Location = new System.Drawing.Point(214, 64);
            this.lbl3.Name = "lbl3";
            this.lbl3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.lbl3.Size = new System.Drawing.Size(10, 20);
            this.lbl3.TabIndex = 290;
            this.lbl3.Values.Text = " ";
            // 
            // lbl2
            // 
            this.lbl2.Location = new System.Drawing.Point(214, 37);
            this.lbl2.Name = "lbl2";
            this.lbl2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.lbl2.Size = new System.Drawing.Size(10, 20);
            this.lbl2.TabIndex = 289;
            this.lbl2.Values.Text = " ";
            // 
            // lbl1
            // 
            this.lbl1.Location = new System.Drawing.Point(214, 10);
            this.lbl1.Name = "lbl1";
            this.lbl1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.lbl1.Size = new System.Drawing.Size(10, 20);
            this.lbl1.TabIndex = 288;
            this.lbl1.Values.Text = " ";
            // 
            // cboCOM4
            // 
            this.cboCOM4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCOM4.FormattingEnabled = true;
            this.cboCOM4.Location = new System.Drawing.Point(65, 91);
            this.cboCOM4.Name = "cboCOM4";
            this.cboCOM4.Size = new System.Drawing.Size(121, 21);
            this.cboCOM4.Sorted = true;
            this.cboCOM4.TabIndex = 287;
            this.cboCOM4.SelectedIndexChanged += new System.EventHandler(this.cboCOM4_SelectedIndexChanged);
            // 
            // cboCOM3
            // 
            this.cboCOM3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCOM3.FormattingEnabled = true;
            this.cboCOM3.Location = new System.Drawing.Point(65, 64);
            this.cboCOM3.Name = "cboCOM3";
            this.cboCOM3.Size = new System.Drawing.Size(121, 21);
            this.cboCOM3.Sorted = true;
            this.cboCOM3.TabIndex = 286;
            this.cboCOM3.SelectedIndexChanged += new System.EventHandler(this.cboCOM3_SelectedIndexChanged);
            // 
            // cboCOM2
            // 
            this.cboCOM2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCOM2.FormattingEnabled = true;
            this.cboCOM2.Location = new System.Drawing.Point(65, 37);
            this.cboCOM2.Name = "cboCOM2";
            this.cboCOM2.Size = new System.Drawing.Size(121, 21);
            this.cboCOM2.Sorted = true;
            this.cboCOM2.TabIndex = 285;
            this.cboCOM2.SelectedIndexChanged += new System.EventHandler(this.cboCOM2_SelectedIndexChanged);
            // 
            // cboCOM1
            // 
            this.cboCOM1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCOM1.FormattingEnabled = true;
            this.cboCOM1.Location = new System.Drawing.Point(65, 10);
            this.cboCOM1.Name = "cboCOM1";
            this.cboCOM1.Size = new System.Drawing.Size(121, 21);
            this.cboCOM1.Sorted = true;
            this.cboCOM1.TabIndex = 284;
            this.cboCOM1.SelectedIndexChanged += new System.EventHandler(this.cboCOM1_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(7, 95);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 13);
            this.label6.TabIndex = 279;
            this.label6.Text = "Server 4:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(7, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 278;
            this.label2.Text = "Server 3:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(7, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 277;
            this.label1.Text = "Server 2:";
            // 
            // pic4
            // 
            this.pic4.BackColor = System.Drawing.Color.Transparent;
            this.pic4.Image = global::PriroZa.Properties.Resources.bullet_tick;
            this.pic4.Location = new System.Drawing.Point(192, 93);
            this.pic4.Name = "pic4";
            this.pic4.Size = new System.Drawing.Size(16, 16);
            this.pic4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic4.TabIndex = 276;
            this.pic4.TabStop = false;
            // 
            // pic3
            // 
            this.pic3.BackColor = System.Drawing.Color.Transparent;
            this.pic3.Image = global::PriroZa.Properties.Resources.bullet_tick;
            this.pic3.Location = new System.Drawing.Point(192, 66);
            this.pic3.Name = "pic3";
            this.pic3.Size = new System.Drawing.Size(16, 16);
            this.pic3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic3.TabIndex = 275;
            this.pic3.TabStop = false;
            // 
            // pic2
            // 
            this.pic2.BackColor = System.Drawing.Color.Transparent;
            this.pic2.Image = global::PriroZa.Properties.Resources.bullet_tick;
            this.pic2.Location = new System.Drawing.Point(192, 39);
            this.pic2.Name = "pic2";
            this.pic2.Size = new System.Drawing.Size(16, 16);
            this.pic2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic2.TabIndex = 274;
            this.pic2.TabStop = false;
            // 
            // pic1
            // 
            this.pic1.BackColor = System.Drawing.Color.Transparent;
            this.pic1.Image = global::PriroZa.Properties.Resources.bullet_tick;
            this.pic1.Location = new System.Drawing.Point(192, 12);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(16, 16);
            this.pic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic1.TabIndex = 273;
            this.pic1.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(7, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 13);
            this.label4.TabIndex = 272;
            this.label4.Text = "Server 1:";
            // 
            // superToolTip1
            // 
            this.superToolTip1.MetroColor = System.Drawing.SystemColors.ActiveCaption;
            this.superToolTip1.Style = Syncfusion.Windows.Forms.Tools.SuperToolTip.SuperToolTipStyle.Office2013Style;
            this.superToolTip1.ThemeName = "Metro";
            this.superToolTip1.VisualStyle = Syncfusion.Windows.Forms.Tools.SuperToolTip.Appearance.Metro;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(211, 186);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(198, 39);
            this.btnCancel.TabIndex = 276;
            this.btnCancel.Values.Text = "Cancel";
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // MainGraderServers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(415, 231);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.kryptonGroupBox1);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnStop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainGraderServers";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.MainGraderServers_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1.Panel)).EndInit();
            this.kryptonGroupBox1.Panel.ResumeLayout(false);
            this.kryptonGroupBox1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).EndInit();
            this.kryptonGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblHeader;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnStart;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnStop;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnContinue;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox kryptonGroupBox1;
        private System.Windows.Forms.ComboBox cboCOM4;
        private System.Windows.Forms.ComboBox cboCOM3;
        private System.Windows.Forms.ComboBox cboCOM2;
        private System.Windows.Forms.ComboBox cboCOM1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pic4;
        private System.Windows.Forms.PictureBox pic3;
        private System.Windows.Forms.PictureBox pic2;
        private System.Windows.Forms.PictureBox pic1;
        private System.Windows.Forms.Label label4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lbl4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lbl3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lbl2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lbl1;
        private Syncfusion.Windows.Forms.Tools.SuperToolTip superToolTip1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnCancel;
    }
}
