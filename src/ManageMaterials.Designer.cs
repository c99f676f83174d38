namespace PriroZa
{
    partial class ManageMaterials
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.panelFill = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.categoriesHeader = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.btnSaveCategory = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnCancelCategory = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.lblLastModifiedCategory = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtCategoryName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.navigatorLeft = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.buttonLeft = new ComponentFactory.Krypton.Navigator.ButtonSpecNavigator();
            this.pageListBox = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.mnuLeftPanel = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.btnAddCategory = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnEditCategory = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnRemoveCategory = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.pageRichTextBox = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.hgMain = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.btnImageTransfer = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnRecalcChksums = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnExport = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnAdd = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnEdit = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnDelete = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.dgMaterials = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.csetMenu = new ComponentFactory.Krypton.Toolkit.KryptonCheckSet(this.components);
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelFill)).BeginInit();
            this.panelFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.categoriesHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoriesHeader.Panel)).BeginInit();
            this.categoriesHeader.Panel.SuspendLayout();
            this.categoriesHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorLeft)).BeginInit();
            this.navigatorLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageListBox)).BeginInit();
            this.pageListBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mnuLeftPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuLeftPanel.Panel)).BeginInit();
            this.mnuLeftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageRichTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hgMain.Panel)).BeginInit();
            this.hgMain.Panel.SuspendLayout();
            this.hgMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMaterials)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csetMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonLabel7
            // 
            kryptonLabel7.Location = new System.Drawing.Point(13, 43);
            kryptonLabel7.Name = "kryptonLabel7";
            kryptonLabel7.Size = new System.Drawing.Size(103, 20);
            kryptonLabel7.TabIndex = 107;
            kryptonLabel7.Values.Text = "Last Modified At:";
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
            this.kryptonHeaderGroup1.StateNormal.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.AdjacentGap = 7;
            this.kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.Padding = new System.Windows.Forms.Padding(7, 5, -1, 5);
            this.kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.ShortText.Color1 = System.Drawing.SystemColors.ControlDarkDark;
            this.kryptonHeaderGroup1.TabIndex = 6;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Materials";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = global::PriroZa.Properties.Resources.materials;
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.categoriesHeader);
            this.panelFill.Controls.Add(this.kryptonSplitContainer1);
            this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFill.Location = new System.Drawing.Point(0, 0);
            this.panelFill.Margin = new System.Windows.Forms.Padding(7);
            this.panelFill.Name = "panelFill";
            this.panelFill.Padding = new System.Windows.Forms.Padding(7);
            this.panelFill.Size = new System.Drawing.Size(964, 606);
            this.panelFill.TabIndex = 2;
            // 
            // categoriesHeader
            // 
            this.categoriesHeader.AllowButtonSpecToolTips = true;
            this.categoriesHeader.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.categoriesHeader.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.btnSaveCategory,
            this.btnCancelCategory});
            this.categoriesHeader.GroupBackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)17;
            this.categoriesHeader.GroupBorderStyle = (ComponentFactory.Krypton.Toolkit.PaletteBorderStyle)17;
            this.categoriesHeader.HeaderVisibleSecondary = false;
            this.categoriesHeader.Location = new System.Drawing.Point(4, 36);
            this.categoriesHeader.Name = "categoriesHeader";
            // 
            // categoriesHeader.Panel
            // 
            this.categoriesHeader.Panel.Controls.Add(this.lblLastModifiedCategory);
            this.categoriesHeader.Panel.Controls.Add(kryptonLabel7);
            this.categoriesHeader.Panel.Controls.Add(this.labelName);
            this.categoriesHeader.Panel.Controls.Add(this.txtCategoryName);
            this.categoriesHeader.Size = new System.Drawing.Size(335, 112);
            this.categoriesHeader.TabIndex = 10;
            this.categoriesHeader.ValuesPrimary.Heading = "Add";
            this.categoriesHeader.ValuesPrimary.Image = global::PriroZa.Properties.Resources.category;
            this.categoriesHeader.Visible = false;
            // 
            // btnSaveCategory
            // 
            this.btnSaveCategory.Image = global::PriroZa.Properties.Resources.syssave;
            this.btnSaveCategory.ToolTipBody = "Click here to Save this Material Category.\r\nYou will return to the previous screen.";
            this.btnSaveCategory.ToolTipImage = global::PriroZa.Properties.Resources.syssave;
            this.btnSaveCategory.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnSaveCategory.ToolTipTitle = "Save";
            this.btnSaveCategory.UniqueName = "74F55A7FC1C84DF7EF9DC820BD289239";
            this.btnSaveCategory.Click += new System.EventHandler(this.btnSaveCategory_Click);
            // 
            // btnCancelCategory
            // 
            this.btnCancelCategory.Image = global::PriroZa.Properties.Resources.syscancel;
            this.btnCancelCategory.ToolTipBody = "Click here to Cancel any changes made to this Material Category since the last save.\r\nYou will return to the previous screen.";
            this.btnCancelCategory.ToolTipImage = global::PriroZa.Properties.Resources.syscancel;
            this.btnCancelCategory.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnCancelCategory.ToolTipTitle = "Cancel";
            this.btnCancelCategory.UniqueName = "8532ABC0AAA14480859A42C8486A8752";
            this.btnCancelCategory.Click += new System.EventHandler(this.btnCancelCategory_Click);
            // 
            // lblLastModifiedCategory
            // 
            this.lblLastModifiedCategory.Location = new System.Drawing.Point(127, 43);
            this.lblLastModifiedCategory.Name = "lblLastModifiedCategory";
            this.lblLastModifiedCategory.Size = new System.Drawing.Size(129, 20);
            this.lblLastModifiedCategory.TabIndex = 108;
            this.lblLastModifiedCategory.Values.Text = "07:59 25 August 1979";
            // 
            // labelName
            // 
            this.labelName.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.labelName.Location = new System.Drawing.Point(13, 14);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(46, 20);
            this.labelName.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.labelName.TabIndex = 4;
            this.labelName.Values.Text = "Name:";
            // 
            // txtCategoryName
            // 
            this.txtCategoryName.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.txtCategoryName.Location = new System.Drawing.Point(127, 14);
            this.txtCategoryName.MaxLength = 50;
            this.txtCategoryName.Name = "txtCategoryName";
            this.txtCategoryName.Size = new System.Drawing.Size(187, 23);
            this.txtCategoryName.TabIndex = 0;
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.kryptonSplitContainer1.Location = new System.Drawing.Point(7, 7);
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            // 
            // kryptonSplitContainer1.Panel1
            // 
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.navigatorLeft);
            // 
            // kryptonSplitContainer1.Panel2
            // 
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.hgMain);
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(950, 592);
            this.kryptonSplitContainer1.SplitterDistance = 287;
            this.kryptonSplitContainer1.TabIndex = 0;
            // 
            // navigatorLeft
            // 
            this.navigatorLeft.AutoSize = true;
            this.navigatorLeft.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.navigatorLeft.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.navigatorLeft.Button.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Navigator.ButtonSpecNavigator[] {
            this.buttonLeft});
            this.navigatorLeft.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.navigatorLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigatorLeft.Header.HeaderPositionBar = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this.navigatorLeft.Header.HeaderVisibleBar = false;
            this.navigatorLeft.Location = new System.Drawing.Point(0, 0);
            this.navigatorLeft.Name = "navigatorLeft";
            this.navigatorLeft.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.HeaderBarCheckButtonGroup;
            this.navigatorLeft.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.pageListBox,
            this.pageRichTextBox});
            this.navigatorLeft.PopupPages.AllowPopupPages = ComponentFactory.Krypton.Navigator.PopupPageAllow.OnlyOutsideView;
            this.navigatorLeft.PopupPages.Element = ComponentFactory.Krypton.Navigator.PopupPageElement.Navigator;
            this.navigatorLeft.PopupPages.Position = ComponentFactory.Krypton.Navigator.PopupPagePosition.FarTop;
            this.navigatorLeft.SelectedIndex = 0;
            this.navigatorLeft.Size = new System.Drawing.Size(287, 592);
            this.navigatorLeft.TabIndex = 1;
            this.navigatorLeft.Text = "kryptonNavigator1";
            // 
            // buttonLeft
            // 
            this.buttonLeft.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.buttonLeft.UniqueName = "BF82C2ACF6354EAABF82C2ACF6354EAA";
            this.buttonLeft.Visible = false;
            // 
            // pageListBox
            // 
            this.pageListBox.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageListBox.Controls.Add(this.mnuLeftPanel);
            this.pageListBox.Flags = 65534;
            this.pageListBox.LastVisibleSet = true;
            this.pageListBox.MinimumSize = new System.Drawing.Size(130, 50);
            this.pageListBox.Name = "pageListBox";
            this.pageListBox.Size = new System.Drawing.Size(285, 590);
            this.pageListBox.Text = "Menu";
            this.pageListBox.TextTitle = "Menu";
            this.pageListBox.ToolTipTitle = "Page ToolTip";
            this.pageListBox.UniqueName = "DC2FDC906EBE4062DC2FDC906EBE4062";
            // 
            // mnuLeftPanel
            // 
            this.mnuLeftPanel.AllowButtonSpecToolTips = true;
            this.mnuLeftPanel.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.btnAddCategory,
            this.btnEditCategory,
            this.btnRemoveCategory});
            this.mnuLeftPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mnuLeftPanel.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
            this.mnuLeftPanel.HeaderVisibleSecondary = false;
            this.mnuLeftPanel.Location = new System.Drawing.Point(0, 0);
            this.mnuLeftPanel.Name = "mnuLeftPanel";
            this.mnuLeftPanel.Size = new System.Drawing.Size(285, 590);
            this.mnuLeftPanel.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.mnuLeftPanel.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.None;
            this.mnuLeftPanel.StateCommon.HeaderPrimary.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.mnuLeftPanel.StateCommon.HeaderPrimary.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom;
            this.mnuLeftPanel.StateCommon.HeaderPrimary.Content.Padding = new System.Windows.Forms.Padding(7, 4, -1, 2);
            this.mnuLeftPanel.TabIndex = 3;
            this.mnuLeftPanel.ValuesPrimary.Heading = "Categories";
            this.mnuLeftPanel.ValuesPrimary.Image = global::PriroZa.Properties.Resources.category;
            // 
            // btnAddCategory
            // 
            this.btnAddCategory.Image = global::PriroZa.Properties.Resources.sysadd;
            this.btnAddCategory.ToolTipBody = "Click here to add a new Category.";
            this.btnAddCategory.ToolTipImage = global::PriroZa.Properties.Resources.sysadd;
            this.btnAddCategory.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnAddCategory.ToolTipTitle = "Add Category";
            this.btnAddCategory.UniqueName = "7DD8BB99304241DD64AB00CD22963F29";
            this.btnAddCategory.Click += new System.EventHandler(this.btnAddCategory_Click);
            // 
            // btnEditCategory
            // 
            this.btnEditCategory.Image = global::PriroZa.Properties.Resources.sysedit;
            this.btnEditCategory.ToolTipBody = "Click here to edit the selected Category.";
            this.btnEditCategory.ToolTipImage = global::PriroZa.Properties.Resources.sysedit;
            this.btnEditCategory.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnEditCategory.ToolTipTitle = "Edit Category";
            this.btnEditCategory.UniqueName = "8D67268EE2FC42D7C1851009CD2B1763";
            this.btnEditCategory.Click += new System.EventHandler(this.btnEditCategory_Click);
            // 
            // btnRemoveCategory
            // 
            this.btnRemoveCategory.Image = global::PriroZa.Properties.Resources.sysdelete;
            this.btnRemoveCategory.ToolTipBody = "Click here to delete the selected Category.";
            this.btnRemoveCategory.ToolTipImage = global::PriroZa.Properties.Resources.sysdelete;
            this.btnRemoveCategory.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnRemoveCategory.ToolTipTitle = "Delete Category";
            this.btnRemoveCategory.UniqueName = "3CE1DC36FCFB4489099E02181E4B5CE8";
            this.btnRemoveCategory.Click += new System.EventHandler(this.btnRemoveCategory_Click);
            // 
            // pageRichTextBox
            // 
            this.pageRichTextBox.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageRichTextBox.Flags = 65534;
            this.pageRichTextBox.LastVisibleSet = true;
            this.pageRichTextBox.MinimumSize = new System.Drawing.Size(130, 50);
            this.pageRichTextBox.Name = "pageRichTextBox";
            this.pageRichTextBox.Padding = new System.Windows.Forms.Padding(5);
            this.pageRichTextBox.Size = new System.Drawing.Size(254, 590);
            this.pageRichTextBox.Text = "Help";
            this.pageRichTextBox.TextTitle = "Help";
            this.pageRichTextBox.ToolTipTitle = "Page ToolTip";
            this.pageRichTextBox.UniqueName = "8C64EF9E7C89449E8C64EF9E7C89449E";
            // 
            // hgMain
            // 
            this.hgMain.AllowButtonSpecToolTips = true;
            this.hgMain.AutoSize = true;
            this.hgMain.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.btnImageTransfer,
            this.btnRecalcChksums,
            this.btnExport,
            this.btnAdd,
            this.btnEdit,
            this.btnDelete});
            this.hgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hgMain.HeaderVisibleSecondary = false;
            this.hgMain.Location = new System.Drawing.Point(0, 0);
            this.hgMain.Name = "hgMain";
            // 
            // hgMain.Panel
            // 
            this.hgMain.Panel.Controls.Add(this.dgMaterials);
            this.hgMain.Size = new System.Drawing.Size(658, 592);
            this.hgMain.StateCommon.HeaderPrimary.Content.Padding = new System.Windows.Forms.Padding(7, 4, -1, 2);
            this.hgMain.TabIndex = 0;
            this.hgMain.ValuesPrimary.Heading = "Manage Materials";
            this.hgMain.ValuesPrimary.Image = global::PriroZa.Properties.Resources.materials;
            // 
            // btnImageTransfer
            // 
            this.btnImageTransfer.Image = global::PriroZa.Properties.Resources.instructionsimage;
            this.btnImageTransfer.ToolTipBody = "Click here to Transfer Images to the Graders.\r\nAll Images within all Categories will be transferred.";
            this.btnImageTransfer.ToolTipImage = global::PriroZa.Properties.Resources.instructionsimage;
            this.btnImageTransfer.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnImageTransfer.ToolTipTitle = "Transfer Images";
            this.btnImageTransfer.UniqueName = "93101B09C27D480F52AAA6588FA60920";
            this.btnImageTransfer.Click += new System.EventHandler(this.btnImageTransfer_Click);
            // 
            // btnRecalcChksums
            // 
            this.btnRecalcChksums.Image = global::PriroZa.Properties.Resources.barcodebatch;
            this.btnRecalcChksums.UniqueName = "A0DDB5AA977B41FDFCBC54DCEFF55944";
            this.btnRecalcChksums.Visible = false;
            this.btnRecalcChksums.Click += new System.EventHandler(this.btnRecalcChksums_Click);
            // 
            // btnExport
            // 
            this.btnExport.Image = global::PriroZa.Properties.Resources.imageexport;
            this.btnExport.ToolTipBody = "Click here to Export Images.\r\nAll Images within all Categories will be exported.";
            this.btnExport.ToolTipImage = global::PriroZa.Properties.Resources.imageexport;
            this.btnExport.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnExport.ToolTipTitle = "Export Images";
            this.btnExport.UniqueName = "F478A6A00D6C4902FFB69019781A11D2";
            this.btnExport.Visible = false;
            // 
            // btnAdd
            // 
            this.btnAdd.Image = global::PriroZa.Properties.Resources.sysadd;
            this.btnAdd.ToolTipBody = "Click here to add a new Material to the selected Category.";
            this.btnAdd.ToolTipImage = global::PriroZa.Properties.Resources.sysadd;
            this.btnAdd.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnAdd.ToolTipTitle = "Add Material";
            this.btnAdd.UniqueName = "171694E24B344CAE968191D6F784D584";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Image = global::PriroZa.Properties.Resources.sysedit;
            this.btnEdit.ToolTipBody = "Click here to edit the selected Material.";
            this.btnEdit.ToolTipImage = global::PriroZa.Properties.Resources.sysedit;
            this.btnEdit.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnEdit.ToolTipTitle = "Edit Material";
            this.btnEdit.UniqueName = "38AC78F82AFD464F6FA702AC79452F55";
            this.btnEdit.Click += new System.EventHandler(this.btnEditMaterial_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = global::PriroZa.Properties.Resources.sysdelete;
            this.btnDelete.ToolTipBody = "Click here to delete the selected Material.";
            this.btnDelete.ToolTipImage = global::PriroZa.Properties.Resources.sysdelete;
            this.btnDelete.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnDelete.ToolTipTitle = "Delete Material";
            this.btnDelete.UniqueName = "058B664CC5004884BABC89D2E9397747";
            this.btnDelete.Click += new System.EventHandler(this.btnRemoveMaterial_Click);
            // 
            // dgMaterials
            // 
            this.dgMaterials.AllowUserToAddRows = false;
            this.dgMaterials.AllowUserToDeleteRows = false;
            this.dgMaterials.AllowUserToResizeRows = false;
            this.dgMaterials.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgMaterials.ColumnHeadersHeight = 29;
            this.dgMaterials.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMaterials.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            this.dgMaterials.GridStyles.StyleBackground = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)29;
            this.dgMaterials.HideOuterBorders = true;
            this.dgMaterials.Location = new System.Drawing.Point(0, 0);
            this.dgMaterials.MultiSelect = false;
            this.dgMaterials.Name = "dgMaterials";
            this.dgMaterials.ReadOnly = true;
            this.dgMaterials.RowHeadersVisible = false;
            this.dgMaterials.RowHeadersWidth = 51;
            this.dgMaterials.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMaterials.ShowCellErrors = false;
            this.dgMaterials.ShowCellToolTips = false;
            this.dgMaterials.ShowEditingIcon = false;
            this.dgMaterials.ShowRowErrors = false;
            this.dgMaterials.Size = new System.Drawing.Size(656, 549);
            this.dgMaterials.TabIndex = 6;
            this.dgMaterials.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMaterials_CellDoubleClick);
            // 
            // ManageMaterials
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(966, 651);
            this.Controls.Add(this.kryptonHeaderGroup1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManageMaterials";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ManageMaterials";
            this.VisibleChanged += new System.EventHandler(this.ManageMaterials_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelFill)).EndInit();
            this.panelFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.categoriesHeader.Panel)).EndInit();
            this.categoriesHeader.Panel.ResumeLayout(false);
            this.categoriesHeader.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.categoriesHeader)).EndInit();
            this.categoriesHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navigatorLeft)).EndInit();
            this.navigatorLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageListBox)).EndInit();
            this.pageListBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mnuLeftPanel.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuLeftPanel)).EndInit();
            this.mnuLeftPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageRichTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hgMain.Panel)).EndInit();
            this.hgMain.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hgMain)).EndInit();
            this.hgMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMaterials)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csetMenu)).EndInit();
            this.ResumeLayout(false);

        }

        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panelFill;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
        private ComponentFactory.Krypton.Navigator.KryptonNavigator navigatorLeft;
        private ComponentFactory.Krypton.Navigator.ButtonSpecNavigator buttonLeft;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageListBox;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup hgMain;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup mnuLeftPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dgMaterials;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckSet csetMenu;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnAddCategory;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnEditCategory;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnRemoveCategory;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageRichTextBox;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnAdd;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnEdit;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnDelete;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup categoriesHeader;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelName;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtCategoryName;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnSaveCategory;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnCancelCategory;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLastModifiedCategory;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnExport;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnImageTransfer;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnRecalcChksums;
    }
}
