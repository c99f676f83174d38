/*
 * Tests the program's DAL classes against the database that Shed.Start prepares, with its session,
 * warehouse, line and eight graders. Each test writes through one DAL call and reads the result
 * back through another query, often a list view or a raw scalar read, so both sides of a mapping
 * are checked. Tests that change shared rows, such as settings, grader flags or a session, put
 * them back or delete them afterwards. Names built from clock ticks keep rows added on a rerun
 * from matching older ones.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PriroZa.COM;
using PriroZa.DAL;
using Xunit;

namespace PriroZa.Tests
{
    /// <summary>The program's data access against the SQL Server stand-in.</summary>
    public class DalTests
    {
        /// <summary>
        /// xUnit builds a new instance for each fact, so Shed.Start runs before every test in this
        /// class.
        /// </summary>
        public DalTests() { Shed.Start(); }

        [Fact]
        public void SessionAddedIsTheNewestAndListedWithItsName()
        {
            int id = Sessions.Add("Session (01-02-2026) - Dal test");
            Assert.Equal(id, int.Parse(Sessions.GetNewest().Rows[0]["session_id"].ToString()));
            // Selecting on value finds this session's row among any others that GetSessions lists.
            DataRow listed = Sessions.GetSessions().Select("value = " + id)[0];
            // string + between CAST, a literal and SUBSTRING concatenates; the name follows the prefix
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd") + " - Dal test", listed["display"].ToString());
            // Deletes the session so that it does not stay as the newest one once the test is
            // over.
            Data.ExecuteScalar("DELETE FROM dbo.sessions WHERE session_id = @id", Data.Param("@id", SqlDbType.Int, id));
        }

        [Fact]
        public void WarehouseAndLinesAreSavedAndRead()
        {
            // The warehouse, its first line and its eight graders are the ones Shed set up, so
            // both the line-details count and the session's grader list must give 8.
            DataTable ware = Warehouse.GetWarehouse(Shed.SessionId);
            Assert.Equal("Shed", ware.Rows[0]["warehouse_name"]);
            Assert.False(bool.Parse(ware.Rows[0]["bonus_per_pack_instruction"].ToString()));
            DataTable lines = WarehouseLine.GetLines(Shed.SessionId, false).Tables[0];
            Assert.Equal("Line A", lines.Rows[0]["line_name"]);
            Assert.Equal(8, Warehouse.CountGradersByLineDetails(Shed.SessionId));
            Assert.Equal(8, Graders.GetGradersBySession(Shed.SessionId, false).Rows.Count);
        }

        [Fact]
        public void OrderIsAddedEditedAndDeleted()
        {
            // AddPack returns the new pack's id, and the order refers to it; GetBySession later
            // joins back the pack's name as product_name.
            int pack = Shed.AddPack("ORD", 1.000m, 1.100m);
            Orders.Add(pack, 96);
            // The new order's id is taken as the newest one, so it must be read right after Add.
            int id = Orders.GetNewest();
            Assert.Equal("96", Orders.GetByIDRow(id)["units"].ToString());
            Orders.Edit(id, pack, 144);
            // The row is read through the session list rather than by id, so the edited units and
            // the joined pack name are checked as that list shows them.
            DataRow row = Orders.GetBySession(Main.session_id).Select("order_id = " + id)[0];
            Assert.Equal("144", row["units"].ToString());
            Assert.Equal("ORD", row["product_name"]);
            Orders.Delete(id);
            Assert.Empty(Orders.GetBySession(Main.session_id).Select("order_id = " + id));
        }

        [Fact]
        public void SettingsSavedAreReadBackByLoadSettings()
        {
            // The unqualified Settings keeps the loaded values in static fields, while
            // DAL.Settings writes the stored rows, so LoadSettings must run before the fields show
            // the new values.
            int before = Settings.scanneridle;
            try
            {
                DAL.Settings.UpdateIntValue("ScannerIdle", 77);
                DAL.Settings.UpdateBoolValue("ShowBarcodePackName", false);
                DAL.Settings.UpdateStringValue("MarqueeText", "Fresh berries");
                Settings.LoadSettings();
                Assert.Equal(77, Settings.scanneridle);
                Assert.False(Settings.barcodeShowPackName);
                Assert.Equal("Fresh berries", Settings.marqueeText);
            }
            finally
            {
                // Puts ScannerIdle back to the value read first and ShowBarcodePackName back to
                // true, then reloads the fields for the tests that follow.
                DAL.Settings.UpdateIntValue("ScannerIdle", before);
                DAL.Settings.UpdateBoolValue("ShowBarcodePackName", true);
                Settings.LoadSettings();
            }
        }

        [Fact]
        public void BlockAddedForThisYearIsTheLatest()
        {
            // The block code is T followed by the ticks modulo 1000, so a rerun usually gets a
            // different code; Add returns the new block_info_id.
            int id = Blocks.Add(DateTime.Now.Year, "T" + (DateTime.Now.Ticks % 1000), "2020", "Ventura", "Own", 3.5m, 0.75m, 1200, 1.2m, "Drip", "Net");
            Assert.Equal(id, Blocks.GetNewest());
            Assert.NotEmpty(Blocks.GetByYear(DateTime.Now.Year).Select("block_info_id = " + id));
            // TOP inside the subquery picks the newest year only
            foreach (DataRow dr in Blocks.GetLatestBlocks().Rows)
                Assert.Equal(DateTime.Now.Year.ToString(), dr["year"].ToString());
        }

        [Fact]
        public void PackInstructionChecksumEqualsTheDatabaseCalcChecksum()
        {
            // Using the sum rule from GlobalsTests, the expected value is 67+72+75+49 for CHK1
            // plus 1250+1350+100+12+5+2, which is 2982. The stored checksum and the calcChecksum
            // column must both give it, so the extra values passed here must match what AddPack
            // stores.
            int id = Shed.AddPack("CHK1", 1.250m, 1.350m);
            DataRow pack = PackLibrary.GetByID(id);
            Assert.Equal(Globals.CheckSumPackConvert("CHK1", 1.250m, 1.350m, 0.100m, 0.012m, 0.005m, 2, 0, 0, 0), int.Parse(pack["checksum"].ToString()));
            Assert.Equal(pack["checksum"].ToString(), pack["calcChecksum"].ToString());
        }

        [Fact]
        public void GroupHoldsItsInstructionsInSlotOrder()
        {
            int a = Shed.AddPack("GRPA", 1.0m, 1.1m), b = Shed.AddPack("GRPB", 2.0m, 2.1m);
            // The group name carries pack a's id, so each run makes a name that is not already
            // taken.
            Group.AddGroup("Group " + a, Main.session_id);
            int group = Group.GetNewest();
            int block = int.Parse(Blocks.GetLatestBlocks().Rows[0]["block_info_id"].ToString());
            Group.AddGroupInstruction(group, a, block);
            Group.AddGroupInstruction(group, b, block);
            // The first listed instruction is pack a's, since it was added first; after the
            // delete, GroupReOrder renumbers the slots, so pack b moves to order_id 0.
            Group.DeleteGroupInstruction(int.Parse(Group.GetPackInstructions(group).Tables[0].Rows[0]["group_instructions_id"].ToString()));
            Group.GroupReOrder(group);
            DataTable dt = Group.GetPackInstructions(group).Tables[0];
            Assert.Single(dt.Rows);
            Assert.Equal(b.ToString(), dt.Rows[0]["pack_library_id"].ToString());
            Assert.Equal("0", dt.Rows[0]["order_id"].ToString());
            Assert.True(Group.HasPackInstruction(group, b));
            // An id of 0 with the name just used must report that the name is not unique.
            Assert.False(Group.ValidateIsUnique(0, "Group " + a));
        }

        [Fact]
        public void ScalarReadsRunTheirStatementOnceAndANullConversionStoresDBNull()
        {
            string read = "SELECT value_int FROM dbo.settings WHERE code = 'ScannerIdle'";
            // The batch adds one to the stored value and then selects it, so every run of this
            // text raises the value by one.
            string bump = "UPDATE dbo.settings SET value_int = value_int + 1 WHERE code = 'ScannerIdle'; " + read;
            int before = Convert.ToInt32(Shed.Scalar(read));
            try
            {
                // The first call must see before+1 and the second before+2; the plain read then
                // shows that the batch ran exactly twice across both calls.
                Assert.Equal(before + 1, Data.ExecuteScalarIntSafe(bump));
                Assert.Equal((before + 2).ToString(), Data.ExecuteScalarStr(bump));
                Assert.Equal(before + 2, Convert.ToInt32(Shed.Scalar(read)));
            }
            finally { DAL.Settings.UpdateIntValue("ScannerIdle", before); }
            DataTable dt = new DataTable();
            dt.Columns.Add("v", typeof(string));
            dt.Rows.Add("x");
            // Convert<string> maps each value of the column; a converter that returns null must
            // leave DBNull.Value in the row, not a null reference.
            dt.Columns[0].Convert<string>(v => null);
            Assert.Equal(DBNull.Value, dt.Rows[0][0]);
        }

        [Fact]
        public void ABooleanGraderFieldIsStored()
        {
            // The join through vwGraders finds the dbo.graders row that has network id 9 in this
            // session, so only that grader's rfid is read.
            string read = "SELECT g.rfid FROM dbo.graders g INNER JOIN vwGraders v ON g.grader_id = v.grader_id WHERE v.session_id = @p0 AND g.network_id = 9";
            // The Boolean field type stores the text True as a flag; the finally writes False
            // back, which the last assert checks.
            Graders.UpdateGraderField(9, "rfid", "True", Graders.FieldType.Boolean);
            try { Assert.True(Convert.ToBoolean(Shed.Scalar(read, Main.session_id))); }
            finally { Graders.UpdateGraderField(9, "rfid", "False", Graders.FieldType.Boolean); }
            Assert.False(Convert.ToBoolean(Shed.Scalar(read, Main.session_id)));
        }

        [Fact]
        public void AMaterialsNewImageGetsTheChecksumOfThatImage()
        {
            // Makes a 30 by 30 JPEG filled with one colour, so red and blue give different bytes
            // and different checksums.
            Func<Color, byte[]> image = c =>
            {
                using (var bmp = new Bitmap(30, 30))
                using (var g = Graphics.FromImage(bmp))
                using (var ms = new MemoryStream())
                {
                    g.Clear(c);
                    bmp.Save(ms, ImageFormat.Jpeg);
                    return ms.ToArray();
                }
            };
            string code = "M" + DateTime.Now.Ticks % 1000000;
            Materials.AddMaterial(code, "Punnet", 10, 0, image(Color.Red), image(Color.Red), 0.010m);
            // An empty filter lists every material, and the code taken from the clock ticks picks
            // out the new row and its id.
            int id = int.Parse(Materials.GetAll("", false).Select("material_code = '" + code + "'")[0]["material_id"].ToString());
            Materials.EditMaterial(id, code, "Punnet", 10, image(Color.Blue), image(Color.Blue), 0.010m, false, true, false);
            Globals.exportMaterials();
            // The stored checksum must equal the checksum of the hex text of the image bytes read
            // back for this material, taken after the edit to blue and the export.
            Assert.Equal(Globals.calculateImageChecksum(Globals.toGraderHex(Globals.readImageMaterialJpegBytes(id)).ToCharArray()), Convert.ToInt32(Materials.GetByIDRow(id)["checksum"]));
        }

        [Fact]
        public void StaffSearchedBySeveralFiltersListsOnlyEnabledStaff()
        {
            // The first staff member is added with the flag false and the second with true, and
            // both share the name Filtered.
            long no = Shed.NewStaffNo();
            int away = Staff.AddStaff(no, "Filtered", "Away", "ID9400", 0, false, "", "");
            int here = Staff.AddStaff(Shed.NewStaffNo(), "Filtered", "Here", "ID9401", 0, true, "", "");
            // The name filter matches both staff members and the number filter only the first one,
            // yet only the enabled one is listed and the disabled one is not.
            DataTable found = Staff.GetAll("Filtered", no.ToString(), "", "", "");
            Assert.Empty(found.Select("staff_id = " + away));
            Assert.NotEmpty(found.Select("staff_id = " + here));
        }

        [Fact]
        public void ClockingInAndOutActsOnTheOpenRecord()
        {
            // AddOrUpdate at a station updates the open record there, not a newer one elsewhere
            int staff = Staff.AddStaff(Shed.NewStaffNo(), "Shift", "Worker", "ID9500", 0, true, "", "");
            // Adds an open record at station 3 that started two hours ago, and a newer record at
            // station 4 that is already closed.
            int open = StaffTimesheet.Add(staff, Main.session_id, 3, DateTime.Now.AddHours(-2), null, false);
            int other = StaffTimesheet.Add(staff, Main.session_id, 4, DateTime.Now.AddHours(-1), DateTime.Now.AddMinutes(-30), false);
            Assert.Equal(1, StaffTimesheet.AddOrUpdate(staff, Main.session_id, 3, null, DateTime.Now.AddMinutes(-10), false));
            Assert.NotEqual("", StaffTimesheet.GetByID(open)["endDateTime"].ToString());
            // The station 4 record keeps its station, so the update did not move it.
            Assert.Equal("4", StaffTimesheet.GetByID(other)["station_no"].ToString());
            // AddOrEnd ends the open record, not the newer closed one
            staff = Staff.AddStaff(Shed.NewStaffNo(), "Shift", "Scanner", "ID9501", 0, true, "", "");
            open = StaffTimesheet.Add(staff, Main.session_id, 3, DateTime.Now.AddHours(-2), null, false);
            other = StaffTimesheet.Add(staff, Main.session_id, 4, DateTime.Now.AddHours(-1), DateTime.Now.AddMinutes(-30), false);
            // The closed record's end time is kept so the test can show that AddOrEnd leaves it as
            // it was.
            string otherEnd = StaffTimesheet.GetByID(other)["endDateTime"].ToString();
            Assert.Equal(1, StaffTimesheet.AddOrEnd(staff, Main.session_id, 3, DateTime.Now, false));
            Assert.NotEqual("", StaffTimesheet.GetByID(open)["endDateTime"].ToString());
            Assert.Equal(otherEnd, StaffTimesheet.GetByID(other)["endDateTime"].ToString());
        }

        [Fact]
        public void RewritesKeepTheirTSqlMeaning()
        {
            // Each statement checks one operator form: + on strings joins them, + on numbers adds
            // them, != compares text, and TOP with ORDER BY DESC picks the larger value.
            Assert.Equal("ab-c", Shed.Scalar("SELECT 'a' + 'b' + @p0", "-c"));
            Assert.Equal(3, Convert.ToInt32(Shed.Scalar("SELECT 1 + 2")));
            Assert.Equal(1, Convert.ToInt32(Shed.Scalar("SELECT COUNT(*) FROM dbo.settings WHERE code IN ('rfidenabled', 'ShowBarcodeWeightName') AND value_bool != 'True'")));
            Assert.Equal("2", Shed.Scalar("SELECT TOP 1 v FROM (SELECT '1' AS v UNION SELECT '2') x ORDER BY v DESC").ToString());
        }
    }
}
