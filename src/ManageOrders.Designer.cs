namespace PriroZa
{
	partial class ManageOrders
	{
		private System.ComponentModel.IContainer components = null;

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
			this.components = new System.ComponentModel.Container();
			this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.panelFill = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.hgMain = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.btnAdd = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
			this.btnEdit = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
			this.btnDelete = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
			this.dgOrders = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
			this.csetMenu = new ComponentFactory.Krypton.Toolkit.KryptonCheckSet(this.components);
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
			this.kryptonHeaderGroup1.Panel.SuspendLayout();
			this.kryptonHeaderGroup1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelFill)).BeginInit();
			this.panelFill.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.hgMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hgMain.Panel)).BeginInit();
			this.hgMain.Panel.SuspendLayout();
			this.hgMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgOrders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.csetMenu)).BeginInit();
			this.SuspendLayout();
			// 
			// kryptonHeaderGroup1
			// 
			this.kryptonHeaderGroup1.AllowButtonSpecToolTips = true;
			this.kryptonHeaderGroup1.AutoCollapseArrow = false;
			this.kryptonHeaderGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
			this.kryptonHeaderGroup1.Location = new System.Drawing.Point(0, 0);
			this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
			// 
			// kryptonHeaderGroup1.Panel
			// 
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.panelFill);
			this.kryptonHeaderGroup1.Size = new System.Drawing.Size(966, 651);
			this.kryptonHeaderGroup1.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
			this.kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.AdjacentGap = 7;
			this.kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
			this.kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.Padding = new System.Windows.Forms.Padding(7, 5, -1, 5);
			this.kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.ShortText.Color1 = System.Drawing.SystemColors.ControlDarkDark;
			this.kryptonHeaderGroup1.TabIndex = 6;
			this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Orders";
			this.kryptonHeaderGroup1.ValuesPrimary.Image = global::PriroZa.Properties.Resources.packgroup;
			// 
			// panelFill
			// 
			this.panelFill.Controls.Add(this.hgMain);
			this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelFill.Location = new System.Drawing.Point(0, 0);
			this.panelFill.Margin = new System.Windows.Forms.Padding(7);
			this.panelFill.Name = "panelFill";
			this.panelFill.Padding = new System.Windows.Forms.Padding(7);
			this.panelFill.Size = new System.Drawing.Size(964, 606);
			this.panelFill.TabIndex = 2;
			// 
			// hgMain
			// 
			this.hgMain.AllowButtonSpecToolTips = true;
			this.hgMain.AutoSize = true;
			this.hgMain.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDelete});
			this.hgMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.hgMain.HeaderVisibleSecondary = false;
			this.hgMain.Location = new System.Drawing.Point(7, 7);
			this.hgMain.Name = "hgMain";
			// 
			// hgMain.Panel
			// 
			this.hgMain.Panel.Controls.Add(this.dgOrders);
			this.hgMain.Size = new System.Drawing.Size(950, 592);
			this.hgMain.StateCommon.HeaderPrimary.Content.Padding = new System.Windows.Forms.Padding(7, 4, -1, 2);
			this.hgMain.TabIndex = 1;
			this.hgMain.ValuesPrimary.Heading = "Manage Orders";
			this.hgMain.ValuesPrimary.Image = global::PriroZa.Properties.Resources.packgroup;
			// 
			// btnAdd
			// 
			this.btnAdd.Image = global::PriroZa.Properties.Resources.sysadd;
			this.btnAdd.ToolTipBody = "Click here to add a new Order to the selected Category.";
			this.btnAdd.ToolTipImage = global::PriroZa.Properties.Resources.sysadd;
			this.btnAdd.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
			this.btnAdd.ToolTipTitle = "Add Order";
			this.btnAdd.UniqueName = "171694E24B344CAE968191D6F784D584";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Image = global::PriroZa.Properties.Resources.sysedit;
			this.btnEdit.ToolTipBody = "Click here to edit the selected Order.";
			this.btnEdit.ToolTipImage = global::PriroZa.Properties.Resources.sysedit;
			this.btnEdit.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
			this.btnEdit.ToolTipTitle = "Edit Order";
			this.btnEdit.UniqueName = "38AC78F82AFD464F6FA702AC79452F55";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Image = global::PriroZa.Properties.Resources.sysdelete;
			this.btnDelete.ToolTipBody = "Click here to delete the selected Order.";
			this.btnDelete.ToolTipImage = global::PriroZa.Properties.Resources.sysdelete;
			this.btnDelete.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
			this.btnDelete.ToolTipTitle = "Delete Order";
			this.btnDelete.UniqueName = "058B664CC5004884BABC89D2E9397747";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// dgOrders
			// 
			this.dgOrders.AllowUserToAddRows = false;
			this.dgOrders.AllowUserToDeleteRows = false;
			this.dgOrders.AllowUserToResizeRows = false;
			this.dgOrders.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
			this.dgOrders.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgOrders.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
			this.dgOrders.GridStyles.StyleBackground = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)29;
			this.dgOrders.HideOuterBorders = true;
			this.dgOrders.Location = new System.Drawing.Point(0, 0);
			this.dgOrders.MultiSelect = false;
			this.dgOrders.Name = "dgOrders";
			this.dgOrders.ReadOnly = true;
			this.dgOrders.RowHeadersVisible = false;
			this.dgOrders.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgOrders.ShowCellErrors = false;
			this.dgOrders.ShowCellToolTips = false;
			this.dgOrders.ShowEditingIcon = false;
			this.dgOrders.ShowRowErrors = false;
			this.dgOrders.Size = new System.Drawing.Size(948, 549);
			this.dgOrders.TabIndex = 6;
			this.dgOrders.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgOrders_CellDoubleClick);
			// 
			// ManageOrders
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(966, 651);
			this.Controls.Add(this.kryptonHeaderGroup1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ManageOrders";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "ManageOrders";
			this.VisibleChanged += new System.EventHandler(this.ManageOrders_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
			this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
			this.kryptonHeaderGroup1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelFill)).EndInit();
			this.panelFill.ResumeLayout(false);
			this.panelFill.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.hgMain.Panel)).EndInit();
			this.hgMain.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.hgMain)).EndInit();
			this.hgMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgOrders)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.csetMenu)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckSet csetMenu;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel panelFill;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup hgMain;
		private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnAdd;
		private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnEdit;
		private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnDelete;
		private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dgOrders;
	}
}
