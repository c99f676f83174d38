/*
 * Shows the block records of one year in a grid, with a left menu of year buttons built from the
 * years the data layer returns. Picking a year reloads the grid and turns add, edit and delete on
 * only when that year is the current calendar year. Add and Edit share one hidden detail panel,
 * blockHeader, whose Tag holds "Add" or "Edit"; Save reads that tag to choose between
 * DAL.Blocks.Add and Edit, then reloads and hides the panel. The fields current_year and
 * block_info_id carry the chosen year and record between handlers, and LoadData uses block_info_id
 * to reselect a row after each reload.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using PriroZa.COM;

namespace PriroZa
{

    class ManageBlocks : KryptonForm
    {

        #region Constants

        // List of constants for messages and alerts
        private const string STR_PleaseSelectTheYear = "Please select the Year ";

        #endregion

        #region Members

        /// <summary>
        /// One logger for the class; each handler logs its entry together with its sender and event
        /// arguments.
        /// </summary>
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Used only to centre the detail panel; it is set from the first open form, and the cast
        /// throws if that form is not a Main.
        /// </summary>
        private Main parent;

        private KryptonHeaderGroup header;
        private KryptonPanel panelFill;
        private KryptonSplitContainer kryptonSplitContainer1;
        private ComponentFactory.Krypton.Navigator.KryptonNavigator navigatorLeft;
        private ComponentFactory.Krypton.Navigator.ButtonSpecNavigator buttonLeft;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageListBox;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageRichTextBox;

        private KryptonHeaderGroup hgMain;
        private KryptonDataGridView dgBlockInfo;
        private KryptonCheckSet csetMenu;
        private ButtonSpecHeaderGroup btnAddCategory;
        private KryptonHeaderGroup mnuLeftPanel;
        private ButtonSpecHeaderGroup btnAddRecord;
        private ButtonSpecHeaderGroup btnEditRecord;
        private ButtonSpecHeaderGroup btnDeleteRecord;
        private ButtonSpecHeaderGroup btnRefresh;
        private KryptonHeaderGroup blockHeader;
        private KryptonNumericUpDown nm_area;
        private KryptonNumericUpDown nm_inRow;
        private KryptonNumericUpDown nm_betweenRow;
        private KryptonTextBox block_noTextBox;
        private KryptonTextBox plant_yearTextBox;
        private KryptonTextBox varietyTextBox;
        private KryptonTextBox root_stockTextBox;
        private KryptonTextBox wateringTextBox;
        private KryptonTextBox shadeTextBox;
        private KryptonNumericUpDown nmTotalStocks;
        private KryptonLabel lblModified;
        private KryptonLabel lblModLabel;
        private ButtonSpecHeaderGroup btnSave;
        private ButtonSpecHeaderGroup btnCancel;

        /// <summary>
        /// Starts at today's year, so the first load shows the current year with the editing
        /// buttons left enabled by the designer.
        /// </summary>
        private int current_year = DateTime.Now.Year;
        /// <summary>
        /// Id of the record last edited or deleted; 0 means none, and LoadData then has no row to
        /// reselect.
        /// </summary>
        private int block_info_id = 0;

        private System.ComponentModel.IContainer components = null;

        #endregion

        public ManageBlocks()
        {
            _log.Debug(".ManageBlocks()");
            InitializeComponent();
            parent = (Main)Application.OpenForms[0];
        }

        /// <summary>
        /// Fires on hide as well as show, so the year list and grid are rebuilt each time the form
        /// becomes visible again.
        /// </summary>
        private void ManageBlocks_VisibleChanged(object sender, EventArgs e)
        {
            _log.Debug(".ManageBlocks_VisibleChanged(sender:" + sender?.ToString() + ",e:" + e?.ToString() + ")");
            if (Visible)
                Reload();
        }

        private void LoadYears()
        {
            _log.Debug(".LoadYears()");

            DataTable savedYears = PriroZa.DAL.Blocks.GetYears();
            // Existing year buttons are dropped, and disposed, first so every Reload rebuilds the
            // list without duplicates.
            csetMenu.CheckButtons.Clear();
            while (mnuLeftPanel.Panel.Controls.Count > 0)
                mnuLeftPanel.Panel.Controls[0].Dispose();
            // Rows are added from last to first because the buttons dock to the top; this keeps
            // the menu in the order the table returns.
            for (int i = savedYears.Rows.Count - 1; i >= 0; i--)
            {
                // The Tag keeps the year as text so LeftMenuItem_Click can parse it back into
                // current_year.
                KryptonCheckButton cbtn = new KryptonCheckButton
                {
                    Dock = DockStyle.Top,
                    Size = new System.Drawing.Size(255, 25),
                    Name = "leftmenuitem" + i.ToString(),
                    Tag = savedYears.Rows[i]["year"].ToString()
                };
                cbtn.Values.Text = savedYears.Rows[i]["year"].ToString();
                cbtn.StateCommon.Border.DrawBorders = PaletteDrawBorders.Bottom;
                cbtn.StateCommon.Content.AdjacentGap = 5;
                cbtn.StateCommon.Content.Padding = new Padding(7, 1, 1, 1);
                cbtn.StateCommon.Content.LongText.TextH = PaletteRelativeAlign.Far;
                cbtn.StateCommon.Content.LongText.TextV = PaletteRelativeAlign.Center;
                cbtn.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Near;
                cbtn.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
                cbtn.StateCommon.Content.Image.ImageH = PaletteRelativeAlign.Near;
                cbtn.StateCommon.Content.Image.ImageV = PaletteRelativeAlign.Center;
                cbtn.Click += new EventHandler(this.LeftMenuItem_Click);
                mnuLeftPanel.Panel.Controls.Add(cbtn);
                // Putting the button in the check set makes it part of one group, so only one year
                // shows as checked at a time.
                csetMenu.CheckButtons.Add(cbtn);
            }
        }

        /// <summary>
        /// Rebuilds the menu first and then the grid; current_year survives the rebuild, but no
        /// year button is checked afterwards.
        /// </summary>
        public void Reload()
        {
            _log.Debug(".Reload()");
            // Overwrites the designer's placeholder description with today's year.
            header.ValuesPrimary.Description = "You may only manage Block data for Year " + DateTime.Today.Year.ToString() +
                ".";
            LoadYears();
            LoadData();
        }

        /// <summary>
        /// Fetches the rows for current_year and renames their columns to display captions; a null
        /// table leaves the grid as it was.
        /// </summary>
        private void LoadData()
        {
            _log.Debug(".LoadData()");
            DataTable d = PriroZa.DAL.Blocks.GetByYear(current_year);
            if (d == null)
                return;
            d.Columns["block_no"].ColumnName = "Block Number";
            d.Columns["plant_year"].ColumnName = "Plant Year";
            d.Columns["variety"].ColumnName = "Variety";
            d.Columns["root_stock"].ColumnName = "Root Stock";
            d.Columns["between_row"].ColumnName = "Between Row";
            d.Columns["in_row"].ColumnName = "In Row";
            d.Columns["total_stocks"].ColumnName = "Total Stocks";
            d.Columns["area"].ColumnName = "Area";
            d.Columns["watering"].ColumnName = "Watering";
            d.Columns["shade"].ColumnName = "Shade";
            d.Columns["modified_datetime"].ColumnName = "Last Modified At";

            // DataMember is cleared first so the DataView is bound directly as the grid's list.
            dgBlockInfo.DataMember = string.Empty;
            dgBlockInfo.DataSource = d.DefaultView;
            // These three columns keep their raw names; delete and row selection still read
            // "block_info_id" by that name.
            dgBlockInfo.Columns["block_info_id"].Visible = false;
            dgBlockInfo.Columns["year"].Visible = false;
            dgBlockInfo.Columns["deleted_datetime"].Visible = false;

            // The grid sorts on the renamed caption, and the glyph is set by hand so the header
            // shows the direction.
            dgBlockInfo.Sort(dgBlockInfo.Columns["Block Number"], System.ComponentModel.ListSortDirection.Ascending);
            dgBlockInfo.Columns["Block Number"].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            hgMain.ValuesPrimary.Heading = "Block Information for " + current_year.ToString();
            // Reselects the row whose block_info_id matches the field; after a delete the field is
            // 0, so no row is picked.
            UI.SelectGridRowIndexByIDColumn(dgBlockInfo, block_info_id, "block_info_id");
        }

        private void LeftMenuItem_Click(object sender, EventArgs e)
        {
            _log.Debug(".LeftMenuItem_Click(sender:" + sender?.ToString() + ",e:" + e?.ToString() + ")");

            // load data for selected year

            string tag = ((KryptonCheckButton)sender).Tag.ToString();
            // int.Parse throws if the Tag holds anything other than a whole number.
            current_year = int.Parse(tag);

            // Years before or after the current one are read-only; Refresh is not affected by this
            // switch.
            if (current_year.Equals(DateTime.Today.Year))
            {
                btnAddRecord.Enabled = ButtonEnabled.True;
                btnEditRecord.Enabled = ButtonEnabled.True;
                btnDeleteRecord.Enabled = ButtonEnabled.True;
            }
            else
            {
                btnAddRecord.Enabled = ButtonEnabled.False;
                btnEditRecord.Enabled = ButtonEnabled.False;
                btnDeleteRecord.Enabled = ButtonEnabled.False;
            }

            LoadData();
        }

        private void btnAddRecord_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnAddRecord_Click(sender:" + sender?.ToString() + ",e:" + e?.ToString() + ")");

            // Repeats the rule of the disabled button, so Add also refuses any year other than
            // today's.
            if (current_year != DateTime.Now.Year)
            {
                UI.ShowMessageBox(ManageBlocks.STR_PleaseSelectTheYear + DateTime.Now.Year.ToString() +
                    ".", "Add Block", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            UI.centerHeader(blockHeader, parent);
            blockHeader.ValuesPrimary.Heading = "Add Block";
            // buttonOK_Click reads this tag to call Add rather than Edit.
            blockHeader.Tag = "Add";
            block_noTextBox.Text = "";
            plant_yearTextBox.Text = "";
            varietyTextBox.Text = "";
            root_stockTextBox.Text = "";
            nm_betweenRow.Value = 0;
            nm_inRow.Value = 0;
            nmTotalStocks.Value = 0;
            nm_area.Value = 0;
            wateringTextBox.Text = "";
            shadeTextBox.Text = "";

            // A new record has no modified time yet, so its label and value are hidden.
            lblModLabel.Visible = false;
            lblModified.Visible = false;

            blockHeader.Visible = true;
            block_noTextBox.Focus();
        }

        /// <summary>
        /// Callers must make sure a row is selected; MultiSelect is off, so SelectedRows[0] is the
        /// only selected row.
        /// </summary>
        private void Edit()
        {
            // position detail panel
            UI.centerHeader(blockHeader, parent);

            blockHeader.ValuesPrimary.Heading = "Edit Block";
            blockHeader.Tag = "Edit";

            lblModLabel.Visible = true;
            lblModified.Visible = true;

            DataGridViewRow selectedRow = dgBlockInfo.SelectedRows[0];
            // Setting the field here is what lets Save pass the right id to DAL.Blocks.Edit and
            // lets LoadData reselect this row.
            block_info_id = int.Parse(selectedRow.Cells["block_info_id"].Value.ToString());

            // The values are read again through the data layer by id, not taken from the grid
            // cells.
            DataRow row = PriroZa.DAL.Blocks.GetBlock(block_info_id);
            block_noTextBox.Text = row["block_no"].ToString();
            plant_yearTextBox.Text = row["plant_year"].ToString();
            varietyTextBox.Text = row["variety"].ToString();
            root_stockTextBox.Text = row["root_stock"].ToString();
            // Assigning Value throws if the stored number is outside the control's range; for
            // example, 12000 would exceed the Maximum of 10000 set for this field.
            nm_betweenRow.Value = decimal.Parse(row["between_row"].ToString());
            nm_inRow.Value = decimal.Parse(row["in_row"].ToString());
            nmTotalStocks.Value = int.Parse(row["total_stocks"].ToString());
            nm_area.Value = decimal.Parse(row["area"].ToString());
            wateringTextBox.Text = row["watering"].ToString();
            shadeTextBox.Text = row["shade"].ToString();

            lblModified.Text = row["modified_datetime"].ToString();

            blockHeader.Visible = true;
        }

        private void btnEditRecord_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnEditRecord_Click(sender:" + sender?.ToString() + ",e:" + e?.ToString() + ")");

            if (dgBlockInfo.SelectedRows.Count == 0)
            {
                UI.ShowMessageBox("Please select a Block to edit.", "Edit Block", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            Edit();
            return;
        }

        private void btnDeleteRecord_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnDeleteRecord_Click(sender:" + sender?.ToString() + ",e:" + e?.ToString() + ")");

            if (dgBlockInfo.SelectedRows.Count == 0)
            {
                UI.ShowMessageBox("Please select a Block to Delete.", "Delete Block", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The id is kept in the field before the group check, so a cancelled delete still
            // leaves it set for reselection.
            block_info_id = int.Parse(dgBlockInfo.SelectedRows[0].Cells["block_info_id"].Value.ToString());
            if (PriroZa.DAL.Blocks.IsAssignedToGroup(block_info_id))
            {
                UI.ShowMessageBox("You cannot delete a Block that is currently assigned to a Pack Instruction Group. Reassign the relevant Pack Instructions in the Pack Instruction Groups and try again.", "Delete Block", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The cell is read by its renamed caption from LoadData; the null-conditional gives an
            // empty name if the cell has no value.
            DialogResult response = UI.ShowMessageBox("Are you sure you want to Delete the Block '" + dgBlockInfo.SelectedRows[0].Cells["Block Number"].Value?.ToString() +
            "'?", "Delete Block", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (response != DialogResult.Yes)
                return;

            PriroZa.DAL.Blocks.Delete(block_info_id);
            // Cleared so that LoadData does not try to reselect the row that was just removed.
            block_info_id = 0;
            LoadData();
        }

        /// <summary>
        /// Only Block Number is required; IsNullOrEmpty lets a value made only of spaces through,
        /// and the other fields are limited only by their MaxLength.
        /// </summary>
        private bool ValidateForm()
        {
            if (string.IsNullOrEmpty(block_noTextBox.Text))
            {
                UI.ShowMessageBox("Please enter a Block Number!", "Block Number required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                block_noTextBox.Focus();
                return false;
            }
            return true;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            _log.Debug(".buttonOK_Click(sender:" + sender?.ToString() + ",e:" + e?.ToString() + ")");
            if (!this.ValidateForm())
                return;
            // The tag set by btnAddRecord_Click or Edit picks the call; any other tag saves
            // nothing but still reloads and hides the panel.
            switch (blockHeader.Tag.ToString())
            {
                case "Add":
                    // current_year becomes the record's year; this path is reachable only when it
                    // equals today's year.
                    DAL.Blocks.Add(current_year, block_noTextBox.Text, plant_yearTextBox.Text, varietyTextBox.Text,
                        root_stockTextBox.Text, nm_betweenRow.Value, nm_inRow.Value, int.Parse(nmTotalStocks.Value.ToString()), nm_area.Value, wateringTextBox.Text, shadeTextBox.Text);
                    break;
                case "Edit":
                    // block_info_id comes from the last Edit call that filled the panel.
                    DAL.Blocks.Edit(block_info_id, current_year, block_noTextBox.Text, plant_yearTextBox.Text, varietyTextBox.Text,
                        root_stockTextBox.Text, nm_betweenRow.Value, nm_inRow.Value, int.Parse(nmTotalStocks.Value.ToString()), nm_area.Value, wateringTextBox.Text, shadeTextBox.Text);
                    break;
                default:
                    // do nothing					
                    break;
            }
            // Reload rebuilds the year menu as well, so the first block saved for a new year adds
            // that year's button.
            Reload();
            blockHeader.Hide();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _log.Debug(".buttonCancel_Click(sender:" + sender?.ToString() + ",e:" + e?.ToString() + ")");
            // The fields are not cleared on cancel; the next Add or Edit overwrites them.
            blockHeader.Hide();
        }

        private void dgBlockInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            _log.Debug(".dgBlockInfo_CellDoubleClick(sender:" + sender?.ToString() + ",e:" + e?.ToString() + ")");
            // Only today's year may be changed, as the Edit button allows.
            if (dgBlockInfo.SelectedRows.Count == 0 || current_year != DateTime.Now.Year)
                return;
            Edit();
            return;
        }

        /// <summary>
        /// components owns csetMenu, so disposing it also releases the check set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout: blockHeader starts hidden and is added to panelFill before the split
        /// container, which puts it in front so it draws over the grid when shown. The decimal
        /// constructors with a last word of 131072 carry a scale of 2, which gives the 0.01 step of
        /// the area and row spacing fields. The heading text set here is replaced by Reload and
        /// LoadData.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            KryptonLabel shadeLabel;
            KryptonLabel block_noLabel;
            KryptonLabel plant_yearLabel;
            KryptonLabel varietyLabel;
            KryptonLabel root_stockLabel;
            KryptonLabel between_rowLabel;
            KryptonLabel in_rowLabel;
            KryptonLabel total_stocksLabel;
            KryptonLabel areaLabel;
            KryptonLabel wateringLabel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageBlocks));
            lblModLabel = new KryptonLabel();
            header = new KryptonHeaderGroup();
            panelFill = new KryptonPanel();
            blockHeader = new KryptonHeaderGroup();
            btnSave = new ButtonSpecHeaderGroup();
            btnCancel = new ButtonSpecHeaderGroup();
            lblModified = new KryptonLabel();
            nmTotalStocks = new KryptonNumericUpDown();
            nm_area = new KryptonNumericUpDown();
            nm_inRow = new KryptonNumericUpDown();
            nm_betweenRow = new KryptonNumericUpDown();
            block_noTextBox = new KryptonTextBox();
            plant_yearTextBox = new KryptonTextBox();
            varietyTextBox = new KryptonTextBox();
            root_stockTextBox = new KryptonTextBox();
            wateringTextBox = new KryptonTextBox();
            shadeTextBox = new KryptonTextBox();
            kryptonSplitContainer1 = new KryptonSplitContainer();
            navigatorLeft = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            buttonLeft = new ComponentFactory.Krypton.Navigator.ButtonSpecNavigator();
            pageListBox = new ComponentFactory.Krypton.Navigator.KryptonPage();
            mnuLeftPanel = new KryptonHeaderGroup();
            pageRichTextBox = new ComponentFactory.Krypton.Navigator.KryptonPage();
            hgMain = new KryptonHeaderGroup();
            btnRefresh = new ButtonSpecHeaderGroup();
            btnAddRecord = new ButtonSpecHeaderGroup();
            btnEditRecord = new ButtonSpecHeaderGroup();
            btnDeleteRecord = new ButtonSpecHeaderGroup();
            dgBlockInfo = new KryptonDataGridView();
            csetMenu = new KryptonCheckSet(components);
            btnAddCategory = new ButtonSpecHeaderGroup();
            shadeLabel = new KryptonLabel();
            block_noLabel = new KryptonLabel();
            plant_yearLabel = new KryptonLabel();
            varietyLabel = new KryptonLabel();
            root_stockLabel = new KryptonLabel();
            between_rowLabel = new KryptonLabel();
            in_rowLabel = new KryptonLabel();
            total_stocksLabel = new KryptonLabel();
            areaLabel = new KryptonLabel();
            wateringLabel = new KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(header)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(header.Panel)).BeginInit();
            header.Panel.SuspendLayout();
            header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelFill)).BeginInit();
            panelFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(blockHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(blockHeader.Panel)).BeginInit();
            blockHeader.Panel.SuspendLayout();
            blockHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonSplitContainer1.Panel1)).BeginInit();
            kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(kryptonSplitContainer1.Panel2)).BeginInit();
            kryptonSplitContainer1.Panel2.SuspendLayout();
            kryptonSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(navigatorLeft)).BeginInit();
            navigatorLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pageListBox)).BeginInit();
            pageListBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(mnuLeftPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mnuLeftPanel.Panel)).BeginInit();
            mnuLeftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pageRichTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(hgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(hgMain.Panel)).BeginInit();
            hgMain.Panel.SuspendLayout();
            hgMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgBlockInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(csetMenu)).BeginInit();
            SuspendLayout();
            // 
            // shadeLabel
            // 
            shadeLabel.Location = new System.Drawing.Point(11, 268);
            shadeLabel.Name = "kryptonLabel1";
            shadeLabel.Size = new System.Drawing.Size(47, 20);
            shadeLabel.TabIndex = 57;
            shadeLabel.Values.Text = "Shade:";
            // 
            // block_noLabel
            // 
            block_noLabel.Location = new System.Drawing.Point(11, 11);
            block_noLabel.Margin = new Padding(10, 10, 3, 3);
            block_noLabel.Name = "block_noLabel";
            block_noLabel.Size = new System.Drawing.Size(91, 20);
            block_noLabel.TabIndex = 42;
            block_noLabel.Values.Text = "Block Number:";
            // 
            // plant_yearLabel
            // 
            plant_yearLabel.Location = new System.Drawing.Point(11, 40);
            plant_yearLabel.Name = "plant_yearLabel";
            plant_yearLabel.Size = new System.Drawing.Size(68, 20);
            plant_yearLabel.TabIndex = 44;
            plant_yearLabel.Values.Text = "Plant Year:";
            // 
            // varietyLabel
            // 
            varietyLabel.Location = new System.Drawing.Point(11, 69);
            varietyLabel.Name = "varietyLabel";
            varietyLabel.Size = new System.Drawing.Size(51, 20);
            varietyLabel.TabIndex = 46;
            varietyLabel.Values.Text = "Variety:";
            // 
            // root_stockLabel
            // 
            root_stockLabel.Location = new System.Drawing.Point(11, 98);
            root_stockLabel.Name = "root_stockLabel";
            root_stockLabel.Size = new System.Drawing.Size(72, 20);
            root_stockLabel.TabIndex = 48;
            root_stockLabel.Values.Text = "Root Stock:";
            // 
            // between_rowLabel
            // 
            between_rowLabel.Location = new System.Drawing.Point(11, 127);
            between_rowLabel.Name = "between_rowLabel";
            between_rowLabel.Size = new System.Drawing.Size(87, 20);
            between_rowLabel.StateCommon.Padding = new Padding(-1, 1, -1, 1);
            between_rowLabel.TabIndex = 50;
            between_rowLabel.Values.Text = "Between Row:";
            // 
            // in_rowLabel
            // 
            in_rowLabel.Location = new System.Drawing.Point(11, 155);
            in_rowLabel.Name = "in_rowLabel";
            in_rowLabel.Size = new System.Drawing.Size(50, 20);
            in_rowLabel.StateCommon.Padding = new Padding(-1, 1, -1, 1);
            in_rowLabel.TabIndex = 51;
            in_rowLabel.Values.Text = "In Row:";
            // 
            // total_stocksLabel
            // 
            total_stocksLabel.Location = new System.Drawing.Point(11, 183);
            total_stocksLabel.Name = "total_stocksLabel";
            total_stocksLabel.Size = new System.Drawing.Size(79, 20);
            total_stocksLabel.TabIndex = 52;
            total_stocksLabel.Values.Text = "Total Stocks:";
            // 
            // areaLabel
            // 
            areaLabel.Location = new System.Drawing.Point(11, 211);
            areaLabel.Name = "areaLabel";
            areaLabel.Size = new System.Drawing.Size(38, 20);
            areaLabel.StateCommon.Padding = new Padding(-1, 1, -1, -1);
            areaLabel.TabIndex = 53;
            areaLabel.Values.Text = "Area:";
            // 
            // wateringLabel
            // 
            wateringLabel.Location = new System.Drawing.Point(11, 239);
            wateringLabel.Name = "wateringLabel";
            wateringLabel.Size = new System.Drawing.Size(63, 20);
            wateringLabel.TabIndex = 54;
            wateringLabel.Values.Text = "Watering:";
            // 
            // lblModLabel
            // 
            lblModLabel.Location = new System.Drawing.Point(11, 296);
            lblModLabel.Name = "lblModLabel";
            lblModLabel.Size = new System.Drawing.Size(87, 20);
            lblModLabel.TabIndex = 63;
            lblModLabel.Values.Text = "Last Modified:";
            // 
            // header
            // 
            header.Dock = DockStyle.Fill;
            header.HeaderVisibleSecondary = false;
            header.Location = new System.Drawing.Point(0, 0);
            header.Name = "header";
            header.Panel.Controls.Add(panelFill);
            header.Size = new System.Drawing.Size(830, 698);
            header.StateNormal.Border.DrawBorders = PaletteDrawBorders.All;
            header.StateNormal.HeaderPrimary.Content.AdjacentGap = 7;
            header.StateNormal.HeaderPrimary.Content.DrawFocus = InheritBool.False;
            header.StateNormal.HeaderPrimary.Content.Padding = new Padding(7, 5, -1, 5);
            header.StateNormal.HeaderPrimary.Content.ShortText.Color1 = System.Drawing.SystemColors.ControlDarkDark;
            header.TabIndex = 6;
            header.ValuesPrimary.Description = "You may only manage Block data for Year 2000.";
            header.ValuesPrimary.Heading = "Block Information";
            header.ValuesPrimary.Image = global::PriroZa.Properties.Resources.block;
            // 
            // panelFill
            // 
            panelFill.Controls.Add(blockHeader);
            panelFill.Controls.Add(kryptonSplitContainer1);
            panelFill.Dock = DockStyle.Fill;
            panelFill.Location = new System.Drawing.Point(0, 0);
            panelFill.Margin = new Padding(7);
            panelFill.Name = "panelFill";
            panelFill.Padding = new Padding(7);
            panelFill.Size = new System.Drawing.Size(828, 653);
            panelFill.TabIndex = 2;
            // 
            // blockHeader
            // 
            blockHeader.AllowButtonSpecToolTips = true;
            blockHeader.Anchor = AnchorStyles.None;
            blockHeader.ButtonSpecs.AddRange(new ButtonSpecHeaderGroup[] { btnSave, btnCancel });
            blockHeader.GroupBackStyle = PaletteBackStyle.ControlAlternate;
            blockHeader.GroupBorderStyle = PaletteBorderStyle.ControlAlternate;
            blockHeader.HeaderVisibleSecondary = false;
            blockHeader.Location = new System.Drawing.Point(3, 108);
            blockHeader.Name = "blockHeader";
            blockHeader.Panel.Controls.Add(lblModLabel);
            blockHeader.Panel.Controls.Add(lblModified);
            blockHeader.Panel.Controls.Add(nmTotalStocks);
            blockHeader.Panel.Controls.Add(nm_area);
            blockHeader.Panel.Controls.Add(nm_inRow);
            blockHeader.Panel.Controls.Add(nm_betweenRow);
            blockHeader.Panel.Controls.Add(shadeLabel);
            blockHeader.Panel.Controls.Add(block_noLabel);
            blockHeader.Panel.Controls.Add(block_noTextBox);
            blockHeader.Panel.Controls.Add(plant_yearLabel);
            blockHeader.Panel.Controls.Add(plant_yearTextBox);
            blockHeader.Panel.Controls.Add(varietyLabel);
            blockHeader.Panel.Controls.Add(varietyTextBox);
            blockHeader.Panel.Controls.Add(root_stockLabel);
            blockHeader.Panel.Controls.Add(root_stockTextBox);
            blockHeader.Panel.Controls.Add(between_rowLabel);
            blockHeader.Panel.Controls.Add(in_rowLabel);
            blockHeader.Panel.Controls.Add(total_stocksLabel);
            blockHeader.Panel.Controls.Add(areaLabel);
            blockHeader.Panel.Controls.Add(wateringLabel);
            blockHeader.Panel.Controls.Add(wateringTextBox);
            blockHeader.Panel.Controls.Add(shadeTextBox);
            blockHeader.Size = new System.Drawing.Size(357, 371);
            blockHeader.TabIndex = 7;
            blockHeader.ValuesPrimary.Image = global::PriroZa.Properties.Resources.block;
            blockHeader.Visible = false;
            // 
            // btnSave
            // 
            btnSave.Image = global::PriroZa.Properties.Resources.syssave;
            btnSave.UniqueName = "B13B0DAC9AE342777FA008A0390FAC3A";
            btnSave.Click += new EventHandler(buttonOK_Click);
            // 
            // btnCancel
            // 
            btnCancel.Image = global::PriroZa.Properties.Resources.syscancel;
            btnCancel.UniqueName = "CA7395AC184548E0109931A2B066E6FB";
            btnCancel.Click += new EventHandler(buttonCancel_Click);
            // 
            // lblModified
            // 
            lblModified.Location = new System.Drawing.Point(114, 296);
            lblModified.Name = "lblModified";
            lblModified.Size = new System.Drawing.Size(74, 20);
            lblModified.TabIndex = 62;
            lblModified.Values.Text = "1979-08-25";
            // 
            // nmTotalStocks
            // 
            nmTotalStocks.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            nmTotalStocks.Location = new System.Drawing.Point(114, 182);
            nmTotalStocks.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            nmTotalStocks.Name = "nmTotalStocks";
            nmTotalStocks.Size = new System.Drawing.Size(115, 22);
            nmTotalStocks.TabIndex = 61;
            // 
            // nm_area
            // 
            nm_area.DecimalPlaces = 6;
            nm_area.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            nm_area.Location = new System.Drawing.Point(114, 210);
            nm_area.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            nm_area.Name = "nm_area";
            nm_area.Size = new System.Drawing.Size(115, 22);
            nm_area.TabIndex = 60;
            // 
            // nm_inRow
            // 
            nm_inRow.DecimalPlaces = 6;
            nm_inRow.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            nm_inRow.Location = new System.Drawing.Point(114, 154);
            nm_inRow.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            nm_inRow.Name = "nm_inRow";
            nm_inRow.Size = new System.Drawing.Size(115, 22);
            nm_inRow.TabIndex = 59;
            // 
            // nm_betweenRow
            // 
            nm_betweenRow.DecimalPlaces = 6;
            nm_betweenRow.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            nm_betweenRow.Location = new System.Drawing.Point(114, 126);
            nm_betweenRow.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            nm_betweenRow.Name = "nm_betweenRow";
            nm_betweenRow.Size = new System.Drawing.Size(115, 22);
            nm_betweenRow.TabIndex = 58;
            // 
            // block_noTextBox
            // 
            block_noTextBox.Location = new System.Drawing.Point(114, 10);
            block_noTextBox.MaxLength = 5;
            block_noTextBox.Name = "block_noTextBox";
            block_noTextBox.Size = new System.Drawing.Size(225, 23);
            block_noTextBox.TabIndex = 43;
            // 
            // plant_yearTextBox
            // 
            plant_yearTextBox.Location = new System.Drawing.Point(114, 39);
            plant_yearTextBox.MaxLength = 4;
            plant_yearTextBox.Name = "plant_yearTextBox";
            plant_yearTextBox.Size = new System.Drawing.Size(225, 23);
            plant_yearTextBox.TabIndex = 45;
            // 
            // varietyTextBox
            // 
            varietyTextBox.Location = new System.Drawing.Point(114, 68);
            varietyTextBox.MaxLength = 30;
            varietyTextBox.Name = "varietyTextBox";
            varietyTextBox.Size = new System.Drawing.Size(225, 23);
            varietyTextBox.TabIndex = 47;
            // 
            // root_stockTextBox
            // 
            root_stockTextBox.Location = new System.Drawing.Point(114, 97);
            root_stockTextBox.MaxLength = 20;
            root_stockTextBox.Name = "root_stockTextBox";
            root_stockTextBox.Size = new System.Drawing.Size(225, 23);
            root_stockTextBox.TabIndex = 49;
            // 
            // wateringTextBox
            // 
            wateringTextBox.Location = new System.Drawing.Point(114, 238);
            wateringTextBox.MaxLength = 20;
            wateringTextBox.Name = "wateringTextBox";
            wateringTextBox.Size = new System.Drawing.Size(225, 23);
            wateringTextBox.TabIndex = 55;
            // 
            // shadeTextBox
            // 
            shadeTextBox.Location = new System.Drawing.Point(114, 267);
            shadeTextBox.MaxLength = 30;
            shadeTextBox.Name = "shadeTextBox";
            shadeTextBox.Size = new System.Drawing.Size(225, 23);
            shadeTextBox.TabIndex = 56;
            // 
            // kryptonSplitContainer1
            // 
            kryptonSplitContainer1.Cursor = Cursors.Default;
            kryptonSplitContainer1.Dock = DockStyle.Fill;
            kryptonSplitContainer1.FixedPanel = FixedPanel.Panel1;
            kryptonSplitContainer1.Location = new System.Drawing.Point(7, 7);
            kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            kryptonSplitContainer1.Panel1.Controls.Add(navigatorLeft);
            kryptonSplitContainer1.Panel2.Controls.Add(hgMain);
            kryptonSplitContainer1.Size = new System.Drawing.Size(814, 639);
            kryptonSplitContainer1.SplitterDistance = 244;
            kryptonSplitContainer1.TabIndex = 0;
            // 
            // navigatorLeft
            // 
            navigatorLeft.AutoSize = true;
            navigatorLeft.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            navigatorLeft.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            navigatorLeft.Button.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Navigator.ButtonSpecNavigator[] { buttonLeft });
            navigatorLeft.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            navigatorLeft.Dock = DockStyle.Fill;
            navigatorLeft.Header.HeaderPositionBar = VisualOrientation.Left;
            navigatorLeft.Header.HeaderVisibleBar = false;
            navigatorLeft.Location = new System.Drawing.Point(0, 0);
            navigatorLeft.Name = "navigatorLeft";
            navigatorLeft.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.HeaderBarCheckButtonGroup;
            navigatorLeft.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] { pageListBox, pageRichTextBox });
            navigatorLeft.PopupPages.AllowPopupPages = ComponentFactory.Krypton.Navigator.PopupPageAllow.OnlyOutsideView;
            navigatorLeft.PopupPages.Element = ComponentFactory.Krypton.Navigator.PopupPageElement.Navigator;
            navigatorLeft.PopupPages.Position = ComponentFactory.Krypton.Navigator.PopupPagePosition.FarMatch;
            navigatorLeft.SelectedIndex = 0;
            navigatorLeft.Size = new System.Drawing.Size(244, 639);
            navigatorLeft.TabIndex = 1;
            navigatorLeft.Text = "kryptonNavigator1";
            // 
            // buttonLeft
            // 
            buttonLeft.Edge = PaletteRelativeEdgeAlign.Near;
            buttonLeft.UniqueName = "BF82C2ACF6354EAABF82C2ACF6354EAA";
            buttonLeft.Visible = false;
            // 
            // pageListBox
            // 
            pageListBox.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            pageListBox.Controls.Add(mnuLeftPanel);
            pageListBox.Flags = 65534;
            pageListBox.LastVisibleSet = true;
            pageListBox.MinimumSize = new System.Drawing.Size(130, 50);
            pageListBox.Name = "pageListBox";
            pageListBox.Size = new System.Drawing.Size(242, 637);
            pageListBox.Text = "Menu";
            pageListBox.TextTitle = "Menu";
            pageListBox.ToolTipTitle = "Page ToolTip";
            pageListBox.UniqueName = "DC2FDC906EBE4062DC2FDC906EBE4062";
            // 
            // mnuLeftPanel
            // 
            mnuLeftPanel.Dock = DockStyle.Fill;
            mnuLeftPanel.HeaderVisibleSecondary = false;
            mnuLeftPanel.Location = new System.Drawing.Point(0, 0);
            mnuLeftPanel.Name = "mnuLeftPanel";
            mnuLeftPanel.Size = new System.Drawing.Size(242, 637);
            mnuLeftPanel.StateCommon.Border.Draw = InheritBool.False;
            mnuLeftPanel.StateCommon.Border.DrawBorders = PaletteDrawBorders.None;
            mnuLeftPanel.StateCommon.HeaderPrimary.Border.Draw = InheritBool.True;
            mnuLeftPanel.StateCommon.HeaderPrimary.Border.DrawBorders = PaletteDrawBorders.Bottom;
            mnuLeftPanel.StateCommon.HeaderPrimary.Content.Padding = new Padding(7, 4, -1, 2);
            mnuLeftPanel.TabIndex = 4;
            mnuLeftPanel.ValuesPrimary.Heading = "By Year";
            mnuLeftPanel.ValuesPrimary.Image = global::PriroZa.Properties.Resources.year;
            // 
            // pageRichTextBox
            // 
            pageRichTextBox.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            pageRichTextBox.Flags = 65534;
            pageRichTextBox.LastVisibleSet = true;
            pageRichTextBox.MinimumSize = new System.Drawing.Size(130, 50);
            pageRichTextBox.Name = "pageRichTextBox";
            pageRichTextBox.Padding = new Padding(5);
            pageRichTextBox.Size = new System.Drawing.Size(211, 637);
            pageRichTextBox.Text = "Help";
            pageRichTextBox.TextTitle = "Help";
            pageRichTextBox.ToolTipTitle = "Page ToolTip";
            pageRichTextBox.UniqueName = "8C64EF9E7C89449E8C64EF9E7C89449E";
            // 
            // hgMain
            // 
            hgMain.ButtonSpecs.AddRange(new ButtonSpecHeaderGroup[] { btnRefresh, btnAddRecord, btnEditRecord, btnDeleteRecord });
            hgMain.Dock = DockStyle.Fill;
            hgMain.HeaderVisibleSecondary = false;
            hgMain.Location = new System.Drawing.Point(0, 0);
            hgMain.Name = "hgMain";
            hgMain.Panel.Controls.Add(dgBlockInfo);
            hgMain.Size = new System.Drawing.Size(565, 639);
            hgMain.StateCommon.HeaderPrimary.Content.Padding = new Padding(7, 4, -1, 2);
            hgMain.TabIndex = 0;
            hgMain.ValuesPrimary.Heading = "Block Information for 2013";
            hgMain.ValuesPrimary.Image = global::PriroZa.Properties.Resources.block;
            // 
            // btnRefresh
            // 
            btnRefresh.Image = global::PriroZa.Properties.Resources.sysrefresh;
            btnRefresh.UniqueName = "128488778AA94575E5A60AFEA31B8F01";
            btnRefresh.Visible = false;
            // 
            // btnAddRecord
            // 
            btnAddRecord.Enabled = ButtonEnabled.True;
            btnAddRecord.Image = global::PriroZa.Properties.Resources.sysadd;
            btnAddRecord.ToolTipBody = "Click here to add a new Block.";
            btnAddRecord.ToolTipImage = global::PriroZa.Properties.Resources.sysadd;
            btnAddRecord.ToolTipStyle = LabelStyle.SuperTip;
            btnAddRecord.ToolTipTitle = "Add Block";
            btnAddRecord.UniqueName = "3C9243D514124E1E0EBEF639D4DAD01A";
            btnAddRecord.Click += new EventHandler(btnAddRecord_Click);
            // 
            // btnEditRecord
            // 
            btnEditRecord.Enabled = ButtonEnabled.True;
            btnEditRecord.Image = global::PriroZa.Properties.Resources.sysedit;
            btnEditRecord.ToolTipBody = "Click here to edit the selected Block.";
            btnEditRecord.ToolTipImage = global::PriroZa.Properties.Resources.sysedit;
            btnEditRecord.ToolTipStyle = LabelStyle.SuperTip;
            btnEditRecord.ToolTipTitle = "Edit Block";
            btnEditRecord.UniqueName = "05C9B2C05DD94CA24692126D95BCC70E";
            btnEditRecord.Click += new EventHandler(btnEditRecord_Click);
            // 
            // btnDeleteRecord
            // 
            btnDeleteRecord.Enabled = ButtonEnabled.True;
            btnDeleteRecord.Image = global::PriroZa.Properties.Resources.sysdelete;
            btnDeleteRecord.ToolTipBody = "Click here to delete the selected Block.";
            btnDeleteRecord.ToolTipImage = global::PriroZa.Properties.Resources.sysdelete;
            btnDeleteRecord.ToolTipStyle = LabelStyle.SuperTip;
            btnDeleteRecord.ToolTipTitle = "Delete Block";
            btnDeleteRecord.UniqueName = "80ADBD7E8A244509EAB8A6A61588FA17";
            btnDeleteRecord.Click += new EventHandler(btnDeleteRecord_Click);
            // 
            // dgBlockInfo
            // 
            dgBlockInfo.AllowUserToAddRows = false;
            dgBlockInfo.AllowUserToDeleteRows = false;
            dgBlockInfo.AllowUserToResizeRows = false;
            dgBlockInfo.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgBlockInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgBlockInfo.Dock = DockStyle.Fill;
            dgBlockInfo.GridStyles.Style = DataGridViewStyle.Mixed;
            dgBlockInfo.GridStyles.StyleBackground = PaletteBackStyle.PanelClient;
            dgBlockInfo.HideOuterBorders = true;
            dgBlockInfo.Location = new System.Drawing.Point(0, 0);
            dgBlockInfo.MultiSelect = false;
            dgBlockInfo.Name = "dgBlockInfo";
            dgBlockInfo.ReadOnly = true;
            dgBlockInfo.RowHeadersVisible = false;
            dgBlockInfo.RowHeadersWidth = 44;
            dgBlockInfo.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgBlockInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgBlockInfo.Size = new System.Drawing.Size(563, 596);
            dgBlockInfo.TabIndex = 6;
            dgBlockInfo.CellDoubleClick += new DataGridViewCellEventHandler(dgBlockInfo_CellDoubleClick);
            // 
            // btnAddCategory
            // 
            btnAddCategory.Image = ((System.Drawing.Image)(resources.GetObject("btnAddCategory.Image")));
            btnAddCategory.UniqueName = "7DD8BB99304241DD64AB00CD22963F29";
            // 
            // ManageBlocks
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(830, 698);
            Controls.Add(header);
            FormBorderStyle = FormBorderStyle.None;
            Name = "ManageBlocks";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "ManageBlocks";
            WindowState = FormWindowState.Maximized;
            VisibleChanged += new EventHandler(ManageBlocks_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(header.Panel)).EndInit();
            header.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(header)).EndInit();
            header.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelFill)).EndInit();
            panelFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(blockHeader.Panel)).EndInit();
            blockHeader.Panel.ResumeLayout(false);
            blockHeader.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(blockHeader)).EndInit();
            blockHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(kryptonSplitContainer1.Panel1)).EndInit();
            kryptonSplitContainer1.Panel1.ResumeLayout(false);
            kryptonSplitContainer1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(kryptonSplitContainer1.Panel2)).EndInit();
            kryptonSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(kryptonSplitContainer1)).EndInit();
            kryptonSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(navigatorLeft)).EndInit();
            navigatorLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pageListBox)).EndInit();
            pageListBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(mnuLeftPanel.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(mnuLeftPanel)).EndInit();
            mnuLeftPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pageRichTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(hgMain.Panel)).EndInit();
            hgMain.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(hgMain)).EndInit();
            hgMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(dgBlockInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(csetMenu)).EndInit();
            ResumeLayout(false);
        }

        #endregion

    }
}
