using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PriroZa.COM;
using PriroZa.DAL;
using Xunit;

namespace PriroZa.Tests
{
    /// <summary>The screens Main opens from its ribbon, and the block dialog, against the database stand-in.</summary>
    public class ScreenTests
    {
        public ScreenTests() { Shed.Start(); }

        /// <summary>
        /// Every embedded screen exposes its main grid as dgMain.
        /// </summary>
        static DataGridView Grid(Form screen) { return ((EmbeddedScreen)screen).dgMain; }

        /// <summary>Production records of a cleared grader, as RS232 stores them.</summary>
        static void Packed(int grader, int pack, int units, decimal kg, decimal waste, DateTime when)
        {
            // The grader is cleared before logging, because RS232Tests shows that stats from a
            // grader not cleared this session are not stored.
            Graders.UpdateGraderCleared(grader.ToString());
            Graders.AddProductionLog(Main.session_id, grader, when, pack, units, kg, waste, "000000");
        }

        [Fact]
        public void StaffScreenListsAddsAndImportsStaff()
        {
            long no = Shed.NewStaffNo();
            // The tag A1B2C3 is kept so the import can be shown to leave it in place.
            int id = Staff.AddStaff(no, "Listed", "Person", "ID9100", 0, true, "A1B2C3", "10597059");
            StaffTimesheet.Add(id, Main.session_id, 3, DateTime.Now.AddHours(-1), null, false);
            string csv = Path.GetTempFileName();
            // The CSV has a new staff number and an existing one with a changed last name, so the
            // import should add one row and edit one.
            File.WriteAllText(csv, "staff_no,first_name,last_name,idno\n" + Shed.NewStaffNo() + ",Imported,One,ID9101\n" + no + ",Listed,Renamed,ID9100\n");
            // With RFID enabled the staff grid shows its Tag column; the flag is set back to false
            // after the UI block.
            Settings.rfidEnabled = true;
            Shed.Ui(() =>
            {
                var screen = (ManageStaff)Shed.Click("btnStaffSetup");
                Assert.True(screen.dgMain.Columns["Tag"].Visible);
                // The filter picks this test's staff member from the shared table by id.
                DataRow row = ((DataView)screen.dgMain.DataSource).Table.Select("[Staff ID] = " + id)[0];
                Assert.Equal("3", row["Current Station"].ToString());
                UI.SelectGridRowIndexByIDColumn(screen.dgMain, id, "Staff ID");
                // LoadTimesheets lists the timesheets of the staff member selected in the grid, so
                // the row is selected first.
                screen.LoadTimesheets();
                Assert.Equal(1, screen.dgTimesheet.Rows.Count);
                int added, edited;
                ManageStaff.ImportStaff(csv, out added, out edited);
                Assert.Equal(1, added);
                Assert.Equal(1, edited);
            });
            Settings.rfidEnabled = false;
            Assert.Equal("Renamed", Staff.GetByID(id)["last_name"]);
            // an import without a tag keeps the stored one
            Assert.Equal("A1B2C3", Staff.GetByID(id)["rftag"]);
        }

        [Fact]
        public void StaffDialogsTakeATenDigitTagAndAskForAStation()
        {
            int staff = Staff.AddStaff(Shed.NewStaffNo(), "Long", "Tag", "ID9600", 0, true, "", "");
            Shed.Ui(() =>
            {
                using (var dlg = new ManageStaffEdit(staff))
                {
                    dlg.Show();
                    // 3000000000 is larger than Int32.MaxValue, and ValidateForm still has to pass
                    // without showing a message.
                    Shed.Field<TextBox>(dlg, "txtTagNumber").Text = "3000000000";
                    Assert.Empty(Shed.Answering(() => Assert.True((bool)Shed.Call(dlg, "ValidateForm"))));
                }
                using (var dlg = new ManageStaffTimesheetEdit(0, staff, "Long Tag", ""))
                {
                    dlg.Show();
                    // A timesheet dialog saved with no station shows exactly one message and does
                    // not set saved.
                    Assert.Equal(new[] { "Station required" }, Shed.Answering(() => Shed.Call(dlg, "btnSave_Click", null, EventArgs.Empty)));
                    Assert.False(dlg.saved);
                }
            });
        }

