namespace PriroZa
{
    partial class ManageStaffTimesheetEdit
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
            this.timesheetHeader = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.btnSave = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnCancel = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.datDate = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.lblStaff = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.datStart = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.datEnd = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.cboStation = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.lblTimesheetLastModified = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel23 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            ((System.ComponentModel.ISupportInitialize)(this.timesheetHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timesheetHeader.Panel)).BeginInit();
            this.timesheetHeader.Panel.SuspendLayout();
            this.timesheetHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboStation)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonLabel1
            // 
            kryptonLabel1.Location = new System.Drawing.Point(13, 186);
            kryptonLabel1.Margin = new System.Windows.Forms.Padding(4);
            kryptonLabel1.Name = "kryptonLabel1";
            kryptonLabel1.Size = new System.Drawing.Size(127, 24);
            kryptonLabel1.TabIndex = 105;
            kryptonLabel1.Values.Text = "Last Modified At:";
            // 
            // kryptonWrapLabel3
            // 
            kryptonWrapLabel3.Font = new System.Drawing.Font("Segoe UI", 9F);
            kryptonWrapLabel3.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            kryptonWrapLabel3.Location = new System.Drawing.Point(13, 151);
            kryptonWrapLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            kryptonWrapLabel3.Name = "kryptonWrapLabel3";
            kryptonWrapLabel3.Size = new System.Drawing.Size(74, 20);
            kryptonWrapLabel3.Text = "End Time:";
            // 
            // kryptonWrapLabel5
            // 
            kryptonWrapLabel5.Font = new System.Drawing.Font("Segoe UI", 9F);
            kryptonWrapLabel5.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            kryptonWrapLabel5.Location = new System.Drawing.Point(13, 49);
            kryptonWrapLabel5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            kryptonWrapLabel5.Name = "kryptonWrapLabel5";
            kryptonWrapLabel5.Size = new System.Drawing.Size(59, 20);
            kryptonWrapLabel5.Text = "Station:";
            // 
            // kryptonWrapLabel1
            // 
            kryptonWrapLabel1.Font = new System.Drawing.Font("Segoe UI", 9F);
            kryptonWrapLabel1.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            kryptonWrapLabel1.Location = new System.Drawing.Point(13, 82);
            kryptonWrapLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            kryptonWrapLabel1.Name = "kryptonWrapLabel1";
            kryptonWrapLabel1.Size = new System.Drawing.Size(44, 20);
            kryptonWrapLabel1.Text = "Date:";
            // 
            // kryptonWrapLabel4
            // 
            kryptonWrapLabel4.Font = new System.Drawing.Font("Segoe UI", 9F);
            kryptonWrapLabel4.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            kryptonWrapLabel4.Location = new System.Drawing.Point(13, 117);
            kryptonWrapLabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            kryptonWrapLabel4.Name = "kryptonWrapLabel4";
            kryptonWrapLabel4.Size = new System.Drawing.Size(80, 20);
            kryptonWrapLabel4.Text = "Start Time:";
            // 
            // kryptonWrapLabel23
            // 
            kryptonWrapLabel23.Font = new System.Drawing.Font("Segoe UI", 9F);
            kryptonWrapLabel23.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            kryptonWrapLabel23.Location = new System.Drawing.Point(13, 14);
            kryptonWrapLabel23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            kryptonWrapLabel23.Name = "kryptonWrapLabel23";
            kryptonWrapLabel23.Size = new System.Drawing.Size(103, 20);
            kryptonWrapLabel23.Text = "Staff member:";
            // 
            // timesheetHeader
            // 
            this.timesheetHeader.AllowButtonSpecToolTips = true;
            this.timesheetHeader.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.btnSave,
            this.btnCancel});
            this.timesheetHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timesheetHeader.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.timesheetHeader.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.timesheetHeader.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
            this.timesheetHeader.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.DockActive;
            this.timesheetHeader.Location = new System.Drawing.Point(0, 0);
            this.timesheetHeader.Margin = new System.Windows.Forms.Padding(4);
            this.timesheetHeader.Name = "timesheetHeader";
            // 
            // timesheetHeader.Panel
            // 
            this.timesheetHeader.Panel.Controls.Add(this.datDate);
            this.timesheetHeader.Panel.Controls.Add(this.lblStaff);
            this.timesheetHeader.Panel.Controls.Add(this.datStart);
            this.timesheetHeader.Panel.Controls.Add(this.datEnd);
            this.timesheetHeader.Panel.Controls.Add(kryptonWrapLabel3);
            this.timesheetHeader.Panel.Controls.Add(this.cboStation);
            this.timesheetHeader.Panel.Controls.Add(kryptonWrapLabel5);
            this.timesheetHeader.Panel.Controls.Add(kryptonWrapLabel1);
            this.timesheetHeader.Panel.Controls.Add(kryptonWrapLabel4);
            this.timesheetHeader.Panel.Controls.Add(kryptonWrapLabel23);
            this.timesheetHeader.Panel.Controls.Add(this.lblTimesheetLastModified);
            this.timesheetHeader.Panel.Controls.Add(kryptonLabel1);
            this.timesheetHeader.Size = new System.Drawing.Size(663, 336);
            this.timesheetHeader.StateCommon.HeaderSecondary.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.timesheetHeader.TabIndex = 10;
            this.timesheetHeader.ValuesPrimary.Heading = "Add";
            this.timesheetHeader.ValuesPrimary.Image = global::PriroZa.Properties.Resources.stafftimesheet;
            this.timesheetHeader.ValuesSecondary.Description = "Uncheck Start Time if the Timesheet entry should start with the Session.\r\nUncheck End Time if the Timesheet entry should end with the Session.\r\n";
            this.timesheetHeader.ValuesSecondary.Heading = "";
            // 
            // btnSave
            // 
            this.btnSave.Image = global::PriroZa.Properties.Resources.syssave;
            this.btnSave.ToolTipBody = "Click here to Save this Timesheet entry.\r\nYou will return to the previous screen.";
            this.btnSave.ToolTipImage = global::PriroZa.Properties.Resources.syssave;
            this.btnSave.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnSave.ToolTipTitle = "Save";
            this.btnSave.UniqueName = "BBDF8C35016F458C4999632EAAC8316F";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = global::PriroZa.Properties.Resources.syscancel;
            this.btnCancel.ToolTipBody = "Click here to Cancel any changes made to this Timesheet entry since the last save.\r\nYou will return to the previous screen.";
            this.btnCancel.ToolTipImage = global::PriroZa.Properties.Resources.syscancel;
            this.btnCancel.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.btnCancel.ToolTipTitle = "Cancel";
            this.btnCancel.UniqueName = "D4F5C97B6BD34BF5BC918A7DB6C8E082";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // datDate
            // 
            this.datDate.AutoShift = true;
            this.datDate.CalendarFirstDayOfWeek = System.Windows.Forms.Day.Sunday;
            this.datDate.CalendarTodayDate = new System.DateTime(2016, 11, 7, 0, 0, 0, 0);
            this.datDate.Checked = false;
            this.datDate.CustomFormat = "dd MMMM yyyy";
            this.datDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datDate.Location = new System.Drawing.Point(165, 80);
            this.datDate.Margin = new System.Windows.Forms.Padding(4);
            this.datDate.MaxDate = new System.DateTime(2030, 12, 31, 0, 0, 0, 0);
            this.datDate.MinDate = new System.DateTime(2019, 11, 1, 0, 0, 0, 0);
            this.datDate.Name = "datDate";
            this.datDate.Size = new System.Drawing.Size(172, 25);
            this.datDate.TabIndex = 2;
            // 
            // lblStaff
            // 
            this.lblStaff.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblStaff.ForeColor = System.Drawing.Color.FromArgb(30, 57, 91);
            this.lblStaff.Location = new System.Drawing.Point(165, 14);
            this.lblStaff.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStaff.Name = "lblStaff";
            this.lblStaff.Size = new System.Drawing.Size(69, 20);
            this.lblStaff.Text = "Fullname";
            // 
            // datStart
            // 
            this.datStart.AutoShift = true;
            this.datStart.CalendarFirstDayOfWeek = System.Windows.Forms.Day.Sunday;
            this.datStart.CalendarTodayDate = new System.DateTime(2016, 11, 7, 0, 0, 0, 0);
            this.datStart.Checked = false;
            this.datStart.CustomFormat = "HH:mm";
            this.datStart.CustomNullText = "Session Start";
            this.datStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datStart.Location = new System.Drawing.Point(165, 113);
            this.datStart.Margin = new System.Windows.Forms.Padding(4);
            this.datStart.MaxDate = new System.DateTime(2020, 12, 31, 0, 0, 0, 0);
            this.datStart.MinDate = new System.DateTime(2016, 11, 1, 0, 0, 0, 0);
            this.datStart.Name = "datStart";
            this.datStart.ShowCheckBox = true;
            this.datStart.ShowUpDown = true;
            this.datStart.Size = new System.Drawing.Size(172, 25);
            this.datStart.TabIndex = 3;
            // 
            // datEnd
            // 
            this.datEnd.CalendarFirstDayOfWeek = System.Windows.Forms.Day.Sunday;
            this.datEnd.CalendarTodayDate = new System.DateTime(2016, 11, 7, 0, 0, 0, 0);
            this.datEnd.Checked = false;
            this.datEnd.CustomFormat = "HH:mm";
            this.datEnd.CustomNullText = "Session End";
            this.datEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datEnd.Location = new System.Drawing.Point(165, 148);
            this.datEnd.Margin = new System.Windows.Forms.Padding(4);
            this.datEnd.MaxDate = new System.DateTime(2018, 12, 31, 0, 0, 0, 0);
            this.datEnd.MinDate = new System.DateTime(2016, 11, 1, 0, 0, 0, 0);
            this.datEnd.Name = "datEnd";
            this.datEnd.ShowCheckBox = true;
            this.datEnd.ShowUpDown = true;
            this.datEnd.Size = new System.Drawing.Size(172, 25);
            this.datEnd.TabIndex = 4;
            // 
            // cboStation
            // 
            this.cboStation.DropDownWidth = 50;
            this.cboStation.Location = new System.Drawing.Point(165, 47);
            this.cboStation.Margin = new System.Windows.Forms.Padding(4);
            this.cboStation.Name = "cboStation";
            this.cboStation.Size = new System.Drawing.Size(88, 25);
            this.cboStation.TabIndex = 1;
            // 
            // lblTimesheetLastModified
            // 
            this.lblTimesheetLastModified.Location = new System.Drawing.Point(165, 186);
            this.lblTimesheetLastModified.Margin = new System.Windows.Forms.Padding(4);
            this.lblTimesheetLastModified.Name = "lblTimesheetLastModified";
            this.lblTimesheetLastModified.Size = new System.Drawing.Size(159, 24);
            this.lblTimesheetLastModified.TabIndex = 106;
            this.lblTimesheetLastModified.Values.Text = "07:59 25 August 1979";
            // 
            // ManageStaffTimesheetEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(663, 336);
            this.Controls.Add(this.timesheetHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManageStaffTimesheetEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ManageStaffEdit";
            this.Load += new System.EventHandler(this.ManageStaffTimesheetEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.timesheetHeader.Panel)).EndInit();
            this.timesheetHeader.Panel.ResumeLayout(false);
            this.timesheetHeader.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timesheetHeader)).EndInit();
            this.timesheetHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboStation)).EndInit();
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup timesheetHeader;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnSave;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblTimesheetLastModified;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cboStation;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker datEnd;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel lblStaff;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker datStart;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker datDate;
    }
}
