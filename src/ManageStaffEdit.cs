/*
 * A borderless dialog that adds a new staff record or edits an existing one. The constructor
 * stores the staff id, where zero selects add mode. The Load handler fills the station list, then
 * either blanks every field or copies them from the row that Staff.GetByID returns. Save runs
 * ValidateForm, which stops at the first failing check, shows a message and focuses the offending
 * box; it then calls Staff.AddStaff or Staff.EditStaff and sets saved before closing. Cancel
 * clears saved, and both fields are internal so the opener can read them afterwards.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using PriroZa.COM;
using PriroZa.DAL;
using ComponentFactory.Krypton.Toolkit;
using System.Reflection;
using log4net;

namespace PriroZa
{
    internal class ManageStaffEdit : Form
    {
        private static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Zero means add mode in both Load and Save, and is also what Staff.ExistsByStaffNo
        /// receives then. After a successful add it holds the id that AddStaff returned.
        /// </summary>
        internal int staff_id = 0;
        /// <summary>
        /// Set only in edit mode, from the trimmed stored tag. ValidateForm skips the parse and the
        /// uniqueness lookup when the typed tag equals it, so a member can keep their own tag. In
        /// add mode it stays null, so any non-empty tag is checked.
        /// </summary>
        internal string originalTagNumber;
        /// <summary>
        /// True only once the add or edit call has returned without throwing.
        /// </summary>
        internal bool saved = false;

        public ManageStaffEdit(int instaff_id)
        {
            _log.Debug(".ManageStaffEdit()");

            this.staff_id = instaff_id;

            InitializeComponent();
        }

		#region Event Handlers

		private void ManageStaffEdit_Load(object sender, EventArgs e)
		{
            _log.Debug(".ManageStaffEdit_Load(sender:" + sender?.ToString() + ",e:" + e?.ToString() + ")");

            // Index 0 of this list serves as the fallback selection below. btnSave_Click also maps
            // index 0 to station 0 when editing.
            cboStartStation.DataSource = Stations.GetStationsWithNull(Main.session_id, true);
            cboStartStation.DisplayMember = "display";
            cboStartStation.ValueMember = "value";
            if (staff_id == 0)
            {
                staffHeader.ValuesPrimary.Heading = "Add Staff";
                txtNo.Text = string.Empty;
                txtName.Text = string.Empty;
                txtSurname.Text = string.Empty;
                txtId.Text = string.Empty;
                txtTagNumber.Text = string.Empty;
                txtRfText.Text = string.Empty;
                chkEnabled.Checked = true;
                cboStartStation.SelectedIndex = 0;
                txtRfText.Enabled = false;
                lblStaffLastModified.Visible= false;
            }
            else
            {
                staffHeader.ValuesPrimary.Heading = "Edit Staff";
                DataRow drStaff = Staff.GetByID(staff_id);
                txtNo.Text = drStaff["staff_no"].ToString();
                txtName.Text = drStaff["first_name"].ToString().Trim();
                txtSurname.Text = drStaff["last_name"].ToString().Trim();
                txtId.Text = drStaff["idno"].ToString().Trim();
                chkEnabled.Checked = bool.Parse(drStaff["enabled"].ToString());
                txtTagNumber.Text = drStaff["rfid_number"].ToString().Trim();
                // Kept apart from the textbox so that later typing does not move the baseline the
                // uniqueness check compares against.
                originalTagNumber = drStaff["rfid_number"].ToString().Trim();
                txtRfText.Text = drStaff["rftag"].ToString().Trim();
                if (string.IsNullOrEmpty(drStaff["startStation"].ToString()))
                {
                    cboStartStation.SelectedIndex = 0;
                }
                else
                {
                    // FindStringExact matches display text, so the stored startStation must equal
                    // a displayed entry. When nothing matches it returns -1, and the next check
                    // falls back to index 0.
                    this.cboStartStation.SelectedIndex = this.cboStartStation.FindStringExact(drStaff["startStation"].ToString());
                    if (cboStartStation.SelectedIndex == -1)
                    {
                        cboStartStation.SelectedIndex = 0;
                    }
                }

                lblStaffLastModified.Text = drStaff["modified_datetime"].ToString();
                lblStaffLastModified.Visible = true;
            }

            this.txtNo.Focus();
        }

        #endregion

        #region Component Event Handlers

        bool ValidateForm()
		{
			if (string.IsNullOrEmpty(txtNo.Text))
			{
				UI.ShowMessageBox("Please enter a Staff Number!", "Staff Number required", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNo.Focus();
				return false;
			}

			int intStaffNo;
			// The TryParse result is ignored; a failed parse leaves 0. The round-trip comparison
			// then rejects anything that is not canonical integer text: "007" parses to 7 and "7"
			// != "007", "abc" gives "0" != "abc", and only the literal "0" survives as zero.
			int.TryParse(txtNo.Text, out intStaffNo);
			if (intStaffNo.ToString() != txtNo.Text)
			{
				UI.ShowMessageBox("Staff Number must be an Integer Number", "Invalid Staff Number", MessageBoxButtons.OK, MessageBoxIcon.Error);
				txtNo.Focus();
				return false;
			}

            int existingStaffId;
            if (Staff.ExistsByStaffNo(intStaffNo, staff_id, out existingStaffId))
			{
				UI.ShowMessageBox("Staff Number already exists! Either edit the existing Staff member or enter a unique Staff Number.", "Staff Number not unique", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtNo.Focus();
				return false;
			}
			// IsNullOrEmpty lets whitespace-only text through, and Save trims it to an empty
			// string.
			if (string.IsNullOrEmpty(txtName.Text))
			{
				UI.ShowMessageBox("Please enter a First Name!", "First Name required", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtName.Focus();
				return false;
			}
			if (string.IsNullOrEmpty(txtSurname.Text))
			{
				UI.ShowMessageBox("Please enter a Last Name!", "Last Name required", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtSurname.Focus();
				return false;

			}

			// The tag is optional. When it is present, its untrimmed length must be 7 to 10
			// characters, while the textbox itself accepts up to 15.
			if (!string.IsNullOrEmpty(txtTagNumber.Text))
			{
				if (txtTagNumber.Text.Length < 7)
				{
					UI.ShowMessageBox("A tag number will be at least 7 digits long", "Invalid Tag Number", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					txtTagNumber.Focus();
					return false;

				}

				if (txtTagNumber.Text.Length > 10)
				{
					UI.ShowMessageBox("A tag number cannot be more than 10 digits", "Invalid Tag Number", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					txtTagNumber.Focus();
					return false;
				}

                try
                {
                    // From here on the trimmed text is used, so the length checks above and this
                    // comparison can see different strings when spaces are typed.
                    if (!string.IsNullOrEmpty(txtTagNumber.Text.Trim())
                    && !txtTagNumber.Text.Trim().Equals(originalTagNumber))
                    {
                        long transponderNo;
                        // Any number of up to 10 digits, such as "3000000000", parses as a long.
                        bool successfulParse = long.TryParse(txtTagNumber.Text.Trim(), out transponderNo);
                        if (!successfulParse)
                        {
                            UI.ShowMessageBox("Please enter a 7 digit long tag number", "Invalid Tag Number", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtTagNumber.Focus();
                            return false;
                        }

                        // The parse above succeeded, so this long.Parse of the same trimmed
                        // text cannot fail. Uniqueness is checked on the derived tag code, not on
                        // the typed number.
                        DataTable dtStaff = Staff.GetByRFTag(Globals.getRFIDHex(long.Parse(txtTagNumber.Text.Trim())));
                        // Any matching row means the tag is taken. The member's own unchanged tag
                        // never reaches this point because of the originalTagNumber comparison.
                        if (dtStaff.Rows.Count > 0)
                        {
                            UI.ShowMessageBox("This tag number is already in use", "Invalid Tag Number", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtTagNumber.Focus();
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from getRFIDHex or GetByRFTag surface only as their message and
                    // fail validation like a bad tag.
                    UI.ShowMessageBox(ex.Message, "Invalid Tag Number", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtTagNumber.Focus();
                    return false;
                }
			}
			return true;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
            _log.Debug(".btnSave_Click(sender:" + sender?.ToString() + ",e:" + e?.ToString() + ")");

            if (!ValidateForm())
            {
                return;
            }

            string rfTag = "";

            // After validation a non-empty tag has at least 7 characters, so this branch runs for
            // every entered tag. An empty tag leaves rfTag as "".
            if (txtTagNumber.Text.Length > 5)
            {
                rfTag = Globals.getRFIDHex(long.Parse(txtTagNumber.Text.Trim()));
            }
            if (staff_id == 0)
            {
                // Unlike the edit branch, add parses SelectedValue directly even at index 0, so
                // that entry's value must be integer text.
                staff_id = Staff.AddStaff(int.Parse(txtNo.Text), txtName.Text.Trim(), txtSurname.Text.Trim(), txtId.Text.Trim(), int.Parse(cboStartStation.SelectedValue.ToString()), chkEnabled.Checked, rfTag, txtTagNumber.Text.Trim());
            }
            else
            {
                int input_start_station;
                // Index 0 is sent as station 0 without reading its SelectedValue.
                if (cboStartStation.SelectedIndex == 0)
                {
                    input_start_station = 0;
                }
                else
                {
                    input_start_station = int.Parse(cboStartStation.SelectedValue.ToString());
                }
                    
                Staff.EditStaff(int.Parse(this.txtNo.Text), this.txtName.Text.Trim(), this.txtSurname.Text.Trim(), this.txtId.Text.Trim(), input_start_station, this.chkEnabled.Checked, this.staff_id, rfTag, this.txtTagNumber.Text.Trim());
            }
            // Reached only if the add or edit call returned. An exception there leaves saved false
            // and the form open.
            this.saved = true;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
            _log.Debug(".btnCancel_Click(sender:" + sender?.ToString() + ",e:" + e?.ToString() + ")");

            // Nothing is written to the database on this path.
            this.saved = false;
			Close();
		}

        #endregion

        #region Krypton Component Event Handlers


        private void kryptonWrapLabel6_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region Dispose

        /// <summary>
        /// components is never assigned in this class, so only base.Dispose does work here.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// The header group fills the borderless form and hosts Save and Cancel as button specs.
        /// Load either overwrites or hides lblStaffLastModified's text.
        /// </summary>
        private void InitializeComponent()
        {
            this.staffHeader = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.btnSave = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnCancel = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.txtRfText = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtTagNumber = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonWrapLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.chkEnabled = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonWrapLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.cboStartStation = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.txtId = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonWrapLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.txtSurname = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonWrapLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.txtName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonWrapLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.kryptonWrapLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.txtNo = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonWrapLabel23 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.lblStaffLastModified = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.staffHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.staffHeader.Panel)).BeginInit();
            this.staffHeader.Panel.SuspendLayout();
            this.staffHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboStartStation)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonLabel1
            // 
            kryptonLabel1.Location = new System.Drawing.Point(8, 201);
            kryptonLabel1.Name = "kryptonLabel1";
            kryptonLabel1.Size = new System.Drawing.Size(103, 20);
            kryptonLabel1.TabIndex = 105;
            kryptonLabel1.Values.Text = "Last Modified At:";
            // 
            // staffHeader
            // 
            this.staffHeader.AllowButtonSpecToolTips = true;
            this.staffHeader.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.btnSave,
            this.btnCancel});
            this.staffHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.staffHeader.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.staffHeader.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.PanelAlternate;
            this.staffHeader.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
            this.staffHeader.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.DockInactive;
            this.staffHeader.Location = new System.Drawing.Point(0, 0);
            this.staffHeader.Name = "staffHeader";
            // 
            // staffHeader.Panel
            // 
            this.staffHeader.Panel.Controls.Add(this.txtRfText);
            this.staffHeader.Panel.Controls.Add(this.txtTagNumber);
            this.staffHeader.Panel.Controls.Add(this.kryptonWrapLabel6);
            this.staffHeader.Panel.Controls.Add(this.chkEnabled);
            this.staffHeader.Panel.Controls.Add(this.kryptonWrapLabel3);
            this.staffHeader.Panel.Controls.Add(this.cboStartStation);
            this.staffHeader.Panel.Controls.Add(this.txtId);
            this.staffHeader.Panel.Controls.Add(this.kryptonWrapLabel5);
            this.staffHeader.Panel.Controls.Add(this.txtSurname);
            this.staffHeader.Panel.Controls.Add(this.kryptonWrapLabel2);
            this.staffHeader.Panel.Controls.Add(this.txtName);
            this.staffHeader.Panel.Controls.Add(this.kryptonWrapLabel1);
            this.staffHeader.Panel.Controls.Add(this.kryptonWrapLabel4);
            this.staffHeader.Panel.Controls.Add(this.txtNo);
            this.staffHeader.Panel.Controls.Add(this.kryptonWrapLabel23);
            this.staffHeader.Panel.Controls.Add(this.lblStaffLastModified);
            this.staffHeader.Panel.Controls.Add(kryptonLabel1);
            this.staffHeader.Size = new System.Drawing.Size(477, 314);
            this.staffHeader.StateCommon.HeaderSecondary.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.staffHeader.TabIndex = 10;
            this.staffHeader.ValuesPrimary.Heading = "Add";
            this.staffHeader.ValuesPrimary.Image = global::PriroZa.Properties.Resources.staff;
            this.staffHeader.ValuesSecondary.Description = "Starting Station will only take effect in the next Session.";
            this.staffHeader.ValuesSecondary.Heading = "";
            // 
            // btnSave
            // 
            this.btnSave.Image = global::PriroZa.Properties.Resources.syssave;
            this.btnSave.ToolTipBody = "Click here to Save this Staff member.\r\nYou will return to the previous screen.";
            this.btnSave.ToolTipImage = global::PriroZa.Properties.Resources.syssave;
            this.btnSave.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.btnSave.ToolTipTitle = "Save";
            this.btnSave.UniqueName = "BBDF8C35016F458C4999632EAAC8316F";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = global::PriroZa.Properties.Resources.syscancel;
            this.btnCancel.ToolTipBody = "Click here to Cancel any changes made to this Staff member since the last save.\r\nY" +
    "ou will return to the previous screen.";
            this.btnCancel.ToolTipImage = global::PriroZa.Properties.Resources.syscancel;
            this.btnCancel.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.btnCancel.ToolTipTitle = "Cancel";
            this.btnCancel.UniqueName = "D4F5C97B6BD34BF5BC918A7DB6C8E082";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtRfText
            // 
            this.txtRfText.Enabled = false;
            this.txtRfText.Location = new System.Drawing.Point(282, 152);
            this.txtRfText.MaxLength = 15;
            this.txtRfText.Name = "txtRfText";
            this.txtRfText.Size = new System.Drawing.Size(150, 23);
            this.txtRfText.TabIndex = 175;
            this.txtRfText.WordWrap = false;
            // 
            // txtTagNumber
            // 
            this.txtTagNumber.Location = new System.Drawing.Point(126, 152);
            this.txtTagNumber.MaxLength = 15;
            this.txtTagNumber.Name = "txtTagNumber";
            this.txtTagNumber.Size = new System.Drawing.Size(150, 23);
            this.txtTagNumber.TabIndex = 174;
            this.txtTagNumber.WordWrap = false;
            // 
            // kryptonWrapLabel6
            // 
            this.kryptonWrapLabel6.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel6.Location = new System.Drawing.Point(10, 152);
            this.kryptonWrapLabel6.Name = "kryptonWrapLabel6";
            this.kryptonWrapLabel6.Size = new System.Drawing.Size(75, 15);
            this.kryptonWrapLabel6.Text = "Tag Number:";
            this.kryptonWrapLabel6.Click += new System.EventHandler(this.kryptonWrapLabel6_Click);
            // 
            // chkEnabled
            // 
            this.chkEnabled.Location = new System.Drawing.Point(126, 181);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(19, 13);
            this.chkEnabled.TabIndex = 150;
            this.chkEnabled.Values.Text = "";
            // 
            // kryptonWrapLabel3
            // 
            this.kryptonWrapLabel3.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel3.Location = new System.Drawing.Point(12, 179);
            this.kryptonWrapLabel3.Name = "kryptonWrapLabel3";
            this.kryptonWrapLabel3.Size = new System.Drawing.Size(52, 15);
            this.kryptonWrapLabel3.Text = "Enabled:";
            // 
            // cboStartStation
            // 
            this.cboStartStation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStartStation.DropDownWidth = 50;
            this.cboStartStation.Location = new System.Drawing.Point(124, 123);
            this.cboStartStation.Name = "cboStartStation";
            this.cboStartStation.Size = new System.Drawing.Size(66, 21);
            this.cboStartStation.TabIndex = 142;
            // 
            // txtId
            // 
            this.txtId.Location = new System.Drawing.Point(124, 94);
            this.txtId.MaxLength = 15;
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(150, 23);
            this.txtId.TabIndex = 136;
            // 
            // kryptonWrapLabel5
            // 
            this.kryptonWrapLabel5.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel5.Location = new System.Drawing.Point(10, 95);
            this.kryptonWrapLabel5.Name = "kryptonWrapLabel5";
            this.kryptonWrapLabel5.Size = new System.Drawing.Size(68, 15);
            this.kryptonWrapLabel5.Text = "ID Number:";
            // 
            // txtSurname
            // 
            this.txtSurname.Location = new System.Drawing.Point(124, 65);
            this.txtSurname.MaxLength = 50;
            this.txtSurname.Name = "txtSurname";
            this.txtSurname.Size = new System.Drawing.Size(339, 23);
            this.txtSurname.TabIndex = 134;
            // 
            // kryptonWrapLabel2
            // 
            this.kryptonWrapLabel2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel2.Location = new System.Drawing.Point(10, 67);
            this.kryptonWrapLabel2.Name = "kryptonWrapLabel2";
            this.kryptonWrapLabel2.Size = new System.Drawing.Size(57, 15);
            this.kryptonWrapLabel2.Text = "Surname:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(124, 36);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(339, 23);
            this.txtName.TabIndex = 133;
            // 
            // kryptonWrapLabel1
            // 
            this.kryptonWrapLabel1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel1.Location = new System.Drawing.Point(10, 39);
            this.kryptonWrapLabel1.Name = "kryptonWrapLabel1";
            this.kryptonWrapLabel1.Size = new System.Drawing.Size(42, 15);
            this.kryptonWrapLabel1.Text = "Name:";
            // 
            // kryptonWrapLabel4
            // 
            this.kryptonWrapLabel4.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel4.Location = new System.Drawing.Point(10, 123);
            this.kryptonWrapLabel4.Name = "kryptonWrapLabel4";
            this.kryptonWrapLabel4.Size = new System.Drawing.Size(91, 15);
            this.kryptonWrapLabel4.Text = "Starting Station:";
            // 
            // txtNo
            // 
            this.txtNo.Location = new System.Drawing.Point(124, 7);
            this.txtNo.Name = "txtNo";
            this.txtNo.Size = new System.Drawing.Size(150, 23);
            this.txtNo.TabIndex = 131;
            // 
            // kryptonWrapLabel23
            // 
            this.kryptonWrapLabel23.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kryptonWrapLabel23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel23.Location = new System.Drawing.Point(10, 11);
            this.kryptonWrapLabel23.Name = "kryptonWrapLabel23";
            this.kryptonWrapLabel23.Size = new System.Drawing.Size(109, 15);
            this.kryptonWrapLabel23.Text = "Reference Number:";
            // 
            // lblStaffLastModified
            // 
            this.lblStaffLastModified.Location = new System.Drawing.Point(122, 201);
            this.lblStaffLastModified.Name = "lblStaffLastModified";
            this.lblStaffLastModified.Size = new System.Drawing.Size(129, 20);
            this.lblStaffLastModified.TabIndex = 106;
            this.lblStaffLastModified.Values.Text = "07:59 25 August 1979";
            // 
            // ManageStaffEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(477, 314);
            this.Controls.Add(this.staffHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManageStaffEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ManageStaffEdit";
            this.Load += new System.EventHandler(this.ManageStaffEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.staffHeader.Panel)).EndInit();
            this.staffHeader.Panel.ResumeLayout(false);
            this.staffHeader.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.staffHeader)).EndInit();
            this.staffHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboStartStation)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Private member variables

        private IContainer components = null;
        private KryptonHeaderGroup staffHeader;
        private ButtonSpecHeaderGroup btnSave;
        private ButtonSpecHeaderGroup btnCancel;
        private KryptonLabel lblStaffLastModified;
		private KryptonTextBox txtId;
		private KryptonWrapLabel kryptonWrapLabel5;
		private KryptonTextBox txtSurname;
		private KryptonWrapLabel kryptonWrapLabel2;
		private KryptonTextBox txtName;
		private KryptonWrapLabel kryptonWrapLabel1;
		private KryptonTextBox txtNo;
		private KryptonWrapLabel kryptonWrapLabel23;
		private KryptonWrapLabel kryptonWrapLabel4;
		private KryptonComboBox cboStartStation;
		private KryptonCheckBox chkEnabled;
        private KryptonWrapLabel kryptonWrapLabel3;
        private KryptonWrapLabel kryptonWrapLabel6;
        private KryptonTextBox txtTagNumber;
        private KryptonTextBox txtRfText;

        #endregion
    }
}