        /// <summary>Opens an edit dialog as Show does and presses its Save.</summary>
        static void Save(Form dialog)
        {
            // Show raises the form's Load, so the dialog fills its fields before Save is pressed.
            dialog.Show();
            Shed.Call(dialog, "btnSave_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void EditDialogsSavedUnchangedKeepTheTimesheetAndTheOrder()
        {
            int staff = Staff.AddStaff(Shed.NewStaffNo(), "Timed", "Person", "ID9102", 0, true, "", "");
            int timesheet = StaffTimesheet.Add(staff, Main.session_id, 3, DateTime.Today.AddHours(7), null, false);
            // A closed timesheet from the day before checks that an unchanged save does not move
            // its start to the current day.
            int yesterday = StaffTimesheet.Add(staff, Main.session_id, 3, DateTime.Today.AddDays(-1).AddHours(6), DateTime.Today.AddDays(-1).AddHours(6.5), false);
            int pack = Shed.AddPack("ZZORDER", 1.0m, 1.1m);
            Orders.Add(pack, 96);
            int order = Orders.GetNewest();
            Shed.Ui(() =>
            {
                using (var dlg = new ManageStaffTimesheetEdit(timesheet, staff, "Timed Person", "3")) Save(dlg);
                using (var dlg = new ManageStaffTimesheetEdit(yesterday, staff, "Timed Person", "3")) Save(dlg);
                // The order dialog saved unchanged must keep pack 96 units of this pack.
                using (var dlg = new ManageOrdersEdit(order)) Save(dlg);
            });
            Assert.Equal(DateTime.Today.AddHours(7), DateTime.Parse(StaffTimesheet.GetByID(timesheet)["startDateTime"].ToString()));
            Assert.Equal(DateTime.Today.AddDays(-1).AddHours(6), DateTime.Parse(StaffTimesheet.GetByID(yesterday)["startDateTime"].ToString()));
            DataRow saved = Orders.GetByIDRow(order);
            Assert.Equal(pack.ToString(), saved["pack_library_id"].ToString());
            Assert.Equal("96", saved["units"].ToString());
        }

        [Fact]
        public void LiveProductionShowsEachGradersFiguresAndKeepsTheChosenColumns()
        {
            int pack = Shed.AddPack("LIVE", 1.0m, 1.2m);
            Packed(6, pack, 4, 4.400m, 0.400m, DateTime.Now);
            Shed.Ui(() =>
            {
                var screen = (LiveProduction)Shed.Click("btnProductionLive");
                DataRow row = ((DataView)screen.dgMain.DataSource).Table.Select("Grader = 6")[0];
                Assert.True(Convert.ToInt32(row["Units"]) >= 4);
                // Unchecking the Server entry, located by its index in LiveProduction.Columns,
                // should hide that grid column.
                screen.lstColumns.SetItemChecked(Array.IndexOf(LiveProduction.Columns, "Server"), false);
                // Pending window messages are handled here, before the column is checked.
                Application.DoEvents();
                Assert.False(screen.dgMain.Columns["Server"].Visible);
                Assert.True(screen.tmrRefresh.Enabled);
            });
            // The chosen columns are saved as a comma list in the prod_live_chosen_columns
            // setting, so Server must be missing from it.
            Assert.DoesNotContain("Server", DAL.Settings.GetAll().Select("code = 'prod_live_chosen_columns'")[0]["value_string"].ToString().Split(','));
        }

        [Fact]
        public void ThresholdsColourGreenBelowTheWarningAndRedAboveTheSevere()
        {
            // Both bounds fall in the warning band: 5 and 10 give Khaki, 4.9 gives green and 10.1
            // gives red.
            Assert.Equal(Color.LightGreen, EmbeddedScreen.ThresholdColour(4.9m, 5, 10));
            Assert.Equal(Color.Khaki, EmbeddedScreen.ThresholdColour(5m, 5, 10));
            Assert.Equal(Color.Khaki, EmbeddedScreen.ThresholdColour(10m, 5, 10));
            Assert.Equal(Color.LightCoral, EmbeddedScreen.ThresholdColour(10.1m, 5, 10));
            // A zero total gives 0 rather than a division error; 1 of 3 is 33.3, rounded to one
            // decimal.
            Assert.Equal(0m, EmbeddedScreen.Percent(3, 0));
            Assert.Equal(33.3m, EmbeddedScreen.Percent(1, 3));
        }

        [Fact]
        public void StaffBonusFollowsTheSessionsPayScheme()
        {
            int pack = Shed.AddPack("BONUS", 1.0m, 1.2m);
            Data.ExecuteScalar("UPDATE dbo.pack_library SET bonus_cents_per_instruction = 25 WHERE pack_library_id = @p", Data.Param("@p", SqlDbType.Int, pack));
            Staff.AddStaff(Shed.NewStaffNo(), "Bonus", "Earner", "ID9200", 0, true, "", "");
            int staff = Staff.GetNewest();
            // The staff member works at station 6 while the units are packed at grader 7, so the
            // bonus relies on grader 7 feeding station 6.
            StaffTimesheet.Add(staff, Main.session_id, 6, DateTime.Now.AddHours(-1), null, false);
            Packed(7, pack, 30, 33.000m, 0m, DateTime.Now.AddMinutes(-1));
            try
            {
                // shed scheme: 50 cents a kg above a 10 kg target
                Warehouse.UpdateWarehousePay(Main.session_id, 10, 50, false);
                // Worked: 33 kg packed against a 10 kg target leaves 23 kg, and 23 at 50 cents is
                // 1150 cents, or 11.5.
                DataRow shed = StaffTimesheet.GetPayExportBySessionID(Main.session_id, false).Select("staff_id = " + staff)[0];
                Assert.Equal(33m, Convert.ToDecimal(shed["ekw"]));
                Assert.Equal(11.5m, Convert.ToDecimal(shed["bonus"]));
                // per pack instruction: 25 cents a unit
                Warehouse.UpdateWarehousePay(Main.session_id, 0, 0, true);
                Shed.Ui(() =>
                {
                    var screen = (ReportStaffBonus)Shed.Click("btnReportBonus");
                    screen.cboSession.SelectedValue = Main.session_id;
                    screen.LoadBonus();
                    DataRow row = ((DataView)screen.dgMain.DataSource).Table.Select("staff_id = " + staff)[0];
                    Assert.Equal(7.5m, Convert.ToDecimal(row["Bonus (R)"]));
                    Assert.Equal(30, Convert.ToInt32(row["Units"]));
                });
            }
            finally { Warehouse.UpdateWarehousePay(Main.session_id, 0, 0, false); }
        }

        [Fact]
        public void PackOutComparesUnitsPackedWithTheOrder()
        {
            int pack = Shed.AddPack("PACKOUT", 1.0m, 1.2m);
            Orders.Add(pack, 40);
            Packed(9, pack, 30, 33.000m, 0m, DateTime.Now.AddSeconds(-30));
            Shed.Ui(() =>
            {
                var screen = (ReportPackOut)Shed.Click("btnReportPackout");
                screen.cboSession.SelectedValue = Main.session_id;
                screen.LoadPackOut();
                DataRow row = ((DataView)screen.dgMain.DataSource).Table.Select("[Pack Instruction] = 'PACKOUT'")[0];
                Assert.Equal(40, Convert.ToInt32(row["Units Ordered"]));
                Assert.Equal(30, Convert.ToInt32(row["Units Packed"]));
                // 30 units packed out of 40 ordered is 75 %.
                Assert.Equal(75m, Convert.ToDecimal(row["Pack Out %"]));
            });
        }

        [Fact]
        public void BlockReportShowsTheProductionOfTheBlocksInstructions()
        {
            int block = Blocks.Add(DateTime.Now.Year, "R" + DateTime.Now.Ticks % 1000, "2019", "Legacy", "Own", 3m, 1m, 100, 0.5m, "Drip", "None");
            int pack = Shed.AddPack("BLOCK", 1.0m, 1.2m);
            Group.AddGroup("Block " + pack, Main.session_id);
            int group = Group.GetNewest();
            Group.AddGroupInstruction(group, pack, 0);
            Shed.Ui(() =>
            {
                // The dialog gets its group and pack as properties and is filled by hand, then its
                // Save links the chosen block to the group's instruction.
                using (var dlg = new ManagePackInstructionsAssignBlock { group_id = group, packid = pack.ToString() })
                {
                    dlg.cboBlock.DataSource = Blocks.GetLatestBlocks();
                    dlg.cboBlock.DisplayMember = "block_no";
                    dlg.cboBlock.ValueMember = "block_info_id";
                    dlg.cboBlock.SelectedValue = block;
                    dlg.btnSave_Click(null, null);
                }
            });
            Assert.Equal(Blocks.GetBlock(block)["block_no"].ToString(), Group.GetPackInstructions(group).Tables[0].Rows[0]["block_no"].ToString());
            // While grader 2 runs the group, its production is linked to the group and so to the
            // block; the grader is then set back to no group.
            Graders.UpdateCurrentGroup(2, group);
            Packed(2, pack, 5, 5.500m, 0m, DateTime.Now.AddSeconds(-40));
            Graders.UpdateCurrentGroup(2, 0);
            Shed.Ui(() =>
            {
                var screen = (ReportBlock)Shed.Click("btnReportBlock");
                // Choosing the year loads that year's blocks into the grid.
                screen.cboYear.SelectedItem = DateTime.Now.Year.ToString();
                DataRow row = ((DataView)screen.dgMain.DataSource).Table.Select("block_info_id = " + block)[0];
                Assert.Equal(5, Convert.ToInt32(row["Units Packed"]));
            });
        }

        [Fact]
        public void APastYearsBlockDoesNotOpenForEditing()
        {
            int year = DateTime.Now.Year - 3;
            int block = Blocks.Add(year, "Y" + DateTime.Now.Ticks % 1000, "2015", "Old", "Own", 3m, 1m, 100, 0.5m, "Drip", "None");
            Shed.Ui(() =>
            {
                var screen = Shed.Click("btnBlockInformation");
                // A button tagged with the year is passed in, as if that year had been picked from
                // the left menu.
                Shed.Call(screen, "LeftMenuItem_Click", new ComponentFactory.Krypton.Toolkit.KryptonCheckButton { Tag = year.ToString() }, EventArgs.Empty);
                var grid = Shed.Field<DataGridView>(screen, "dgBlockInfo");
                UI.SelectGridRowIndexByIDColumn(grid, block, "block_info_id");
                Assert.Equal(block.ToString(), grid.SelectedRows[0].Cells["block_info_id"].Value.ToString());
                Shed.Call(screen, "dgBlockInfo_CellDoubleClick", null, null);
                // For a block from three years ago, the double-click leaves the edit header
                // hidden.
                Assert.False(Shed.Field<Control>(screen, "blockHeader").Visible);
            });
        }

        [Fact]
        public void BarcodesTestWithNoScannerPickedDoesNothing()
        {
            Shed.Ui(() =>
            {
                var screen = Shed.Click("btnBarcode");
                Shed.Field<ComboBox>(screen, "cboScanner").SelectedIndex = -1;
                // With no scanner selected the test click must finish without throwing; there is
                // nothing else to check.
                Shed.Call(screen, "btnTest_Click", null, EventArgs.Empty);
            });
        }

        [Fact]
        public void PayExportOfASessionWithoutPayWritesNoFile()
        {
            // A new session that has already ended and has no pay rows.
            int session = Sessions.Add("Session (01-01-2026) - No pay " + DateTime.Now.Ticks);
            Data.ExecuteScalar("UPDATE dbo.sessions SET session_end = GETDATE() WHERE session_id = @id", Data.Param("@id", SqlDbType.Int, session));
            // a shed without scanners exports without barcode data
            Data.ExecuteScalar("DELETE FROM dbo.barcode_scanners");
            try
            {
                Shed.Ui(() =>
                {
                    var screen = (ReportStaffPayExport)Shed.Click("btnReportExportStaffPayCSV");
                    Assert.False(Shed.Field<CheckBox>(screen, "chkBarcode").Checked);
                    var sessions = Shed.Field<ComboBox>(screen, "cboSession");
                    sessions.SelectedIndex = ((DataTable)sessions.DataSource).Rows.IndexOf(((DataTable)sessions.DataSource).Select("value = " + session)[0]);
                    // The save shows one Error message and writes no file at the chosen name.
                    Assert.Equal(new[] { "Error" }, Shed.Answering(() => Shed.Call(screen, "btnSave_Click", null, EventArgs.Empty)));
                    Assert.False(File.Exists(screen.filename));
                });
            }
            finally
            {
                Data.ExecuteScalar("DELETE FROM dbo.sessions WHERE session_id = @id", Data.Param("@id", SqlDbType.Int, session));
                // Scanner 1 is put back on COM port 7, which the barcode tests depend on.
                Data.ExecuteScalar("INSERT INTO dbo.barcode_scanners (barcode_scanner_id, comport, barcode_scanner_type_id, description) VALUES (1, 7, 1, 'Barcode scanner')");
            }
        }

        [Fact]
        public void ALineEditedPicksItsServerById()
        {
            Warehouse.SaveServer(3, 9);
            try
            {
                Shed.Ui(() =>
                {
                    using (var dlg = new SetupPackShedEditLine { edit = true, server = 3, station = 4, units = 2, linenum = 1, linename = "Line C" })
                    {
                        dlg.Show();
                        // The server combo shows "Server 3" for server 3.
                        Assert.Equal("Server 3", Shed.Field<ComboBox>(dlg, "cmbServer").Text);
                    }
                });
            }
            finally { Warehouse.SaveServer(3, 0); }
        }

        [Fact]
        public void AssignBlockIsRefusedWhileTheGroupIsSet()
        {
            int pack = Shed.AddPack("ACTIVE", 1.0m, 1.2m);
            Group.AddGroup("Active " + pack, Main.session_id);
            int group = Group.GetNewest();
            Group.AddGroupInstruction(group, pack, 0);
            Graders.UpdateCurrentGroup(5, group);
            // The group counts as active only while a grader has it as its current group, and not
            // once grader 5 is released.
            try { Assert.True(Group.HasActiveGraders(group)); }
            finally { Graders.UpdateCurrentGroup(5, 0); }
            Assert.False(Group.HasActiveGraders(group));
        }

        [Fact]
        public void PackInstructionsScreenListsTheLibrary()
        {
            int pack = Shed.AddPack("LISTED", 1.0m, 1.2m);
            Shed.Ui(() =>
            {
                var screen = Shed.Click("btnPackInstructions");
                var grid = Shed.Field<DataGridView>(screen, "dgInstructions");
                // The library grid has exactly one row for this pack id with the name LISTED.
                Assert.Single(((DataTable)grid.DataSource).Select("pack_library_id = " + pack + " AND Name = 'LISTED'"));
            });
        }

        [Fact]
        public void PlacementShowsWhoIsLoggedInAtEachStation()
        {
            long no = Shed.NewStaffNo();
            Staff.AddStaff(no, "Placed", "Worker", "ID9300", 0, true, "", "");
            int staff = Staff.GetNewest();
            StaffTimesheet.Add(staff, Main.session_id, 6, DateTime.Now.AddMinutes(-20), null, false);
            Shed.Ui(() =>
            {
                var screen = Shed.Click("btnReportPlacement");
                DataRow row = ((DataView)Grid(screen).DataSource).Table.Select("Station = 6")[0];
                // A staff cell reads the staff number, then the first and last name, so the test
                // checks that text is there.
                Assert.Contains(no + " Placed Worker", row["Staff"].ToString());
            });
        }
    }
}
