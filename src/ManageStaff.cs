/*
 * Shows the staff grid, with the selected member's timesheets in a panel below it. Every selection
 * change reloads that panel. The staff_id field remembers the selection, so a reload of the staff
 * list can select the same member again. Add and Edit open modal edit forms and reload only when
 * those forms report a save. The other buttons call data-layer actions, most after a confirmation
 * box, and then reload. Import reads a CSV file row by row and counts how many staff were added
 * and how many updated.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using PriroZa.COM;
using PriroZa.DAL;

namespace PriroZa
{
    /// <summary>
    /// The staff list, with Add, Edit and Disable, and the selected member's timesheets for this
    /// session, with Add, Edit and Delete; also disabling the staff not in this session, clearing
    /// this session's timesheets, rotating the lines and importing staff from a CSV file.
    /// </summary>
    internal class ManageStaff : EmbeddedScreen
    {
        internal ButtonSpecHeaderGroup btnAdd, btnEdit, btnDisable, btnShowDisabled, btnDisableInactive, btnRotate, btnImport;
        internal ButtonSpecHeaderGroup btnAddTimesheet, btnEditTimesheet, btnDeleteTimesheet, btnClearTimesheets;
        internal KryptonHeaderGroup hgTimesheet;
        internal KryptonDataGridView dgTimesheet;
        /// <summary>
        /// Limited to .csv files, for the import button.
        /// </summary>
        internal OpenFileDialog fileImport = new OpenFileDialog { Filter = "CSV files (*.csv)|*.csv", Title = "Import Staff" };
        /// <summary>
        /// Set from the selection in LoadTimesheets and from the edit form after a save, then used
        /// by LoadStaff to select that member again.
        /// </summary>
        private int staff_id = 0;

        public ManageStaff() : base("Manage Staff", Properties.Resources.staff)
        {
            btnAdd = Button(Properties.Resources.sysadd, "Add Staff", "Click here to add a new Staff member.", btnAdd_Click);
            btnEdit = Button(Properties.Resources.sysedit, "Edit Staff", "Click here to edit the selected Staff member.", btnEdit_Click);
            btnDisable = Button(Properties.Resources.sysdelete, "Disable Staff", "Click here to disable the selected Staff member.", btnDisable_Click);
            btnShowDisabled = Button(Properties.Resources.sysshowdisabled, "Show / Hide Disabled", "Click this button to Show/Hide Disabled Staff.", (s, e) => LoadStaff());
            btnShowDisabled.Checked = ButtonCheckState.Unchecked;
            btnDisableInactive = Button(Properties.Resources.staff, "Disable Inactive Staff", "Click here to disable every Staff member who has not worked in this Session.", btnDisableInactive_Click);
            btnRotate = Button(Properties.Resources.staffrotate, "Rotate Lines", "Click here to move every Staff group on to the next Line.", btnRotate_Click);
            // The tooltip lists the tag column only when RFID is on, matching what ImportStaff
            // reads.
            btnImport = Button(Properties.Resources.imageexport, "Import Staff", "Click here to import Staff from a CSV file: staff number, first name, last name, ID number" + (Settings.rfidEnabled ? ", tag number." : "."), btnImport_Click);
            hgMain.ButtonSpecs.AddRange(new ButtonSpecHeaderGroup[] { btnAdd, btnEdit, btnDisable, btnShowDisabled, btnDisableInactive, btnRotate, btnImport });

            hgTimesheet = new KryptonHeaderGroup { Dock = DockStyle.Bottom, Height = 220, HeaderVisibleSecondary = false };
            hgTimesheet.ValuesPrimary.Heading = "Timesheets";
            hgTimesheet.ValuesPrimary.Image = Properties.Resources.stafftimesheet;
            btnAddTimesheet = Button(Properties.Resources.stafftimesheetstart, "Add Timesheet", "Click here to add a Timesheet for the selected Staff member.", btnAddTimesheet_Click);
            btnEditTimesheet = Button(Properties.Resources.sysedit, "Edit Timesheet", "Click here to edit the selected Timesheet.", btnEditTimesheet_Click);
            btnDeleteTimesheet = Button(Properties.Resources.sysdelete, "Delete Timesheet", "Click here to delete the selected Timesheet.", btnDeleteTimesheet_Click);
            btnClearTimesheets = Button(Properties.Resources.stafftimesheetclear, "Clear Timesheets", "Click here to delete every Timesheet of this Session.", btnClearTimesheets_Click);
            hgTimesheet.ButtonSpecs.AddRange(new ButtonSpecHeaderGroup[] { btnAddTimesheet, btnEditTimesheet, btnDeleteTimesheet, btnClearTimesheets });
            dgTimesheet = Grid();
            hgTimesheet.Panel.Controls.Add(dgTimesheet);
            hgMain.Panel.Controls.Add(hgTimesheet);
            dgMain.BringToFront();

            // A double click on a header row (RowIndex -1) is ignored.
            dgMain.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) btnEdit_Click(s, e); };
            // Each change of selection reloads the timesheet panel.
            dgMain.SelectionChanged += (s, e) => LoadTimesheets();
            dgTimesheet.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) btnEditTimesheet_Click(s, e); };
        }

        private static ButtonSpecHeaderGroup Button(Image image, string title, string body, EventHandler click)
        {
            ButtonSpecHeaderGroup b = new ButtonSpecHeaderGroup { Image = image, ToolTipImage = image, ToolTipTitle = title, ToolTipBody = body, ToolTipStyle = LabelStyle.SuperTip };
            b.Click += click;
            return b;
        }

        protected override void LoadData()
        {
            LoadStaff();
        }

        internal void LoadStaff()
        {
            // The Show / Hide Disabled button's check state decides whether disabled staff are
            // loaded.
            DataTable dt = Staff.GetAll(btnShowDisabled.Checked == ButtonCheckState.Checked);
            string[] columns = { "staff_id", "Staff ID", "staff_no", "Staff No", "first_name", "First Name", "last_name", "Last Name", "idno", "ID Number",
                 "startStation", "Start Station", "CurrentStation", "Current Station", "enabled", "Enabled" };
            // The tag column is shown only with Clock In / Clock Out on.
            if (Settings.rfidEnabled)
                columns = columns.Concat(new[] { "rftag", "Tag" }).ToArray();
            ShowColumns(dgMain, dt, columns);
            // The id column is kept hidden because it is only used to find rows.
            dgMain.Columns["Staff ID"].Visible = false;
            dgMain.Columns["Enabled"].Visible = btnShowDisabled.Checked == ButtonCheckState.Checked;
            // Selects the remembered member again, then loads that member's timesheets.
            UI.SelectGridRowIndexByIDColumn(dgMain, staff_id, "Staff ID");
            LoadTimesheets();
        }

        private DataRow SelectedStaff()
        {
            // Returns null when no row is selected; the callers do nothing in that case.
            return dgMain.SelectedRows.Count == 0 ? null : ((DataRowView)dgMain.SelectedRows[0].DataBoundItem).Row;
        }

        internal void LoadTimesheets()
        {
            DataRow staff = SelectedStaff();
            // With no selection the timesheet grid is emptied.
            if (staff == null)
            {
                dgTimesheet.DataSource = null;
                return;
            }
            staff_id = int.Parse(staff["Staff ID"].ToString());
            ShowColumns(dgTimesheet, Staff.GetTimesheet(staff_id), "staff_timesheet_id", "Timesheet ID", "station_no", "Station",
                 "startDateTime", "Start", "endDateTime", "End", "modified_datetime", "Last Modified At");
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // An id of 0 asks the edit form for a new member.
            Edit(0);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            DataRow staff = SelectedStaff();
            if (staff != null)
                Edit(int.Parse(staff["Staff ID"].ToString()));
        }

        private void Edit(int id)
        {
            using (ManageStaffEdit frm = new ManageStaffEdit(id))
            {
                frm.ShowDialog();
                if (frm.saved)
                {
                    // The saved member's id is taken from the form, so a new member is selected
                    // after the reload.
                    staff_id = frm.staff_id;
                    LoadStaff();
                }
            }
        }

        private void btnDisable_Click(object sender, EventArgs e)
        {
            DataRow staff = SelectedStaff();
            if (staff == null)
                return;
            int id = int.Parse(staff["Staff ID"].ToString());
            // Members for whom IsAssignedStation is true are refused before the confirmation is
            // shown.
            if (Staff.IsAssignedStation(id))
            {
                UI.ShowMessageBox("This Staff member has Timesheets in this Session and cannot be disabled.", "Disable Staff", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (UI.ShowMessageBox("Disable " + staff["First Name"] + " " + staff["Last Name"] + "?", "Disable Staff", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Staff.Disable(id);
                LoadStaff();
            }
        }

        private void btnDisableInactive_Click(object sender, EventArgs e)
        {
            if (UI.ShowMessageBox("Disable every Staff member who has no Timesheet in this Session?", "Disable Inactive Staff", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Staff.DisableAllCurrentInactiveStaff();
                LoadStaff();
            }
        }

        private void btnRotate_Click(object sender, EventArgs e)
        {
            // The lines are rotated before the station targets are recomputed, so the targets
            // follow the new lines.
            Staff.StaffRotateLines(Main.session_id);
            Stations.UpdateAllTargetsWithGroups(Main.session_id);
            LoadStaff();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (fileImport.ShowDialog() != DialogResult.OK)
                return;
            int added, edited;
            // The counts come from ImportStaff; a row that fails to parse throws, and the rows
            // before it are already stored.
            ImportStaff(fileImport.FileName, out added, out edited);
            UI.ShowMessageBox(added + " Staff added, " + edited + " updated.", "Import Staff", MessageBoxButtons.OK, MessageBoxIcon.Information);
            LoadStaff();
        }

        /// <summary>
        /// Reads staff from a CSV file with a header row: staff number, first name, last name, ID
        /// number and, when RFID is on, the tag number. A staff number that exists is updated.
        /// </summary>
        internal static void ImportStaff(string file, out int added, out int edited)
        {
            added = edited = 0;
            using (StreamReader reader = new StreamReader(file))
            using (CsvHelper.CsvReader csv = new CsvHelper.CsvReader(reader))
            {
                // The first Read and ReadHeader consume the header row, so the loop starts at the
                // first data row.
                csv.Read();
                csv.ReadHeader();
                while (csv.Read())
                {
                    bool edit;
                    // Field 0 must parse as a long, and it is the key that decides between adding
                    // and updating.
                    long staff_no = long.Parse(csv.GetField(0));
                    // The tag is read only when RFID is on and the row has a fifth field;
                    // otherwise it is empty and the overload without a tag is used.
                    string tagNumber = Settings.rfidEnabled && csv.Context.Record.Length > 4 ? csv.GetField(4).Trim() : "";
                    if (tagNumber.Length > 0)
                        Staff.ImportStaff(staff_no, csv.GetField(1).Trim(), csv.GetField(2).Trim(), csv.GetField(3).Trim(), Globals.getRFIDHex(long.Parse(tagNumber)), tagNumber, out edit);
                    else
                        Staff.ImportStaff(staff_no, csv.GetField(1).Trim(), csv.GetField(2).Trim(), csv.GetField(3).Trim(), out edit);
                    // Each row counts once, either as an update or as an addition, depending on
                    // the edit flag returned.
                    if (edit) edited++; else added++;
                }
            }
        }

        private void btnAddTimesheet_Click(object sender, EventArgs e)
        {
            EditTimesheet(0);
        }

        private void btnEditTimesheet_Click(object sender, EventArgs e)
        {
            if (dgTimesheet.SelectedRows.Count > 0)
                EditTimesheet(int.Parse(dgTimesheet.SelectedRows[0].Cells["Timesheet ID"].Value.ToString()));
        }

        private void EditTimesheet(int id)
        {
            DataRow staff = SelectedStaff();
            if (staff == null)
                return;
            // The current station is used, or the start station when the current one is empty.
            string station = staff["Current Station"].ToString();
            if (station.Length == 0)
                station = staff["Start Station"].ToString();
            using (ManageStaffTimesheetEdit frm = new ManageStaffTimesheetEdit(id, staff_id, staff["First Name"] + " " + staff["Last Name"], station))
            {
                frm.ShowDialog();
                if (frm.saved)
                    LoadStaff();
            }
        }

        private void btnDeleteTimesheet_Click(object sender, EventArgs e)
        {
            if (dgTimesheet.SelectedRows.Count == 0)
                return;
            if (UI.ShowMessageBox("Delete the selected Timesheet?", "Delete Timesheet", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                StaffTimesheet.Delete(int.Parse(dgTimesheet.SelectedRows[0].Cells["Timesheet ID"].Value.ToString()));
                // Only the timesheet grid is reloaded after a delete.
                LoadTimesheets();
            }
        }

        private void btnClearTimesheets_Click(object sender, EventArgs e)
        {
            if (UI.ShowMessageBox("Delete every Timesheet of this Session?", "Clear Timesheets", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Every timesheet of the session is removed, so the staff list is reloaded as
                // well.
                StaffTimesheet.ClearSession(Main.session_id);
                LoadStaff();
            }
        }
    }
}
