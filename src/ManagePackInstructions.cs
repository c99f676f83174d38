/*
 * Maintains the pack instruction library and the groups of instructions built from it, in a
 * borderless form. The upper grid lists every library record. The lower navigator shows one tab
 * per group, and a single group grid is moved onto whichever tab is selected. Each action either
 * writes through the DAL or opens a modal dialog, then reloads the affected grids, keeping the
 * user's sort and restoring selections by pack_library_id. The steps share the current group id, a
 * first-load flag, the saved sort and a flag that mutes tab events while tabs are rebuilt.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.Reflection;
using System.Diagnostics;
using log4net;
using ComponentFactory.Krypton.Navigator;

namespace PriroZa
{
    internal class ManagePackInstructions : System.Windows.Forms.Form
    {
        /// <summary>
        /// Tooltip texts that the two RowPrePaint handlers put on the cells they colour red. Each
        /// one describes the condition its hidden flag column signals.
        /// </summary>
        private const string STR_MaterialImageHasBeenUpdatedSinceYouLastSavedThis = "Material Image has been updated since you last saved this Pack Instruction! You should Upload the updated Images.";
        private const string STR_ThereAreGradersThatRequireThisPackInstructionToB = "There are Graders that require this Pack Instruction to be Uploaded!";
        private const string STR_ThereAreGradersThatRequireThisPackInstructionSet = "There are Graders that require this Pack Instruction to be Set!";
        private const string STR_ThisPackInstructionDoesNotHaveACorrectChecksumPl = "This Pack Instruction does not have a correct checksum. Please Edit the Pack Instruction, and Save it successfully to remove this warning.";
        private const string STR_StaffWillNotBePaidForThisPackInstructionPleaseEd = "Staff will not be paid for this Pack Instruction! Please edit the Pack Instruction and enter the Bonus Cents.";
        /// <summary>
        /// True until the first VisibleChanged load finishes. LoadPackInstructions hides columns,
        /// sets their visibility and sets the default sort only while it is true, so later reloads
        /// keep the existing layout. LoadPackagingForGroup also does its column setup while it is
        /// true, and again whenever exactly one group tab exists.
        /// </summary>
        private bool firstLoad = true;
        /// <summary>
        /// Group id of the selected tab, copied from the page Tag in LoadPackagingForGroup.
        /// LoadGroups looks for a tab with this id to reselect after rebuilding, so setting it
        /// before LoadGroups, as create and delete do, decides which tab ends up selected.
        /// </summary>
        private int currentGroup = 0;
        /// <summary>
        /// Set by LoadGroups while it removes and re-adds tabs. This stops the Selected events
        /// raised by those changes from reloading the group grid for each intermediate page.
        /// </summary>
        private bool ignoreSelect = false;
        /// <summary>
        /// Sort column and direction for the library grid, reapplied at the end of every
        /// LoadPackInstructions. Callers copy the grid's current sort into these fields before
        /// reloading, so a rebind keeps the user's order. The first load sets them to Name
        /// ascending.
        /// </summary>
        private string sortColumn;
        private bool sortAscending;
        /// <summary>
        /// Set in the constructor to the application's first open form cast to Main. The cast
        /// throws if that form is of another type.
        /// </summary>
        private Main parent;
        private KryptonHeaderGroup kryptonHeaderGroup1;
        private KryptonPanel panelFill;
        private KryptonSplitContainer kryptonSplitContainer1;
        private KryptonHeaderGroup hgMain;
        /// <summary>
        /// Tab 0 is the placeholder page from the designer. Each tab from index 1 on stands for one
        /// group and carries its group_id in Tag. The handlers treat SelectedIndex 0 as meaning no
        /// group exists.
        /// </summary>
        private KryptonNavigator navGroups;
        private KryptonHeader headGroups;
        private ButtonSpecAny btnAddInstructionToGroup;
        private ButtonSpecAny btnRemoveInstructionFromGroup;
        private ButtonSpecAny btnCreateGroup;
        private ButtonSpecAny btnDeleteGroup;
        private ButtonSpecAny btnSelectBlock;
        private ButtonSpecAny btnEditGroup;
        private KryptonDataGridView dgInstructions;
        private KryptonHeader headPack;
        private ButtonSpecAny btnCloneRecord;
        private ButtonSpecAny btnAddRecord;
        private ButtonSpecAny btnEditRecord;
        private ButtonSpecAny btnDeleteRecord;
        private KryptonPage pageAllLines;
        /// <summary>
        /// The one grid shared by all group tabs. navGroups_Selected reparents it into the chosen
        /// page instead of each tab having its own grid.
        /// </summary>
        private KryptonDataGridView dgInstructionsGroup;
        /// <summary>
        /// Preview panel anchored over the top-right of the library grid. It starts hidden and is
        /// shown only while the mouse is over an image cell in either grid.
        /// </summary>
        private KryptonHeaderGroup imageHeader;
        private PictureBox pictureBox1;
        private ButtonSpecAny btnSet;
        private ButtonSpecAny btnUpload;
        private ButtonSpecAny btnImage;
        private ButtonSpecAny btnLimit;
        /// <summary>
        /// Bound by LoadBlock to the latest blocks. The block_info_id of its selected row is stored
        /// with each instruction added to a group.
        /// </summary>
        private KryptonComboBox cmbBlocks;
        private System.ComponentModel.IContainer components = null;

        public ManagePackInstructions()
        {
            _log.Debug(".ManagePackInstructions()");

            InitializeComponent();

            parent = (Main)Application.OpenForms[0];
        }

        /// <summary>
        /// LoadBlock
        /// </summary>
        private void LoadBlock()
        {
            _log.Debug(".LoadBlock()");

            // DisplayMember shows block_no, while SelectedItem stays the whole DataRowView.
            // AddInstructionToGroup reads block_info_id from that row view.
            cmbBlocks.DisplayMember = "block_no";
            cmbBlocks.DataSource = DAL.Blocks.GetLatestBlocks();
        }

        /// <summary>
        /// ManagePackInstructions_VisibleChanged
        /// </summary>
        private void ManagePackInstructions_VisibleChanged(object sender, EventArgs e)
        {
            _log.Debug(".ManagePackInstructions_VisibleChanged(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e == null ? null : e.ToString()) + ")");

            // Runs each time the form is shown, so every visit reloads from the database; hiding
            // the form does nothing. Order matters here. LoadGroups selects a tab, and through
            // navGroups_Selected that loads the group grid while firstLoad is still true, so its
            // columns get configured on the first show. firstLoad is cleared only after both grids
            // are set up.
            if (this.Visible)
            {
                LoadBlock();

                LoadPackInstructions();

                LoadGroups();

                firstLoad = false;
            }
        }

        /// <summary>
        /// LoadPackagingForGroup
        /// </summary>
        private void LoadPackagingForGroup()
        {
            _log.Debug(".LoadPackagingForGroup()");

            // With no selected page there is no Tag to read, so nothing is loaded.
            if (navGroups.SelectedPage == null)
            {
                return;
            }

            // Tag holds the group_id that LoadGroups stored on the page. It is read back through
            // its text.
            currentGroup = int.Parse(navGroups.SelectedPage.Tag.ToString());

            int curr = DAL.Group.CountCurrentGraders(currentGroup);
            int assign = DAL.Group.CountGraders(currentGroup);

            // Both counts are zero-padded to three digits. For example, curr 3 and assign 12 give
            // "Graders: 003 Set - 012 Assigned". Padding never truncates, so a count of 1234
            // prints in full.
            headGroups.Values.Description = "Graders: " + curr.ToString().PadLeft(3, '0') + " Set - " + assign.ToString().PadLeft(3, '0') + " Assigned";

            // Data columns are renamed to display names because the grid takes its header text and
            // column names from them. Every later lookup by name uses the new names, including the
            // painting handlers and btnLimit. Columns left unrenamed (ids, raw images, outdated
            // flags, checksums, order_id) are not shown by the visibility pass below.
            DataTable dt = DAL.Group.GetPackInstructions(currentGroup).Tables[0];
            dt.Columns["product_name"].ColumnName = "Name";
            dt.Columns["inventory"].ColumnName = "Description";
            dt.Columns["lim_low"].ColumnName = "Limit (L)";
            dt.Columns["lim_high"].ColumnName = "Limit (H)";
            dt.Columns["unit_weight"].ColumnName = "Unit Weight";
            dt.Columns["berry_weight"].ColumnName = "Berry Weight";
            dt.Columns["tare"].ColumnName = "Tare";
            dt.Columns["lockout_range"].ColumnName = "Lockout";
            dt.Columns["lockout_delay"].ColumnName = "Delay";
            dt.Columns["thumb1"].ColumnName = "Image 1";
            dt.Columns["thumb2"].ColumnName = "Image 2";
            dt.Columns["thumb3"].ColumnName = "Image 3";
            dt.Columns["bonus_cents_per_instruction"].ColumnName = "Bonus Cents";
            dt.Columns["block_no"].ColumnName = "Block";
            dt.Columns["needsUpload"].ColumnName = "Upload Required";
            dt.Columns["needsSet"].ColumnName = "Set Required";
            dt.Columns["modified_datetime"].ColumnName = "Last Modified At";

            // DataMember is cleared so the grid binds to the view itself. The DisplayIndex values
            // then put the display columns in a fixed left-to-right order, with Block last.
            dgInstructionsGroup.DataMember = String.Empty;
            dgInstructionsGroup.DataSource = dt.DefaultView;

            dgInstructionsGroup.Columns["Name"].DisplayIndex = 1;
            dgInstructionsGroup.Columns["Description"].DisplayIndex = 2;
            dgInstructionsGroup.Columns["Limit (L)"].DisplayIndex = 3;
            dgInstructionsGroup.Columns["Limit (H)"].DisplayIndex = 4;
            dgInstructionsGroup.Columns["Unit Weight"].DisplayIndex = 5;
            dgInstructionsGroup.Columns["Berry Weight"].DisplayIndex = 6;
            dgInstructionsGroup.Columns["Tare"].DisplayIndex = 7;
            dgInstructionsGroup.Columns["Lockout"].DisplayIndex = 8;
            dgInstructionsGroup.Columns["Delay"].DisplayIndex = 9;
            dgInstructionsGroup.Columns["Image 1"].DisplayIndex = 10;
            dgInstructionsGroup.Columns["Image 2"].DisplayIndex = 11;
            dgInstructionsGroup.Columns["Image 3"].DisplayIndex = 12;
            dgInstructionsGroup.Columns["Bonus Cents"].DisplayIndex = 13;
            dgInstructionsGroup.Columns["Last Modified At"].DisplayIndex = 14;
            dgInstructionsGroup.Columns["Upload Required"].DisplayIndex = 15;
            dgInstructionsGroup.Columns["Set Required"].DisplayIndex = 16;
            dgInstructionsGroup.Columns["Block"].DisplayIndex = 17;

            // The column setup runs on the first show. It also runs whenever Pages.Count is 2,
            // that is the placeholder plus exactly one group tab. Otherwise the grid keeps the
            // visibility and sort modes already applied.
            if (firstLoad || navGroups.Pages.Count == 2)
            {
                // Everything is hidden first so that only the listed display columns appear. Bonus
                // Cents is shown only when Settings.BonusPerPackInstruction is on.
                foreach (DataGridViewColumn col in dgInstructionsGroup.Columns)
                {
                    col.Visible = false;
                }
                dgInstructionsGroup.Columns["Name"].Visible = true;
                dgInstructionsGroup.Columns["Description"].Visible = true;
                dgInstructionsGroup.Columns["Limit (L)"].Visible = true;
                dgInstructionsGroup.Columns["Limit (H)"].Visible = true;
                dgInstructionsGroup.Columns["Unit Weight"].Visible = true;
                dgInstructionsGroup.Columns["Berry Weight"].Visible = true;
                dgInstructionsGroup.Columns["Tare"].Visible = true;
                dgInstructionsGroup.Columns["Lockout"].Visible = true;
                dgInstructionsGroup.Columns["Delay"].Visible = true;
                dgInstructionsGroup.Columns["Image 1"].Visible = true;
                dgInstructionsGroup.Columns["Image 2"].Visible = true;
                dgInstructionsGroup.Columns["Image 3"].Visible = true;
                if (Settings.BonusPerPackInstruction)
                {
                    dgInstructionsGroup.Columns["Bonus Cents"].Visible = true;
                }
                dgInstructionsGroup.Columns["Upload Required"].Visible = true;
                dgInstructionsGroup.Columns["Set Required"].Visible = true;
                dgInstructionsGroup.Columns["Last Modified At"].Visible = true;
                dgInstructionsGroup.Columns["Block"].Visible = true;

                // Programmatic sort mode means a header click does not sort on its own. The three
                // thumbnail columns cannot be sorted at all.
                foreach (DataGridViewColumn col in dgInstructionsGroup.Columns)
                {
                    col.SortMode = DataGridViewColumnSortMode.Programmatic;
                }
                dgInstructionsGroup.Columns["Image 1"].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgInstructionsGroup.Columns["Image 2"].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgInstructionsGroup.Columns["Image 3"].SortMode = DataGridViewColumnSortMode.NotSortable;

                COM.UI.SelectGridRowIndexByIDColumn(dgInstructionsGroup, 0, "pack_library_id");
            }
        }

        /// <summary>
        /// LoadPackInstructions
        /// </summary>
        private void LoadPackInstructions()
        {
            _log.Debug(".LoadPackInstructions()");

            // Rows arrive ordered by modified_datetime descending. The grid is re-sorted at the
            // end of this method by sortColumn, so the user sees that order instead.
            DataTable dt = DAL.PackLibrary.GetAll("modified_datetime DESC");

            // Same renaming as in LoadPackagingForGroup, minus the group-only Block and Set
            // Required columns. The shared names must match in both methods because Edit and the
            // painting handlers read the same columns from either grid.
            dt.Columns["product_name"].ColumnName = "Name";
            dt.Columns["inventory"].ColumnName = "Description";
            dt.Columns["lim_low"].ColumnName = "Limit (L)";
            dt.Columns["lim_high"].ColumnName = "Limit (H)";
            dt.Columns["unit_weight"].ColumnName = "Unit Weight";
            dt.Columns["berry_weight"].ColumnName = "Berry Weight";
            dt.Columns["tare"].ColumnName = "Tare";
            dt.Columns["lockout_range"].ColumnName = "Lockout";
            dt.Columns["lockout_delay"].ColumnName = "Delay";
            dt.Columns["thumb1"].ColumnName = "Image 1";
            dt.Columns["thumb2"].ColumnName = "Image 2";
            dt.Columns["thumb3"].ColumnName = "Image 3";
            dt.Columns["modified_datetime"].ColumnName = "Last Modified At";
            dt.Columns["needsUpload"].ColumnName = "Upload Required";
            dt.Columns["bonus_cents_per_instruction"].ColumnName = "Bonus Cents";

            // Bound to the DataTable directly, whereas the group grid binds to its DefaultView.
            dgInstructions.DataMember = String.Empty;
            dgInstructions.DataSource = dt;
            dgInstructions.Columns["Name"].DisplayIndex = 1;
            dgInstructions.Columns["Description"].DisplayIndex = 2;
            dgInstructions.Columns["Limit (L)"].DisplayIndex = 3;
            dgInstructions.Columns["Limit (H)"].DisplayIndex = 4;
            dgInstructions.Columns["Unit Weight"].DisplayIndex = 5;
            dgInstructions.Columns["Berry Weight"].DisplayIndex = 6;
            dgInstructions.Columns["Tare"].DisplayIndex = 7;
            dgInstructions.Columns["Lockout"].DisplayIndex = 8;
            dgInstructions.Columns["Delay"].DisplayIndex = 9;
            dgInstructions.Columns["Image 1"].DisplayIndex = 10;
            dgInstructions.Columns["Image 2"].DisplayIndex = 11;
            dgInstructions.Columns["Image 3"].DisplayIndex = 12;
            dgInstructions.Columns["Bonus Cents"].DisplayIndex = 13;
            dgInstructions.Columns["Last Modified At"].DisplayIndex = 14;
            dgInstructions.Columns["Upload Required"].DisplayIndex = 15;

            // Runs only on the first load. Every column is hidden and gets a header tooltip built
            // from its header text, then the display columns are made visible and the sort is set
            // to Name ascending. On later loads the sort comes from what the caller saved.
            if (firstLoad)
            {
                foreach (DataGridViewColumn col in dgInstructions.Columns)
                {
                    col.Visible = false;
                    col.HeaderCell.ToolTipText = "Click here to order ascending/descending by " + col.HeaderCell.Value?.ToString();
                }

                dgInstructions.Columns["Name"].Visible = true;
                dgInstructions.Columns["Description"].Visible = true;
                dgInstructions.Columns["Limit (L)"].Visible = true;
                dgInstructions.Columns["Limit (H)"].Visible = true;
                dgInstructions.Columns["Unit Weight"].Visible = true;
                dgInstructions.Columns["Berry Weight"].Visible = true;
                dgInstructions.Columns["Tare"].Visible = true;
                dgInstructions.Columns["Lockout"].Visible = true;
                dgInstructions.Columns["Delay"].Visible = true;
                dgInstructions.Columns["Image 1"].Visible = true;
                dgInstructions.Columns["Image 2"].Visible = true;
                dgInstructions.Columns["Image 3"].Visible = true;
                if (Settings.BonusPerPackInstruction)
                {
                    dgInstructions.Columns["Bonus Cents"].Visible = true;
                }
                dgInstructions.Columns["Upload Required"].Visible = true;
                dgInstructions.Columns["Last Modified At"].Visible = true;

                sortColumn = "Name";
                sortAscending = true;

                COM.UI.SelectGridRowIndexByIDColumn(dgInstructions, 0, "pack_library_id");
            }

            // The sort glyph is set by hand and Sort is called with the column object. sortColumn
            // always names a column of the rebuilt grid, because it is either the Name default or
            // the grid's own SortedColumn.Name captured before the reload.
            dgInstructions.Columns[sortColumn].HeaderCell.SortGlyphDirection = sortAscending ? SortOrder.Ascending : SortOrder.Descending;
            dgInstructions.Sort(dgInstructions.Columns[sortColumn], sortAscending ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending);
        }

        /// <summary>
        /// AddInstructionToGroup
        /// </summary>
        private void AddInstructionToGroup(int rowIndex)
        {
            _log.Debug(".AddInstructionToGroup()");

            // A negative index means there is no row to take the instruction from, so nothing is
            // added.
            if (rowIndex < 0)
            {
                return;
            }

            // linkID is the library record id of the chosen row in the upper grid.
            int linkID = int.Parse(dgInstructions.Rows[rowIndex].Cells["pack_library_id"].Value.ToString());

            // Index 0 is the hidden placeholder tab. LoadGroups leaves it selected only when no
            // group exists, so adding is refused there.
            if (navGroups.SelectedIndex == 0)
            {
                COM.UI.ShowMessageBox("Add a Pack Instruction Group to add a Pack Instruction!", "Add to Pack Instruction Group", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The limit is counted from the rows now in the group grid. A group therefore
                // holds at most five instructions, and adding a sixth is refused.
                if (dgInstructionsGroup.Rows.Count >= 5)
                {
                    COM.UI.ShowMessageBox("You cannot Add more than 5 Pack Instructions to a Group!", "Add Pack Instruction to Group", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Both the active-grader check and the duplicate check below apply only when
                // linkID is not 0.
                if (DAL.Group.HasActiveGraders(currentGroup) && (linkID != 0))
                {
                    COM.UI.ShowMessageBox("You cannot modify a Pack Instruction Group that is currently active on one or more Graders!", "Add Pack Instruction to Group", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (DAL.Group.HasPackInstruction(currentGroup, linkID) && (linkID != 0))
                {
                    COM.UI.ShowMessageBox("You have already added this Pack Instruction to the Pack Instruction Group!", "Add Pack Instruction to Group", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The block id comes from the row selected in the Default Block combo, not from
                // the instruction itself.
                int blockID = int.Parse(((DataRowView)cmbBlocks.SelectedItem)["block_info_id"].ToString());

                // GroupReOrder is called on the group after every add or remove. The group grid is
                // then reloaded, which also refreshes the grader counts in the header.
                DAL.Group.AddGroupInstruction(currentGroup, linkID, blockID);
                DAL.Group.GroupReOrder(currentGroup);
                LoadPackagingForGroup();
            }
        }

        /// <summary>
        /// btnAddInstructionToGroup_Click
        /// </summary>
        private void btnAddInstructionToGroup_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnAddInstructionToGroup_Click(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e == null ? null : e.ToString()) + ")");

            if (dgInstructions.SelectedRows.Count == 0)
            {
                return;
            }

            // MultiSelect is off, so SelectedRows holds at most one row.
            AddInstructionToGroup(dgInstructions.SelectedRows[0].Index);
        }

        /// <summary>
        /// RemoveInstructionFromGroup
        /// </summary>
        private void RemoveInstructionFromGroup(int rowIndex)
        {
            // rowIndex refers to the group grid and comes from its selection or from a
            // right-click.
            if (rowIndex < 0)
            {
                return;
            }

            // Removal is refused for any group with active graders. Unlike the add path, there is
            // no exception for id 0.
            if (DAL.Group.HasActiveGraders(currentGroup))
            {
                COM.UI.ShowMessageBox("You cannot modify a Pack Instruction Group that is currently active on one or more Graders!", "Remove Pack Instruction from Group", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // group_instructions_id identifies the membership row. Deleting it takes the
            // instruction out of this group and leaves the library record in place.
            int groupInstructionsID = int.Parse(dgInstructionsGroup.Rows[rowIndex].Cells["group_instructions_id"].Value.ToString());

            DAL.Group.DeleteGroupInstruction(groupInstructionsID);
            DAL.Group.GroupReOrder(currentGroup);
            LoadPackagingForGroup();
        }

        /// <summary>
        /// btnRemoveInstructionFromGroup_Click
        /// </summary>
        private void btnRemoveInstructionFromGroup_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnRemoveInstructionFromGroup_Click(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e == null ? null : e.ToString()) + ")");

            if (dgInstructionsGroup.SelectedRows.Count == 0)
            {
                return;
            }

            RemoveInstructionFromGroup(dgInstructionsGroup.SelectedRows[0].Index);
        }

        /// <summary>
        /// btnAddRecord_Click
        /// </summary>
        private void btnAddRecord_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnAddRecord_Click(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e == null ? null : e.ToString()) + ")");

            // The editor is opened with id 0 here and reports the inserted record through addedID.
            // Only a save refreshes the grader instruction library, reloads the grid and selects
            // the new row. Closing without saving changes nothing.
            using (ManagePackInstructionsEdit dlg = new ManagePackInstructionsEdit(0))
            {
                dlg.ShowDialog();
                if (dlg.saved)
                {
                    // The sort is read before LoadPackInstructions rebinds the grid, which would
                    // otherwise lose the user's chosen column and direction.
                    sortColumn = dgInstructions.SortedColumn.Name;
                    sortAscending = dgInstructions.SortOrder == SortOrder.Ascending;

                    DAL.Graders.UpdateGraderInstructionLibrary();
                    LoadPackInstructions();
                    COM.UI.SelectGridRowIndexByIDColumn(dgInstructions, dlg.addedID, "pack_library_id");
                }
            }
        }

        /// <summary>
        /// Edit
        /// </summary>
        private void Edit(bool top)
        {
            // top is true when the edit starts from the library grid and false when it starts from
            // the group grid. linkID is the record to edit. otherPackID is the selection in the other
            // grid, kept only so both selections can be restored after the reload.
            int linkID;
            int otherPackID;

            if (top)
            {
                linkID = int.Parse(dgInstructions.SelectedRows[0].Cells["pack_library_id"].Value.ToString());
                // If the group grid has no selected row, indexing SelectedRows[0] throws and
                // otherPackID falls back to 0.
                try
                {
                    otherPackID = int.Parse(dgInstructionsGroup.SelectedRows[0].Cells["pack_library_id"].Value.ToString());
                }
                catch
                {
                    otherPackID = 0;
                }
            }
            else
            {
                linkID = int.Parse(dgInstructionsGroup.SelectedRows[0].Cells["pack_library_id"].Value.ToString());
                try
                {
                    // Same fallback the other way round: an empty selection in the library grid
                    // leaves otherPackID at 0.
                    otherPackID = int.Parse(dgInstructions.SelectedRows[0].Cells["pack_library_id"].Value.ToString());
                }
                catch
                {
                    otherPackID = 0;
                }
            }

            // The editor opens on the chosen record. Only a save triggers the grader library
            // refresh, the reload of both grids and the restoring of both selections.
            using (ManagePackInstructionsEdit dlg = new ManagePackInstructionsEdit(linkID))
            {
                dlg.ShowDialog();
                if (dlg.saved)
                {
                    DAL.Graders.UpdateGraderInstructionLibrary();

                    sortColumn = dgInstructions.SortedColumn.Name;
                    sortAscending = dgInstructions.SortOrder == SortOrder.Ascending;

                    LoadPackInstructions();
                    // Both grids are reloaded because the edited record may also appear in the
                    // group grid. LoadGroups reloads that grid by reselecting the current group's
                    // tab.
                    LoadGroups();

                    // Each grid gets its own selection back: the edited record in the grid the
                    // edit came from, and otherPackID in the other one.
                    if (top)
                    {
                        COM.UI.SelectGridRowIndexByIDColumn(dgInstructions, linkID, "pack_library_id");
                        COM.UI.SelectGridRowIndexByIDColumn(dgInstructionsGroup, otherPackID, "pack_library_id");
                    }
                    else
                    {
                        COM.UI.SelectGridRowIndexByIDColumn(dgInstructions, otherPackID, "pack_library_id");
                        COM.UI.SelectGridRowIndexByIDColumn(dgInstructionsGroup, linkID, "pack_library_id");
                    }
                }
            }
        }

        /// <summary>
        /// btnEditRecord_Click
        /// </summary>
        private void btnEditRecord_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnEditRecord_Click(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e == null ? null : e.ToString()) + ")");

            // Edit indexes SelectedRows[0], so it is called only when a library row is selected.
            if (dgInstructions.SelectedRows.Count == 0)
            {
                return;
            }

            Edit(true);
        }

        /// <summary>
        /// btnDeleteRecord_Click
        /// </summary>
        private void btnDeleteRecord_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnDeleteRecord_Click(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e == null ? null : e.ToString()) + ")");

            // With nothing selected the user is warned instead of silently ignored, unlike Edit
            // and Clone.
            if (dgInstructions.SelectedRows.Count == 0)
            {
                COM.UI.ShowMessageBox("Please select a Pack Instruction to Delete!", "Delete Pack Instruction", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DataGridViewRow row = dgInstructions.SelectedRows[0];
            int linkID = int.Parse(row.Cells["pack_library_id"].Value.ToString());

            // Delete is refused while the record belongs to any group. cnt is the number of groups
            // holding it, so 2 produces "assigned to 2 Pack Instruction Group(s)".
            int cnt = DAL.PackLibrary.InGroupCount(linkID);
            if (cnt > 0)
            {
                COM.UI.ShowMessageBox("This pack instruction is currently assigned to " + cnt.ToString() + " Pack Instruction Group(s). First remove the Pack Instruction from the Pack Instruction Group(s) and try again.", "Delete Pack Instruction", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DialogResult result = COM.UI.ShowMessageBox("Are you sure you want to Delete the Pack Instruction '" + row.Cells["Name"].Value?.ToString() + "'?", "Delete Pack Instruction", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Only an explicit No cancels the delete.
            if (result == DialogResult.No)
            {
                return;
            }

            DAL.PackLibrary.Delete(linkID);

            // The current sort is captured before the reload so the user's order survives.
            sortColumn = dgInstructions.SortedColumn.Name;
            sortAscending = dgInstructions.SortOrder == SortOrder.Ascending;

            LoadPackInstructions();
        }

        /// <summary>
        /// navGroups_Selected
        /// </summary>
        private void navGroups_Selected(object sender, KryptonPageEventArgs e)
        {
            _log.Debug(".navGroups_Selected(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e == null ? null : e.ToString()) + ")");

            // True while LoadGroups is rebuilding the tabs, so those selection changes are ignored
            // here.
            if (ignoreSelect)
            {
                return;
            }

            // The shared grid is moved onto the newly selected page before its rows are reloaded
            // for that page's group.
            dgInstructionsGroup.Parent = navGroups.SelectedPage;

            LoadPackagingForGroup();
        }

        /// <summary>
        /// btnCreateGroup_Click
        /// </summary>
        private void btnCreateGroup_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnCreateGroup_Click(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e == null ? null : e.ToString()) + ")");

            using (ManagePackInstructionsEditGroup dlg = new ManagePackInstructionsEditGroup())
            {
                // A group_id of 0 puts the dialog in create mode, and Edit is false.
                dlg.group_id = 0;   //is new
                dlg.Edit = false;

                DialogResult result = dlg.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // GetNewest supplies the id that LoadGroups will reselect, so the tab of the
                    // group just created ends up selected.
                    currentGroup = DAL.Group.GetNewest();

                    LoadGroups();
                }
            }
        }

        /// <summary>
        /// LoadGroups
        /// </summary>
        private void LoadGroups()
        {
            _log.Debug(".LoadGroups()");

            // Cleared here because LoadPackagingForGroup writes it again once a group is selected.
            headGroups.Values.Description = "";

            // cnt is the index of the last page. The loop removes pages from there down to index
            // 1, so each removal leaves the remaining lower indices unchanged and page 0 survives.
            int cnt = navGroups.Pages.Count - 1;

            //remove pages
            ignoreSelect = true;

            // The placeholder is shown and selected before the removals so the selection never
            // sits on a page being removed.
            navGroups.Pages[0].Visible = true;
            navGroups.SelectedPage = navGroups.Pages[0];
            for (int i = cnt; i > 0; i--)
            {
                navGroups.Pages.RemoveAt(i);
            }

            // Groups are fetched for Main.session_id. Each becomes a tab titled group_name, with
            // its group_id in Tag and a green bullet when CountCurrentGraders is above zero.
            DataTable dt = DAL.Group.GetGroups(Main.session_id).Tables[0];
            KryptonPage pg0 = null;
            foreach (DataRow row in dt.Rows)
            {
                KryptonPage pg = new KryptonPage(row["group_name"].ToString());

                int gid = int.Parse(row["group_id"].ToString());
                pg.Tag = gid;

                int currentGraders = DAL.Group.CountCurrentGraders(gid);
                pg.ImageSmall = (currentGraders > 0) ? Properties.Resources.bullet_square_green : null;

                // Remembers the tab of the group that was current before the rebuild.
                if (currentGroup == gid)
                {
                    pg0 = pg;
                }

                navGroups.Pages.Add(pg);
            }
            // Selection events are turned back on before reselecting, so the selection below fires
            // navGroups_Selected and loads the group grid.
            ignoreSelect = false;


            //reselect
            if (pg0 is null) //add page
            {
                if (dt.Rows.Count > 0)
                {
                    navGroups.SelectedIndex = 1;
                }
            }
            else
            {
                navGroups.SelectedPage = pg0;
            }
            // The placeholder is hidden last, which keeps it off the tab bar while it can still
            // serve as the "no group" index 0.
            navGroups.Pages[0].Visible = false;
        }

        /// <summary>
        /// btnEditGroup_Click
        /// </summary>
        private void btnEditGroup_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnEditGroup_Click(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e == null ? null : e.ToString()) + ")");

            if (navGroups.SelectedPage is null)
            {
                COM.UI.ShowMessageBox("There are no Pack Instruction Groups to Edit, Add a Pack Instruction Group first.", "Edit Pack Instruction Group", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Editing is blocked while any grader is active on the group. The dialog receives
                // the id and the trimmed tab text as the current name, and only OK rebuilds the
                // tabs.
                if (DAL.Group.HasActiveGraders(currentGroup))
                {
                    COM.UI.ShowMessageBox("You cannot Edit a Pack Instruction Group that is currently active on one or more Graders!", "Edit Pack Instruction Group", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                using (ManagePackInstructionsEditGroup dlg = new ManagePackInstructionsEditGroup())
                {
                    dlg.group_id = currentGroup;
                    dlg.group_name = navGroups.SelectedPage.Text.Trim();
                    dlg.Edit = true;

                    DialogResult result = dlg.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        LoadGroups();
                    }
                }
            }
        }

        /// <summary>
        /// btnDeleteGroup_Click
        /// </summary>
        private void btnDeleteGroup_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnDeleteGroup_Click(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e == null ? null : e.ToString()) + ")");

            if (navGroups.SelectedPage is null)
            {
                COM.UI.ShowMessageBox("There are no Pack Instruction Groups to Delete!", "Delete Pack Instruction Group", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Same active-grader guard as editing. On confirmation, currentGroup is reset to 0
                // so LoadGroups finds no matching tab and falls back to the first remaining group.
                if (DAL.Group.HasActiveGraders(currentGroup))
                {
                    COM.UI.ShowMessageBox("You cannot Delete a Pack Instruction Group that is currently active on one or more Graders!", "Delete Pack Instruction Group", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (COM.UI.ShowMessageBox("Delete Pack Instruction Group '" + navGroups.SelectedPage.Text + "'?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    DAL.Group.DeleteGroup(currentGroup);

                    currentGroup = 0;
                    LoadGroups();
                }
            }
        }

        /// <summary>
        /// btnSelectBlock_Click
        /// </summary>
        private void btnSelectBlock_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnSelectBlock_Click(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e == null ? null : e.ToString()) + ")");

            // Index 0 is the placeholder, meaning there is no group to assign a block in.
            if (navGroups.SelectedIndex == 0)
            {
                COM.UI.ShowMessageBox("Add a Pack Instruction Group to add a Pack Instruction!", "Add to Pack Instruction Group", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (dgInstructionsGroup.SelectedRows.Count == 0)
            {
                COM.UI.ShowMessageBox("You cannot Assign a Block to an empty Pack Instruction Group. Add a Pack Instruction and try again.", "Assign Block", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The selected group row's pack_library_id is passed to the dialog as text, together
            // with the current group id.
            string packid = dgInstructionsGroup.SelectedRows[0].Cells["pack_library_id"].Value.ToString();

            ManagePackInstructionsAssignBlock dlg = new ManagePackInstructionsAssignBlock();
            dlg.group_id = currentGroup;
            dlg.packid = packid;
            dlg.ShowDialog();
            dlg.Dispose();
            // The dialog is disposed explicitly because no using block wraps it. The group grid is
            // reloaded whatever the dialog returned, so block changes show at once.
            LoadPackagingForGroup();
        }

        /// <summary>
        /// btnCloneRecord_Click
        /// </summary>
        private void btnCloneRecord_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnCloneRecord_Click(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e == null ? null : e.ToString()) + ")");

            if (dgInstructions.SelectedRows.Count == 0)
            {
                return;
            }

            DataGridViewRow row = dgInstructions.SelectedRows[0];

            // The user confirms first. CloneInstruction then copies the record, and GetNewestID is
            // taken to be the id of that copy.
            DialogResult result = COM.UI.ShowMessageBox("Would you like to make a Copy of the Pack Instruction '" + row.Cells["Name"].Value.ToString() + "'?", "Copy Pack Instruction", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
            {
                return;
            }

            int linkID = int.Parse(row.Cells["pack_library_id"].Value.ToString());

            DAL.PackLibrary.CloneInstruction(linkID);
            int newID = DAL.PackLibrary.GetNewestID();

            // The editor opens on the copy. Because the copy already exists in the database, the
            // grader library refresh and the reload run whether or not the user saves.
            ManagePackInstructionsEdit dlg = new ManagePackInstructionsEdit(newID);
            dlg.ShowDialog();
            dlg.Dispose();

            DAL.Graders.UpdateGraderInstructionLibrary();

            // The sort is captured before the reload, as in the other reloading actions.
            sortColumn = dgInstructions.SortedColumn.Name;
            sortAscending = dgInstructions.SortOrder == SortOrder.Ascending;

            LoadPackInstructions();
        }

        /// <summary>
        /// dgInstructionsGroup_CellMouseEnter
        /// </summary>
        private void dgInstructionsGroup_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, which shows no preview.
            if (e.RowIndex == -1) return;

            // Only the three image columns show a preview. The visible Image columns hold
            // thumb1..thumb3, while the hidden image1..image3 columns supply the bytes turned into
            // the picture. Other columns leave the preview unchanged.
            switch (dgInstructionsGroup.Columns[e.ColumnIndex].Name)
            {
                case "Image 1":
                    imageHeader.Visible = true;
                    pictureBox1.Image = COM.Globals.byteArrayToImage((byte[])dgInstructionsGroup.Rows[e.RowIndex].Cells["image1"].Value);
                    break;
                case "Image 2":
                    imageHeader.Visible = true;
                    pictureBox1.Image = COM.Globals.byteArrayToImage((byte[])dgInstructionsGroup.Rows[e.RowIndex].Cells["image2"].Value);
                    break;
                case "Image 3":
                    imageHeader.Visible = true;
                    pictureBox1.Image = COM.Globals.byteArrayToImage((byte[])dgInstructionsGroup.Rows[e.RowIndex].Cells["image3"].Value);
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// dgInstructionsGroup_CellMouseLeave
        /// </summary>
        private void dgInstructionsGroup_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // The preview is hidden when the pointer leaves an image cell or a header position.
            // Leaving any other cell has no effect, since the preview only appears over image
            // cells.
            if ((e.RowIndex == -1) || (e.ColumnIndex == -1) || (dgInstructionsGroup.Columns[e.ColumnIndex].Name == "Image 1") || (dgInstructionsGroup.Columns[e.ColumnIndex].Name == "Image 2") || (dgInstructionsGroup.Columns[e.ColumnIndex].Name == "Image 3"))
            {
                imageHeader.Visible = false;
            }
        }

        /// <summary>
        /// dgInstructions_CellMouseEnter
        /// </summary>
        private void dgInstructions_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;

            // Same preview logic as the group grid. Here the previous picture is disposed before
            // it is replaced.
            switch (dgInstructions.Columns[e.ColumnIndex].Name)
            {
                case "Image 1":
                    imageHeader.Visible = true;
                    pictureBox1.Image?.Dispose();
                    pictureBox1.Image = COM.Globals.byteArrayToImage((byte[])dgInstructions.Rows[e.RowIndex].Cells["image1"].Value);
                    break;
                case "Image 2":
                    imageHeader.Visible = true;
                    pictureBox1.Image?.Dispose();
                    pictureBox1.Image = COM.Globals.byteArrayToImage((byte[])dgInstructions.Rows[e.RowIndex].Cells["image2"].Value);
                    break;
                case "Image 3":
                    imageHeader.Visible = true;
                    pictureBox1.Image?.Dispose();
                    pictureBox1.Image = COM.Globals.byteArrayToImage((byte[])dgInstructions.Rows[e.RowIndex].Cells["image3"].Value);
                    break;
            }
        }

        /// <summary>
        /// dgInstructions_CellMouseLeave
        /// </summary>
        private void dgInstructions_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Same hiding rule as the group grid's leave handler.
            if ((e.RowIndex == -1) || (e.ColumnIndex == -1) || (dgInstructions.Columns[e.ColumnIndex].Name == "Image 1") || (dgInstructions.Columns[e.ColumnIndex].Name == "Image 2") || (dgInstructions.Columns[e.ColumnIndex].Name == "Image 3"))
            {
                imageHeader.Visible = false;
            }
        }

        /// <summary>
        /// btnSet_Click
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // Set is allowed only for a real group that has rows, has at least one assigned grader
            // and has no row whose Upload Required count is above zero. Both grids reload
            // afterwards so the flag columns show the result.
            if (navGroups.SelectedIndex == 0)
            {
                COM.UI.ShowMessageBox("Add a Pack Instruction Group to Set Instructions!", "Set Instructions", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (dgInstructionsGroup.SelectedRows.Count == 0)
            {
                COM.UI.ShowMessageBox("You cannot Set Instructions for an empty Pack Instruction Group. Add a Pack Instruction and try again.", "Set Instructions", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (DAL.Group.CountGraders(currentGroup) == 0)
            {
                COM.UI.ShowMessageBox("You cannot Set Instructions for a Pack Instruction Group with no Graders assigned. Edit the Pack Instruction Group, assign Graders, and try again.", "Set Instructions", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            foreach (DataGridViewRow row in dgInstructionsGroup.Rows)
            {
                if (int.Parse(row.Cells["Upload Required"].Value.ToString()) > 0)
                {
                    COM.UI.ShowMessageBox("You cannot Set Instructions for a Pack Instruction Group that has Pack Instructions with an Upload required. Upload the Pack Instructions and try again.", "Set Instructions", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            using (InstructionsSet dlg = new InstructionsSet())
            {
                dlg.fromGroup = currentGroup;
                dlg.ShowDialog();
            }
            LoadPackInstructions();
            LoadGroups();
        }

        /// <summary>
        /// dgInstructions_CellDoubleClick
        /// </summary>
        private void dgInstructions_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is a header double-click, which does not open the editor.
            if (e.RowIndex > -1)
            {
                Edit(true);
            }
        }

        /// <summary>
        /// dgInstructionsGroup_CellDoubleClick
        /// </summary>
        private void dgInstructionsGroup_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Edits the library record behind the double-clicked group row, so both selections are
            // restored afterwards.
            if (e.RowIndex > -1)
            {
                Edit(false);
            }
        }

        /// <summary>
        /// dgInstructionsGroup_CellMouseClick
        /// </summary>
        private void dgInstructionsGroup_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Right-clicking a group row removes it at once, without confirmation. The header's
            // instructions describe right-click as the add and remove gesture, and the matching
            // buttons start hidden.
            if ((e.Button == MouseButtons.Right) && (e.RowIndex > -1))
            {
                RemoveInstructionFromGroup(e.RowIndex);
            }

        }

        /// <summary>
        /// dgInstructions_CellMouseClick
        /// </summary>
        private void dgInstructions_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click adds the clicked row, even if another row is currently selected.
            if ((e.Button == MouseButtons.Right) && (e.RowIndex > -1))
            {
                AddInstructionToGroup(e.RowIndex);
            }
        }

        /// <summary>
        /// btnUpload_Click
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            // The upload dialog runs modally. Both grids reload afterwards so the Upload Required
            // and Set Required columns reflect its result.
            using (InstructionsUpload dlg = new InstructionsUpload())
            {
                dlg.ShowDialog();
            }

            LoadPackInstructions();
            LoadGroups();
        }

        /// <summary>
        /// dgInstructions_RowPrePaint
        /// </summary>
        private void dgInstructions_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Runs before each row paints and turns hidden flag columns into red cells with
            // tooltips. An Image1Outdated..Image3Outdated value of "1" reds the matching image
            // cell's background. Bonus Cents "0" reds that text, and any Upload Required other
            // than "0" reds that cell's text.
            if (dgInstructions.Rows[e.RowIndex].Cells["Image1Outdated"].Value.ToString().Equals("1"))
            {
                dgInstructions.Rows[e.RowIndex].Cells["Image 1"].Style.BackColor = Color.Red;
                dgInstructions.Rows[e.RowIndex].Cells["Image 1"].Style.SelectionBackColor = Color.Red;
                dgInstructions.Rows[e.RowIndex].Cells["Image 1"].ToolTipText = STR_MaterialImageHasBeenUpdatedSinceYouLastSavedThis;
            }

            if (dgInstructions.Rows[e.RowIndex].Cells["Image2Outdated"].Value.ToString().Equals("1"))
            {
                dgInstructions.Rows[e.RowIndex].Cells["Image 2"].Style.BackColor = Color.Red;
                dgInstructions.Rows[e.RowIndex].Cells["Image 2"].Style.SelectionBackColor = Color.Red;
                dgInstructions.Rows[e.RowIndex].Cells["Image 2"].ToolTipText = STR_MaterialImageHasBeenUpdatedSinceYouLastSavedThis;
            }

            if (dgInstructions.Rows[e.RowIndex].Cells["Image3Outdated"].Value.ToString().Equals("1"))
            {
                dgInstructions.Rows[e.RowIndex].Cells["Image 3"].Style.BackColor = Color.Red;
                dgInstructions.Rows[e.RowIndex].Cells["Image 3"].Style.SelectionBackColor = Color.Red;
                dgInstructions.Rows[e.RowIndex].Cells["Image 3"].ToolTipText = STR_MaterialImageHasBeenUpdatedSinceYouLastSavedThis;
            }

            // Applies whether or not the Bonus Cents column is visible.
            if (dgInstructions.Rows[e.RowIndex].Cells["Bonus Cents"].Value.ToString().Equals("0"))
            {
                dgInstructions.Rows[e.RowIndex].Cells["Bonus Cents"].Style.ForeColor = Color.Red;
                dgInstructions.Rows[e.RowIndex].Cells["Bonus Cents"].Style.SelectionForeColor = Color.Red;
                dgInstructions.Rows[e.RowIndex].Cells["Bonus Cents"].ToolTipText = STR_StaffWillNotBePaidForThisPackInstructionPleaseEd;
            }

            if (!dgInstructions.Rows[e.RowIndex].Cells["Upload Required"].Value.ToString().Equals("0"))
            {
                dgInstructions.Rows[e.RowIndex].Cells["Upload Required"].Style.ForeColor = Color.Red;
                dgInstructions.Rows[e.RowIndex].Cells["Upload Required"].Style.SelectionForeColor = Color.Red;
                dgInstructions.Rows[e.RowIndex].Cells["Upload Required"].ToolTipText = STR_ThereAreGradersThatRequireThisPackInstructionToB;
            }

            // A checksum of "0", or one whose text differs from calcChecksum, marks Last Modified
            // At red. For example, checksum 5120 with calcChecksum 5121 turns it red.
            if (dgInstructions.Rows[e.RowIndex].Cells["checksum"].Value.ToString().Equals("0") ||
                !dgInstructions.Rows[e.RowIndex].Cells["checksum"].Value.ToString().Equals(dgInstructions.Rows[e.RowIndex].Cells["calcChecksum"].Value.ToString()))
            {
                dgInstructions.Rows[e.RowIndex].Cells["Last Modified At"].Style.ForeColor = Color.Red;
                dgInstructions.Rows[e.RowIndex].Cells["Last Modified At"].Style.SelectionForeColor = Color.Red;
                dgInstructions.Rows[e.RowIndex].Cells["Last Modified At"].ToolTipText = STR_ThisPackInstructionDoesNotHaveACorrectChecksumPl;
            }
        }

        /// <summary>
        /// dgInstructionsGroup_RowPrePaint
        /// </summary>
        private void dgInstructionsGroup_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Same rules as the library grid, plus the Set Required column below.
            if (dgInstructionsGroup.Rows[e.RowIndex].Cells["Image1Outdated"].Value.ToString().Equals("1"))
            {
                dgInstructionsGroup.Rows[e.RowIndex].Cells["Image 1"].Style.BackColor = Color.Red;
                dgInstructionsGroup.Rows[e.RowIndex].Cells["Image 1"].Style.SelectionBackColor = Color.Red;
                dgInstructionsGroup.Rows[e.RowIndex].Cells["Image 1"].ToolTipText = STR_MaterialImageHasBeenUpdatedSinceYouLastSavedThis;
            }

            if (dgInstructionsGroup.Rows[e.RowIndex].Cells["Image2Outdated"].Value.ToString().Equals("1"))
            {
                dgInstructionsGroup.Rows[e.RowIndex].Cells["Image 2"].Style.BackColor = Color.Red;
                dgInstructionsGroup.Rows[e.RowIndex].Cells["Image 2"].Style.SelectionBackColor = Color.Red;
                dgInstructionsGroup.Rows[e.RowIndex].Cells["Image 2"].ToolTipText = STR_MaterialImageHasBeenUpdatedSinceYouLastSavedThis;
            }

            if (dgInstructionsGroup.Rows[e.RowIndex].Cells["Image3Outdated"].Value.ToString().Equals("1"))
            {
                dgInstructionsGroup.Rows[e.RowIndex].Cells["Image 3"].Style.BackColor = Color.Red;
                dgInstructionsGroup.Rows[e.RowIndex].Cells["Image 3"].Style.SelectionBackColor = Color.Red;
                dgInstructionsGroup.Rows[e.RowIndex].Cells["Image 3"].ToolTipText = STR_MaterialImageHasBeenUpdatedSinceYouLastSavedThis;
            }

            if (dgInstructionsGroup.Rows[e.RowIndex].Cells["Bonus Cents"].Value.ToString().Equals("0"))
            {
                dgInstructionsGroup.Rows[e.RowIndex].Cells["Bonus Cents"].Style.ForeColor = Color.Red;
                dgInstructionsGroup.Rows[e.RowIndex].Cells["Bonus Cents"].Style.SelectionForeColor = Color.Red;
                dgInstructionsGroup.Rows[e.RowIndex].Cells["Bonus Cents"].ToolTipText = STR_StaffWillNotBePaidForThisPackInstructionPleaseEd;
            }

            if (!dgInstructionsGroup.Rows[e.RowIndex].Cells["Upload Required"].Value.ToString().Equals("0"))
            {
                dgInstructionsGroup.Rows[e.RowIndex].Cells["Upload Required"].Style.ForeColor = Color.Red;
                dgInstructionsGroup.Rows[e.RowIndex].Cells["Upload Required"].Style.SelectionForeColor = Color.Red;
                dgInstructionsGroup.Rows[e.RowIndex].Cells["Upload Required"].ToolTipText = STR_ThereAreGradersThatRequireThisPackInstructionToB;
            }

            // A nonzero Set Required on any painted row also enables btnSet.
            if (!dgInstructionsGroup.Rows[e.RowIndex].Cells["Set Required"].Value.ToString().Equals("0"))
            {
                btnSet.Enabled = ButtonEnabled.True;
                dgInstructionsGroup.Rows[e.RowIndex].Cells["Set Required"].Style.ForeColor = Color.Red;
                dgInstructionsGroup.Rows[e.RowIndex].Cells["Set Required"].Style.SelectionForeColor = Color.Red;
                dgInstructionsGroup.Rows[e.RowIndex].Cells["Set Required"].ToolTipText = STR_ThereAreGradersThatRequireThisPackInstructionSet;
            }

            if (dgInstructionsGroup.Rows[e.RowIndex].Cells["checksum"].Value.ToString().Equals("0") ||
                !dgInstructionsGroup.Rows[e.RowIndex].Cells["checksum"].Value.ToString().Equals(dgInstructionsGroup.Rows[e.RowIndex].Cells["calcChecksum"].Value.ToString()))
            {
                dgInstructionsGroup.Rows[e.RowIndex].Cells["Last Modified At"].Style.ForeColor = Color.Red;
                dgInstructionsGroup.Rows[e.RowIndex].Cells["Last Modified At"].Style.SelectionForeColor = Color.Red;
                dgInstructionsGroup.Rows[e.RowIndex].Cells["Last Modified At"].ToolTipText = STR_ThisPackInstructionDoesNotHaveACorrectChecksumPl;
            }
        }

        /// <summary>
        /// btnLimit_Click
        /// </summary>
        private void btnLimit_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnLimit_Click(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e == null ? null : e.ToString()) + ")");

            // Update Limits needs a selected row in a group that is active, meaning
            // CountCurrentGraders is above zero. Set needs only assigned graders. No row may have
            // an Upload or Set pending.
            if (navGroups.SelectedIndex == 0)
            {
                COM.UI.ShowMessageBox("Add a Pack Instruction Group and Pack Instruction to Update Limits!", "Update Limits", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (dgInstructionsGroup.SelectedRows.Count == 0)
            {
                COM.UI.ShowMessageBox("Add a Pack Instruction to the selected Pack Instruction Group to Update Limits.", "Update Limits", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            int cnt = DAL.Group.CountCurrentGraders(currentGroup);
            if (cnt == 0)
            {
                COM.UI.ShowMessageBox("You cannot Update Limits for a Pack Instruction Group that is not active.", "Update Limits", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            foreach (DataGridViewRow row in dgInstructionsGroup.Rows)
            {
                if (int.Parse(row.Cells["Upload Required"].Value.ToString()) > 0)
                {
                    COM.UI.ShowMessageBox("You cannot Update Limits for a Pack Instruction Group that has Pack Instructions with an Upload required. Upload the Pack Instructions and try again.", "Update Limits", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            foreach (DataGridViewRow row in dgInstructionsGroup.Rows)
            {
                if (int.Parse(row.Cells["Set Required"].Value.ToString()) > 0)
                {
                    COM.UI.ShowMessageBox("You cannot Update Limits for a Pack Instruction Group that has Pack Instructions with a Set required. Set the Pack Instructions and try again.", "Update Limits", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // The selected row's order_id is passed as product_id, along with the group name, pack
            // name, description and current limits as text.
            int orderID = int.Parse(dgInstructionsGroup.SelectedRows[0].Cells["order_id"].Value.ToString());

            using (InstructionsUpdateLimits dlg = new InstructionsUpdateLimits())
            {
                dlg.fromGroup = currentGroup;
                dlg.product_id = orderID;
                dlg.group_name = navGroups.SelectedPage.Text.Trim();
                dlg.pack_name = dgInstructionsGroup.SelectedRows[0].Cells["Name"].Value.ToString();
                dlg.pack_desc = dgInstructionsGroup.SelectedRows[0].Cells["Description"].Value.ToString();
                dlg.low = dgInstructionsGroup.SelectedRows[0].Cells["Limit (L)"].Value.ToString();
                dlg.high = dgInstructionsGroup.SelectedRows[0].Cells["Limit (H)"].Value.ToString();
                dlg.ShowDialog();
            }
            // After the dialog the tabs are rebuilt, which reloads the group grid, and the row at
            // index orderID is then selected.
            LoadGroups();
            dgInstructionsGroup.Rows[orderID].Selected = true;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer's non-control components and is disposed only on an
            // explicit Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            KryptonWrapLabel kryptonWrapLabel4;
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManagePackInstructions));
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.kryptonHeaderGroup1 = new KryptonHeaderGroup();
            this.panelFill = new KryptonPanel();
            this.kryptonSplitContainer1 = new KryptonSplitContainer();
            this.imageHeader = new KryptonHeaderGroup();
            this.pictureBox1 = new PictureBox();
            this.dgInstructions = new KryptonDataGridView();
            this.headPack = new KryptonHeader();
            this.btnImage = new ButtonSpecAny();
            this.btnUpload = new ButtonSpecAny();
            this.btnCloneRecord = new ButtonSpecAny();
            this.btnAddRecord = new ButtonSpecAny();
            this.btnEditRecord = new ButtonSpecAny();
            this.btnDeleteRecord = new ButtonSpecAny();
            this.hgMain = new KryptonHeaderGroup();
            this.cmbBlocks = new KryptonComboBox();
            this.navGroups = new KryptonNavigator();
            this.pageAllLines = new KryptonPage();
            this.dgInstructionsGroup = new KryptonDataGridView();
            this.headGroups = new KryptonHeader();
            this.btnSet = new ButtonSpecAny();
            this.btnLimit = new ButtonSpecAny();
            this.btnSelectBlock = new ButtonSpecAny();
            this.btnAddInstructionToGroup = new ButtonSpecAny();
            this.btnRemoveInstructionFromGroup = new ButtonSpecAny();
            this.btnCreateGroup = new ButtonSpecAny();
            this.btnEditGroup = new ButtonSpecAny();
            this.btnDeleteGroup = new ButtonSpecAny();
            kryptonWrapLabel4 = new KryptonWrapLabel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelFill)).BeginInit();
            this.panelFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageHeader.Panel)).BeginInit();
            this.imageHeader.Panel.SuspendLayout();
            this.imageHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgInstructions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hgMain.Panel)).BeginInit();
            this.hgMain.Panel.SuspendLayout();
            this.hgMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBlocks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navGroups)).BeginInit();
            this.navGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageAllLines)).BeginInit();
            this.pageAllLines.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgInstructionsGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonWrapLabel4
            // 
            kryptonWrapLabel4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            kryptonWrapLabel4.Font = new Font("Segoe UI", 9F);
            kryptonWrapLabel4.ForeColor = Color.FromArgb(30, 57, 91);
            kryptonWrapLabel4.Location = new Point(415, 0);
            kryptonWrapLabel4.Name = "kryptonWrapLabel4";
            kryptonWrapLabel4.Size = new Size(80, 15);
            kryptonWrapLabel4.Text = "Default Block:";
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.AllowButtonSpecToolTips = true;
            this.kryptonHeaderGroup1.Dock = DockStyle.Fill;
            this.kryptonHeaderGroup1.GroupBackStyle = PaletteBackStyle.ControlClient;
            this.kryptonHeaderGroup1.GroupBorderStyle = PaletteBorderStyle.ControlClient;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Location = new Point(0, 0);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.panelFill);
            this.kryptonHeaderGroup1.Size = new Size(844, 661);
            this.kryptonHeaderGroup1.StateCommon.HeaderPrimary.Content.LongText.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.kryptonHeaderGroup1.StateCommon.HeaderPrimary.Content.LongText.MultiLine = InheritBool.True;
            this.kryptonHeaderGroup1.StateCommon.HeaderPrimary.Content.LongText.MultiLineH = PaletteRelativeAlign.Far;
            this.kryptonHeaderGroup1.StateNormal.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.AdjacentGap = 7;
            this.kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.DrawFocus = InheritBool.False;
            this.kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.Padding = new Padding(7, 5, -1, 5);
            this.kryptonHeaderGroup1.StateNormal.HeaderPrimary.Content.ShortText.Color1 = SystemColors.ControlDarkDark;
            this.kryptonHeaderGroup1.TabIndex = 5;
            this.kryptonHeaderGroup1.ValuesPrimary.Description = "Right-Click a Pack Instruction to Add to, or Remove from, the selected Pack Instruction Group. \r\nDouble-Click a Pack Instruction to Edit.\r\n";
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Manage Pack Instructions";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = Properties.Resources.pack;
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.kryptonSplitContainer1);
            this.panelFill.Dock = DockStyle.Fill;
            this.panelFill.Location = new Point(0, 0);
            this.panelFill.Margin = new Padding(7);
            this.panelFill.Name = "panelFill";
            this.panelFill.Padding = new Padding(7);
            this.panelFill.Size = new Size(840, 615);
            this.panelFill.TabIndex = 2;
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Cursor = Cursors.Default;
            this.kryptonSplitContainer1.Dock = DockStyle.Fill;
            this.kryptonSplitContainer1.FixedPanel = FixedPanel.Panel2;
            this.kryptonSplitContainer1.Location = new Point(7, 7);
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            this.kryptonSplitContainer1.Orientation = Orientation.Horizontal;
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.imageHeader);
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.dgInstructions);
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.headPack);
            this.kryptonSplitContainer1.Panel1MinSize = 0;
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.hgMain);
            this.kryptonSplitContainer1.Size = new Size(826, 601);
            this.kryptonSplitContainer1.SplitterDistance = 387;
            this.kryptonSplitContainer1.TabIndex = 0;
            // 
            // imageHeader
            // 
            this.imageHeader.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.imageHeader.GroupBackStyle = PaletteBackStyle.ControlClient;
            this.imageHeader.GroupBorderStyle = PaletteBorderStyle.ControlClient;
            this.imageHeader.HeaderVisibleSecondary = false;
            this.imageHeader.Location = new Point(672, 42);
            this.imageHeader.Name = "imageHeader";
            this.imageHeader.Panel.Controls.Add(this.pictureBox1);
            this.imageHeader.Size = new Size(154, 190);
            this.imageHeader.StateCommon.HeaderPrimary.HeaderPadding = new Padding(1);
            this.imageHeader.TabIndex = 8;
            this.imageHeader.ValuesPrimary.Heading = "Image";
            this.imageHeader.ValuesPrimary.Image = Properties.Resources.image;
            this.imageHeader.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(150, 150);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // dgInstructions
            // 
            this.dgInstructions.AllowUserToAddRows = false;
            this.dgInstructions.AllowUserToDeleteRows = false;
            this.dgInstructions.AllowUserToResizeColumns = false;
            this.dgInstructions.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(224, 224, 224);
            this.dgInstructions.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgInstructions.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dgInstructions.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgInstructions.Dock = DockStyle.Fill;
            this.dgInstructions.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dgInstructions.GridStyles.Style = DataGridViewStyle.Mixed;
            this.dgInstructions.GridStyles.StyleBackground = PaletteBackStyle.GridBackgroundSheet;
            this.dgInstructions.HideOuterBorders = true;
            this.dgInstructions.Location = new Point(0, 42);
            this.dgInstructions.MultiSelect = false;
            this.dgInstructions.Name = "dgInstructions";
            this.dgInstructions.ReadOnly = true;
            this.dgInstructions.RowHeadersVisible = false;
            this.dgInstructions.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgInstructions.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgInstructions.ShowEditingIcon = false;
            this.dgInstructions.Size = new Size(826, 345);
            this.dgInstructions.TabIndex = 5;
            this.dgInstructions.CellDoubleClick += new DataGridViewCellEventHandler(this.dgInstructions_CellDoubleClick);
            this.dgInstructions.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dgInstructions_CellMouseClick);
            this.dgInstructions.CellMouseEnter += new DataGridViewCellEventHandler(this.dgInstructions_CellMouseEnter);
            this.dgInstructions.CellMouseLeave += new DataGridViewCellEventHandler(this.dgInstructions_CellMouseLeave);
            this.dgInstructions.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.dgInstructions_RowPrePaint);
            // 
            // headPack
            // 
            this.headPack.AllowButtonSpecToolTips = true;
            this.headPack.ButtonSpecs.AddRange(new ButtonSpecAny[] {
            this.btnImage,
            this.btnUpload,
            this.btnCloneRecord,
            this.btnAddRecord,
            this.btnEditRecord,
            this.btnDeleteRecord});
            this.headPack.Dock = DockStyle.Top;
            this.headPack.Location = new Point(0, 0);
            this.headPack.Name = "headPack";
            this.headPack.Size = new Size(826, 42);
            this.headPack.StateCommon.Border.DrawBorders = PaletteDrawBorders.Bottom;
            this.headPack.StateCommon.Content.LongText.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.headPack.StateCommon.Content.Padding = new Padding(7, -1, -1, -1);
            this.headPack.TabIndex = 6;
            this.headPack.Values.Description = "";
            this.headPack.Values.Heading = "Pack Instructions";
            this.headPack.Values.Image = Properties.Resources.pack;
            // 
            // btnImage
            // 
            this.btnImage.Enabled = ButtonEnabled.True;
            this.btnImage.Image = Properties.Resources.instructionsimage;
            this.btnImage.ToolTipBody = "Upload Images to send Material images to the Graders.\r\nThis button is only available when there are new or modified Material Images that are not uploaded to all the Graders.";
            this.btnImage.ToolTipImage = Properties.Resources.instructionsimage;
            this.btnImage.ToolTipStyle = LabelStyle.SuperTip;
            this.btnImage.ToolTipTitle = "Upload Images";
            this.btnImage.UniqueName = "F1BFE6983E0A4D5069BCE682DABC1B90";
            this.btnImage.Visible = false;
            // 
            // btnUpload
            // 
            this.btnUpload.Image = Properties.Resources.instructionssave;
            this.btnUpload.ToolTipBody = resources.GetString("btnUpload.ToolTipBody");
            this.btnUpload.ToolTipImage = Properties.Resources.instructionssave;
            this.btnUpload.ToolTipStyle = LabelStyle.SuperTip;
            this.btnUpload.ToolTipTitle = "Upload Instructions";
            this.btnUpload.UniqueName = "9939AF1B1A9B439A8E82420EB06822E2";
            this.btnUpload.Click += new EventHandler(this.btnUpload_Click);
            // 
            // btnCloneRecord
            // 
            this.btnCloneRecord.Enabled = ButtonEnabled.True;
            this.btnCloneRecord.Image = Properties.Resources.sysclone;
            this.btnCloneRecord.ToolTipBody = "Click here to make a copy of the selected Pack Instruction.";
            this.btnCloneRecord.ToolTipImage = Properties.Resources.sysclone;
            this.btnCloneRecord.ToolTipStyle = LabelStyle.SuperTip;
            this.btnCloneRecord.ToolTipTitle = "Copy Pack Instruction";
            this.btnCloneRecord.UniqueName = "9516A331AFD04C5B0FB423F802B1BB31";
            this.btnCloneRecord.Click += new EventHandler(this.btnCloneRecord_Click);
            // 
            // btnAddRecord
            // 
            this.btnAddRecord.Enabled = ButtonEnabled.True;
            this.btnAddRecord.Image = Properties.Resources.sysadd;
            this.btnAddRecord.ToolTipBody = "Click here to Add a new Pack Instruction.";
            this.btnAddRecord.ToolTipImage = Properties.Resources.sysadd;
            this.btnAddRecord.ToolTipStyle = LabelStyle.SuperTip;
            this.btnAddRecord.ToolTipTitle = "Add Pack Instruction";
            this.btnAddRecord.UniqueName = "E07A19116B184FCD5BBB96A41C715C77";
            this.btnAddRecord.Click += new EventHandler(this.btnAddRecord_Click);
            // 
            // btnEditRecord
            // 
            this.btnEditRecord.Enabled = ButtonEnabled.True;
            this.btnEditRecord.Image = Properties.Resources.sysedit;
            this.btnEditRecord.ToolTipBody = "Click here to Edit the selected Pack Instruction.";
            this.btnEditRecord.ToolTipImage = Properties.Resources.sysedit;
            this.btnEditRecord.ToolTipStyle = LabelStyle.SuperTip;
            this.btnEditRecord.ToolTipTitle = "Edit Pack Instruction";
            this.btnEditRecord.UniqueName = "C52627D4612E4DF3229C41D7EB77A476";
            this.btnEditRecord.Click += new EventHandler(this.btnEditRecord_Click);
            // 
            // btnDeleteRecord
            // 
            this.btnDeleteRecord.Enabled = ButtonEnabled.True;
            this.btnDeleteRecord.Image = Properties.Resources.sysdelete;
            this.btnDeleteRecord.ToolTipBody = "Click here to Delete the selected Pack Instruction.";
            this.btnDeleteRecord.ToolTipImage = Properties.Resources.sysdelete;
            this.btnDeleteRecord.ToolTipStyle = LabelStyle.SuperTip;
            this.btnDeleteRecord.ToolTipTitle = "Delete Pack Instruction";
            this.btnDeleteRecord.UniqueName = "096A3FC750EF49965FA403557178AB28";
            this.btnDeleteRecord.Click += new EventHandler(this.btnDeleteRecord_Click);
            // 
            // hgMain
            // 
            this.hgMain.AllowButtonSpecToolTips = true;
            this.hgMain.Dock = DockStyle.Fill;
            this.hgMain.HeaderVisiblePrimary = false;
            this.hgMain.HeaderVisibleSecondary = false;
            this.hgMain.Location = new Point(0, 0);
            this.hgMain.Name = "hgMain";
            this.hgMain.Panel.Controls.Add(kryptonWrapLabel4);
            this.hgMain.Panel.Controls.Add(this.cmbBlocks);
            this.hgMain.Panel.Controls.Add(this.navGroups);
            this.hgMain.Panel.Controls.Add(this.headGroups);
            this.hgMain.Size = new Size(826, 209);
            this.hgMain.StateCommon.HeaderPrimary.Content.LongText.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.hgMain.StateCommon.HeaderPrimary.Content.Padding = new Padding(7, 4, -1, 2);
            this.hgMain.StateCommon.HeaderPrimary.Content.ShortText.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.hgMain.TabIndex = 0;
            this.hgMain.ValuesPrimary.Heading = "Pack Instructions";
            // 
            // cmbBlocks
            // 
            this.cmbBlocks.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmbBlocks.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBlocks.DropDownWidth = 59;
            this.cmbBlocks.Location = new Point(415, 15);
            this.cmbBlocks.Name = "cmbBlocks";
            this.cmbBlocks.Size = new Size(166, 21);
            this.cmbBlocks.TabIndex = 127;
            // 
            // navGroups
            // 
            this.navGroups.AllowPageReorder = false;
            this.navGroups.Bar.BarOrientation = VisualOrientation.Bottom;
            this.navGroups.Bar.ItemSizing = BarItemSizing.SameWidthAndHeight;
            this.navGroups.Button.ButtonDisplayLogic = ButtonDisplayLogic.None;
            this.navGroups.Button.CloseButtonDisplay = ButtonDisplay.Hide;
            this.navGroups.Dock = DockStyle.Fill;
            this.navGroups.Location = new Point(0, 42);
            this.navGroups.Name = "navGroups";
            this.navGroups.NavigatorMode = NavigatorMode.BarRibbonTabGroup;
            this.navGroups.Pages.AddRange(new KryptonPage[] {
            this.pageAllLines});
            this.navGroups.SelectedIndex = 0;
            this.navGroups.Size = new Size(824, 165);
            this.navGroups.TabIndex = 6;
            this.navGroups.Text = "kryptonNavigator2";
            this.navGroups.Selected += new EventHandler<KryptonPageEventArgs>(this.navGroups_Selected);
            // 
            // pageAllLines
            // 
            this.pageAllLines.AutoHiddenSlideSize = new Size(200, 200);
            this.pageAllLines.Controls.Add(this.dgInstructionsGroup);
            this.pageAllLines.Flags = 65534;
            this.pageAllLines.LastVisibleSet = true;
            this.pageAllLines.MinimumSize = new Size(50, 50);
            this.pageAllLines.Name = "pageAllLines";
            this.pageAllLines.Size = new Size(822, 136);
            this.pageAllLines.StateCommon.BorderEdge.Draw = InheritBool.False;
            this.pageAllLines.Text = "1";
            this.pageAllLines.TextDescription = "desc";
            this.pageAllLines.TextTitle = "";
            this.pageAllLines.ToolTipTitle = "Page ToolTip";
            this.pageAllLines.UniqueName = "909A639CC2B3403BCC998EB245B3844C";
            this.pageAllLines.Visible = false;
            // 
            // dgInstructionsGroup
            // 
            this.dgInstructionsGroup.AllowUserToAddRows = false;
            this.dgInstructionsGroup.AllowUserToDeleteRows = false;
            this.dgInstructionsGroup.AllowUserToResizeColumns = false;
            this.dgInstructionsGroup.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(224, 224, 224);
            this.dgInstructionsGroup.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgInstructionsGroup.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dgInstructionsGroup.Dock = DockStyle.Fill;
            this.dgInstructionsGroup.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dgInstructionsGroup.GridStyles.Style = DataGridViewStyle.Mixed;
            this.dgInstructionsGroup.GridStyles.StyleBackground = PaletteBackStyle.GridBackgroundSheet;
            this.dgInstructionsGroup.HideOuterBorders = true;
            this.dgInstructionsGroup.Location = new Point(0, 0);
            this.dgInstructionsGroup.MultiSelect = false;
            this.dgInstructionsGroup.Name = "dgInstructionsGroup";
            this.dgInstructionsGroup.ReadOnly = true;
            this.dgInstructionsGroup.RowHeadersVisible = false;
            this.dgInstructionsGroup.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgInstructionsGroup.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgInstructionsGroup.ShowEditingIcon = false;
            this.dgInstructionsGroup.Size = new Size(822, 136);
            this.dgInstructionsGroup.TabIndex = 7;
            this.dgInstructionsGroup.CellDoubleClick += new DataGridViewCellEventHandler(this.dgInstructionsGroup_CellDoubleClick);
            this.dgInstructionsGroup.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dgInstructionsGroup_CellMouseClick);
            this.dgInstructionsGroup.CellMouseEnter += new DataGridViewCellEventHandler(this.dgInstructionsGroup_CellMouseEnter);
            this.dgInstructionsGroup.CellMouseLeave += new DataGridViewCellEventHandler(this.dgInstructionsGroup_CellMouseLeave);
            this.dgInstructionsGroup.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.dgInstructionsGroup_RowPrePaint);
            // 
            // headGroups
            // 
            this.headGroups.AllowButtonSpecToolTips = true;
            this.headGroups.AutoSize = false;
            this.headGroups.ButtonSpecs.AddRange(new ButtonSpecAny[] {
            this.btnSet,
            this.btnLimit,
            this.btnSelectBlock,
            this.btnAddInstructionToGroup,
            this.btnRemoveInstructionFromGroup,
            this.btnCreateGroup,
            this.btnEditGroup,
            this.btnDeleteGroup});
            this.headGroups.Dock = DockStyle.Top;
            this.headGroups.Location = new Point(0, 0);
            this.headGroups.Name = "headGroups";
            this.headGroups.Size = new Size(824, 42);
            this.headGroups.StateCommon.Border.DrawBorders = PaletteDrawBorders.Bottom;
            this.headGroups.StateCommon.Content.LongText.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.headGroups.StateCommon.Content.LongText.MultiLine = InheritBool.True;
            this.headGroups.StateCommon.Content.LongText.MultiLineH = PaletteRelativeAlign.Far;
            this.headGroups.StateCommon.Content.LongText.TextH = PaletteRelativeAlign.Near;
            this.headGroups.StateCommon.Content.Padding = new Padding(7, -1, -1, -1);
            this.headGroups.TabIndex = 5;
            this.headGroups.Values.Description = "";
            this.headGroups.Values.Heading = "Pack Instruction Groups";
            this.headGroups.Values.Image = Properties.Resources.packgroup;
            // 
            // btnSet
            // 
            this.btnSet.Image = Properties.Resources.instructionsrecall;
            this.btnSet.ToolTipBody = resources.GetString("btnSet.ToolTipBody");
            this.btnSet.ToolTipImage = Properties.Resources.instructionsrecall;
            this.btnSet.ToolTipStyle = LabelStyle.SuperTip;
            this.btnSet.ToolTipTitle = "Set Instructions";
            this.btnSet.UniqueName = "CE9794ED551E47682780FDB34B6DCF03";
            this.btnSet.Click += new EventHandler(this.btnSet_Click);
            // 
            // btnLimit
            // 
            this.btnLimit.Image = Properties.Resources.staffrotate;
            this.btnLimit.ToolTipBody = "Click here to Update Limits for the selected Pack Instruction below.";
            this.btnLimit.ToolTipImage = Properties.Resources.staffrotate;
            this.btnLimit.ToolTipStyle = LabelStyle.SuperTip;
            this.btnLimit.ToolTipTitle = "Update Limits";
            this.btnLimit.UniqueName = "DA77A999B734478429B707C9F841C112";
            this.btnLimit.Click += new EventHandler(this.btnLimit_Click);
            // 
            // btnSelectBlock
            // 
            this.btnSelectBlock.Image = Properties.Resources.block;
            this.btnSelectBlock.ToolTipBody = "Click here to Assign a Block to the selected Pack Instruction, or Pack Instruction Group, below.";
            this.btnSelectBlock.ToolTipImage = Properties.Resources.block;
            this.btnSelectBlock.ToolTipStyle = LabelStyle.SuperTip;
            this.btnSelectBlock.ToolTipTitle = "Assign Block";
            this.btnSelectBlock.UniqueName = "50921FBA57E7433941953EB8FA3CF6D7";
            this.btnSelectBlock.Click += new EventHandler(this.btnSelectBlock_Click);
            // 
            // btnAddInstructionToGroup
            // 
            this.btnAddInstructionToGroup.Image = Properties.Resources.instructionsadd;
            this.btnAddInstructionToGroup.ToolTipBody = "Click here to Add the selected Pack Instruction above to the Pack Instruction Group below.";
            this.btnAddInstructionToGroup.ToolTipImage = Properties.Resources.instructionsadd;
            this.btnAddInstructionToGroup.ToolTipStyle = LabelStyle.SuperTip;
            this.btnAddInstructionToGroup.ToolTipTitle = "Add Pack Instruction to Group";
            this.btnAddInstructionToGroup.UniqueName = "E07A19116B184FCD5BBB96A41C715C77";
            this.btnAddInstructionToGroup.Visible = false;
            this.btnAddInstructionToGroup.Click += new EventHandler(this.btnAddInstructionToGroup_Click);
            // 
            // btnRemoveInstructionFromGroup
            // 
            this.btnRemoveInstructionFromGroup.Image = Properties.Resources.instructionsremove;
            this.btnRemoveInstructionFromGroup.ToolTipBody = "Click here to Remove the selected Pack Instruction below from the Pack Instruction Group below.";
            this.btnRemoveInstructionFromGroup.ToolTipImage = Properties.Resources.instructionsremove;
            this.btnRemoveInstructionFromGroup.ToolTipStyle = LabelStyle.SuperTip;
            this.btnRemoveInstructionFromGroup.ToolTipTitle = "Remove Pack Instruction from Group";
            this.btnRemoveInstructionFromGroup.UniqueName = "096A3FC750EF49965FA403557178AB28";
            this.btnRemoveInstructionFromGroup.Visible = false;
            this.btnRemoveInstructionFromGroup.Click += new EventHandler(this.btnRemoveInstructionFromGroup_Click);
            // 
            // btnCreateGroup
            // 
            this.btnCreateGroup.Image = Properties.Resources.sysadd;
            this.btnCreateGroup.ToolTipBody = "Click here to Add a new Pack Instruction Group.";
            this.btnCreateGroup.ToolTipImage = Properties.Resources.sysadd;
            this.btnCreateGroup.ToolTipStyle = LabelStyle.SuperTip;
            this.btnCreateGroup.ToolTipTitle = "Add Pack Instruction Group";
            this.btnCreateGroup.UniqueName = "115BC0EA47DC404E03BB563DA829814C";
            this.btnCreateGroup.Click += new EventHandler(this.btnCreateGroup_Click);
            // 
            // btnEditGroup
            // 
            this.btnEditGroup.Image = Properties.Resources.sysedit;
            this.btnEditGroup.ToolTipBody = "Click here to Edit, or assign Graders to, the Pack Instruction Group below.";
            this.btnEditGroup.ToolTipImage = Properties.Resources.sysedit;
            this.btnEditGroup.ToolTipStyle = LabelStyle.SuperTip;
            this.btnEditGroup.ToolTipTitle = "Edit Pack Instruction Group";
            this.btnEditGroup.UniqueName = "2F07BF9B1ED246185091076FBEFE84F1";
            this.btnEditGroup.Click += new EventHandler(this.btnEditGroup_Click);
            // 
            // btnDeleteGroup
            // 
            this.btnDeleteGroup.Image = Properties.Resources.sysdelete;
            this.btnDeleteGroup.ToolTipBody = "Click here to Delete the Pack Instruction Group below.";
            this.btnDeleteGroup.ToolTipImage = Properties.Resources.sysdelete;
            this.btnDeleteGroup.ToolTipStyle = LabelStyle.SuperTip;
            this.btnDeleteGroup.ToolTipTitle = "Delete Pack Instruction Group";
            this.btnDeleteGroup.UniqueName = "5F92E5927C7844DAFDA2C9A935696217";
            this.btnDeleteGroup.Click += new EventHandler(this.btnDeleteGroup_Click);
            // 
            // ManagePackInstructions
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(844, 661);
            this.Controls.Add(this.kryptonHeaderGroup1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ManagePackInstructions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ManagePackInstructions";
            this.VisibleChanged += new EventHandler(this.ManagePackInstructions_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelFill)).EndInit();
            this.panelFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageHeader.Panel)).EndInit();
            this.imageHeader.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageHeader)).EndInit();
            this.imageHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgInstructions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hgMain.Panel)).EndInit();
            this.hgMain.Panel.ResumeLayout(false);
            this.hgMain.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hgMain)).EndInit();
            this.hgMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbBlocks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navGroups)).EndInit();
            this.navGroups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageAllLines)).EndInit();
            this.pageAllLines.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgInstructionsGroup)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Logger keyed by this class's type. Most methods write a Debug trace to it on entry.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
