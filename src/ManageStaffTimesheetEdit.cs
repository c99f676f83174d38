/*
 * Adds or edits one staff timesheet entry. The constructor stores the entry id, staff id, display
 * name and a fallback station. On load the form binds the station list, limits the date picker,
 * and in edit mode fills the controls from the stored row. Save first runs ValidateForm, which
 * builds the shared start and end fields from the chosen day and the checked time pickers, then
 * adds or edits through the data layer with those same fields.
 */
using log4net;
using System;
using System.Data;
using System.Windows.Forms;

namespace PriroZa
{
    internal partial class ManageStaffTimesheetEdit : Form
    {
        //Private Variables
        internal int staff_timesheet_id = 0;
        internal int staff_id = 0;
        internal string staff_fullname;
        internal string startStation;
        /// <summary>
        /// Set to true only after a successful save; Cancel leaves it false.
        /// </summary>
        internal bool saved = false;
        /// <summary>
        /// Filled by ValidateForm and read by btnSave_Click, so validation must run before either
        /// value is saved; null means that picker was unchecked.
        /// </summary>
        DateTime? start = null;
        DateTime? end = null;
        //Constructors
        private static readonly ILog _log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public ManageStaffTimesheetEdit(int instaff_timesheet_id, int instaff_id, string instaff_fullname, string instartStation)
        {
            _log.Debug(".ManageStaffTimesheetEdit()");
            staff_timesheet_id = instaff_timesheet_id;
            staff_id = instaff_id;
            staff_fullname = instaff_fullname;
            // A null or empty station becomes "0", which Load then looks for among the station
            // display texts.
            if (string.IsNullOrEmpty(instartStation))
            {
                startStation = "0";
            }
            else
            {
                startStation = instartStation;
            }
            InitializeComponent();
        }
        //Runtime UI Procedures
        private void ManageStaffTimesheetEdit_Load(object sender, EventArgs e)
        {
            _log.Debug(".ManageStaffTimesheetEdit_Load(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e != null ? e.ToString() : null) + ")");
            lblStaff.Text = staff_fullname;
            // The date can only be today or one of the previous seven days.
            // The clock is read once: a later reading would fall past MaxDate.
            DateTime now = DateTime.Now;
            datDate.MaxDate = now;
            datDate.MinDate = now.AddDays(-7);
            datDate.Value = now;
            // Raising MaxDate to a year ahead keeps the current time, and the stored times set in
            // edit mode, inside the time pickers' range.
            datStart.MaxDate = DateTime.Now.AddYears(1);
            datEnd.MaxDate = DateTime.Now.AddYears(1);
            // Subtracts the picker's own milliseconds, so 09:15:30.250 becomes 09:15:30.000.
            datStart.Value = datStart.Value.AddMilliseconds(datStart.Value.Millisecond * -1);
            datEnd.Value = datEnd.Value.AddMilliseconds(datEnd.Value.Millisecond * -1);
            // Bind Combo Data
            cboStation.DataSource = DAL.Stations.GetStationsWithNull(Main.session_id, false);
            cboStation.DisplayMember = "display";
            cboStation.ValueMember = "value";
            if (staff_timesheet_id == 0)
            {
                // Add Mode
                timesheetHeader.ValuesPrimary.Heading = "Add Timesheet";
                datStart.Checked = true;
                datEnd.Checked = false;
                // FindStringExact matches display text and returns -1 when nothing matches,
                // leaving no selection, which ValidateForm then rejects.
                cboStation.SelectedIndex = cboStation.FindStringExact(startStation);
                lblTimesheetLastModified.Visible = false;
            }
            else
            {
                // Edit Mode
                timesheetHeader.ValuesPrimary.Heading = "Edit Timesheet";
                DataRow dr = DAL.StaffTimesheet.GetByID(staff_timesheet_id);
                cboStation.SelectedIndex = cboStation.FindStringExact(dr["station_no"].ToString());
                // An empty start value leaves the picker unchecked, so the saved entry gets a null
                // start.
                if (string.IsNullOrEmpty(dr["startDateTime"].ToString()))
                {
                    datStart.Checked = false;
                }
                else
                {
                    // DateTime.Parse reads the text with the current culture's date format.
                    datStart.Value = DateTime.Parse(dr["startDateTime"].ToString());
                    // The entry keeps its own day, when it lies in the days the picker offers.
                    if (datStart.Value >= datDate.MinDate)
                        datDate.Value = datStart.Value;
                }
                if (string.IsNullOrEmpty(dr["endDateTime"].ToString()))
                {
                    datEnd.Checked = false;
                }
                else
                {
                    // Only the hour and minute of this value survive, because ValidateForm moves
                    // both times onto the day chosen in datDate.
                    datEnd.Value = DateTime.Parse(dr["endDateTime"].ToString());
                }
                // Shown only in edit mode; add mode hides this label.
                lblTimesheetLastModified.Text = dr["modified_datetime"].ToString();
                lblTimesheetLastModified.Visible = true;
            }
            cboStation.Focus();
        }
        private bool ValidateForm()
        {
            // A negative index means nothing is selected, including when the fallback station text
            // was not found.
            if (cboStation.SelectedIndex < 0)
            {
                COM.UI.ShowMessageBox("Please select a Station.", "Station required", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cboStation.Focus();
                return false;
            }
            DateTime date = datDate.Value;
            if (datStart.Checked)
            {
                start = datStart.Value;
                // Seconds are dropped: choosing day D and a picker time of 14:37:52 gives D at
                // 14:37:00.
                start = new DateTime(date.Year, date.Month, date.Day, start.Value.Hour, start.Value.Minute, 0);
            }
            else
            {
                start = null;
            }
            if (datEnd.Checked)
            {
                end = datEnd.Value;
                end = new DateTime(date.Year, date.Month, date.Day, end.Value.Hour, end.Value.Minute, 0);
            }
            else
            {
                end = null;
            }
            // Both times lie on the same day, so an end earlier than or equal to the start is
            // refused; when either box is unchecked the comparison is skipped.
            if (datStart.Checked & datEnd.Checked && (start >= end))
            {
                COM.UI.ShowMessageBox("Start Time must be before End Time.", "Invalid Start Time", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Check for existing Timesheet
            if (DAL.StaffTimesheet.ExistsByStartEnd(staff_timesheet_id, staff_id, start, end))
            {
                // The current entry id is passed along with the staff id and the two times.
                COM.UI.ShowMessageBox("A timesheet entry already exists between the Start Time and End Time. Edit the conflicting Timesheet entry first, then try again.", "Timesheet Conflict", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
        //Home UI Procedures
        private void btnSave_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnSave_Click(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e != null ? e.ToString() : null) + ")");
            if (!ValidateForm())
            {
                return;
            }
            // In add mode the id returned by Add replaces zero, so the field holds the new entry's
            // id when the form closes; byte.Parse throws if the selected value is not a whole
            // number from 0 to 255.
            if (staff_timesheet_id == 0)
            {
                // Add
                staff_timesheet_id = DAL.StaffTimesheet.Add(staff_id, Main.session_id, byte.Parse(cboStation.SelectedValue.ToString()), start, end, false);
            }
            else
            {
                // Edit
                DAL.StaffTimesheet.Edit(staff_id, byte.Parse(cboStation.SelectedValue.ToString()), start, end, staff_timesheet_id, false);
            }
            // Set only after the add or edit call returns, so a call that throws leaves saved
            // false.
            saved = true;
            Close();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            _log.Debug(".btnCancel_Click(sender:" + (sender != null ? sender.ToString() : null) + ",e:" + (e != null ? e.ToString() : null) + ")");
            // Closing here discards control changes; nothing is written to the data layer.
            saved = false;
            Close();
        }
    }
}
