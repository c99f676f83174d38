using System;
using System.Data;
using PriroZa.COM;
using PriroZa.DAL;
using Xunit;

namespace PriroZa.Tests
{
    /// <summary>The grader servers and scanners, through RS232 and Barcode against the grader-server stand-in.</summary>
    public class RS232Tests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so Shed.Start runs before each one.
        /// </summary>
        public RS232Tests() { Shed.Start(); }

        [Fact]
        public void FramesCarryTimeDateMessageAndChecksum()
        {
            // The time is written as HHmmss and the date as ddMMyy before the message, as the
            // expected content on the next line shows.
            string frame = RS232.Frame("GST,005", new DateTime(2026, 12, 14, 6, 5, 4));
            string content = "060504,141226,GST,005";
            // A frame is "*", then the content, a comma, the checksum and "#".
            Assert.Equal("*" + content + "," + RS232.Checksum(content) + "#", frame);
            Assert.Equal("GST,005", RS232.Unframe(frame));
            // Changing 005 to 006 alters the content but not the checksum carried in the frame, so
            // Unframe rejects it and returns null; a bare message with no frame is also rejected.
            Assert.Null(RS232.Unframe(frame.Replace("005", "006")));
            Assert.Null(RS232.Unframe("GST,005"));
            int sum = 0;
            foreach (char c in content) sum += c;
            // The checksum is the sum of the content's character codes, kept to its low 16 bits
            // and written as four upper-case hex digits.
            Assert.Equal((sum & 0xFFFF).ToString("X4"), RS232.Checksum(content));
        }

        [Fact]
        public void PollingStoresEachGradersStatsTime()
        {
            Assert.True(Shed.Wait(() => Shed.Query("SELECT network_id FROM vwGraders WHERE session_id = @p0 AND xstDateTime IS NOT NULL", Main.session_id).Rows.Count == Shed.Graders.Length, 30));
            Assert.True(Shed.Wait(() => Shed.Main.serial_1._grader_server_state == "Idle", 30));
            Assert.Equal("Idle", Shed.Scalar("SELECT status FROM dbo.servers WHERE server_id = 1"));
        }

        [Fact]
        public void StatsFromAClearedGraderAreStoredOnceAndOthersNot()
        {
            // The two limits make 1.1 kg a unit acceptable for this pack, while 99 kg for one unit
            // is over the maximum.
            int pack = Shed.AddPack("XST", 1.0m, 1.2m);
            // Only cleared graders have their stats stored, so grader 8 is cleared first.
            Graders.UpdateGraderCleared("8");
            string stamp = DateTime.Now.ToString("yyMMddHHmmssfff");
            // The line carries the grader number, a stamp to the millisecond, the three-digit pack
            // id, then a count of 2 and 2.200 kg.
            string xst = "XST,008,Packing," + stamp + "," + pack.ToString("000") + ",2,2.200,0.000,000000";
            Shed.Main.serial_1.DataReceived(xst);
            // The same line, with the same stamp, is received twice but must give only one log
            // row.
            Shed.Main.serial_1.DataReceived(xst);
            Assert.Equal(1, Convert.ToInt32(Shed.Scalar("SELECT COUNT(*) FROM dbo.logs WHERE network_id = 8 AND pack_library_id = @p0", pack)));
            Assert.Equal("2.200", Shed.Scalar("SELECT weight FROM dbo.logs WHERE network_id = 8 AND pack_library_id = @p0", pack).ToString());
            // Each receipt is written to dblog, so the row count is at least 2; integer division
            // by 2 yields 1 for two or three rows.
            Assert.Equal(1, Convert.ToInt32(Shed.Scalar("SELECT COUNT(*) FROM dbo.dblog WHERE source = 'SERVER' AND message = @p0", xst)) / 2);

            // grader 5 has not been cleared in this session
            Shed.Main.serial_1.DataReceived("XST,005,Packing," + stamp + "," + pack.ToString("000") + ",1,1.100,0.000,000000");
            Assert.Equal(0, Convert.ToInt32(Shed.Scalar("SELECT COUNT(*) FROM dbo.logs WHERE network_id = 5 AND pack_library_id = @p0", pack)));
            // over the maximum pack weight
            Shed.Main.serial_1.DataReceived("XST,008,Packing," + DateTime.Now.AddSeconds(1).ToString("yyMMddHHmmssfff") + "," + pack.ToString("000") + ",1,99.000,0.000,000000");
            Assert.Equal(1, Convert.ToInt32(Shed.Scalar("SELECT COUNT(*) FROM dbo.logs WHERE network_id = 8 AND pack_library_id = @p0", pack)));
        }

        [Fact]
        public void ScannedCodeIsStoredForTheStaffAtItsStation()
        {
            int pack = Shed.AddPack("SCAN", 1.0m, 1.2m);
            // A batch of three labels for station 4 and this pack.
            Barcodes.AddBatch(4, pack, -256, 3);
            DataTable labels = Barcodes.GetForPrint(Barcodes.GetNewestBatchID());
            Assert.Equal(3, labels.Rows.Count);
            string code = labels.Rows[1]["barcode"].ToString();
            // A code is the three-digit station, the four-digit pack id, the date as yyMMdd and a
            // five-digit sequence; Rows[1] is the second label, so it ends in 00002.
            Assert.Equal(string.Format("004{0:0000}{1:yyMMdd}00002", pack, DateTime.Now), code);
            Staff.AddStaff(Shed.NewStaffNo(), "Scan", "Worker", "ID9004", 0, true, "", "");
            int staff = Staff.GetNewest();
            // The staff member is clocked in at station 4, with no end time, so the scan is
            // credited to them.
            StaffTimesheet.Add(staff, Main.session_id, 4, DateTime.Now.AddMinutes(-5), null, false);

            // a scanner idle for long has its idle count start again on a scan
            var idle = typeof(Barcode).GetField("_idlecount", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // The private idle counter is reached by reflection and set high, so a reset can be
            // seen.
            idle.SetValue(Main.listBarcode[0], 1000);
            // Scanner 1 is on COM port 7, as the row that ScreenTests restores for
            // barcode_scanners shows, so a scan on port 7 is stored with scanner id 1.
            Shed.Console("scan 7 " + code);
            Assert.True(Shed.Wait(() => Shed.Scalar("SELECT scannedDateTime FROM dbo.barcodes WHERE barcode = @p0", code) is DateTime, 20));
            Assert.True((int)idle.GetValue(Main.listBarcode[0]) < 1000);
            Assert.Equal(staff.ToString(), Shed.Scalar("SELECT staff_id FROM dbo.barcodes WHERE barcode = @p0", code).ToString());
            Assert.Equal("1", Shed.Scalar("SELECT barcode_scanner_id FROM dbo.barcodes WHERE barcode = @p0", code).ToString());
            // A second scan of the same code, with a carriage return added, returns 2; a code that
            // matches no label returns 0.
            Assert.Equal(2, Barcodes.ScanBarcode(code + "\r", 1));
            Assert.Equal(0, Barcodes.ScanBarcode("0000000000000000000", 1));
        }

        [Fact]
        public void RfidTagReadAtAGraderClocksTheStaffInAndOut()
        {
            // The tag is made from the current time in milliseconds, so each run uses a tag no
            // other staff member holds.
            string tag = Globals.getRFIDHex(DateTime.Now.Ticks / 10000);
            Staff.AddStaff(Shed.NewStaffNo(), "Tag", "Reader", "ID9003", 0, true, tag, "");
            int staff = Staff.GetNewest();
            Shed.Console("tag 3 " + tag);
            // A read at grader 3 opens a timesheet at station 2.
            Assert.True(Shed.Wait(() => Shed.Query("SELECT * FROM dbo.staff_timesheet WHERE staff_id = @p0 AND station_no = 2 AND endDateTime IS NULL", staff).Rows.Count == 1, 20));
            // The staff list holds this tag followed by four empty 000000 slots, each slot ending
            // in "|".
            Assert.True(Shed.Wait(() => (tag + "|000000|000000|000000|000000|").Equals(Shed.Scalar("SELECT staff_list FROM dbo.grader_staff_sessions WHERE session_id = @p0 AND network_id = 3", Main.session_id)), 10));
            // Reading the same tag again at the same grader closes the open timesheet.
            Shed.Console("tag 3 " + tag);
            Assert.True(Shed.Wait(() => Shed.Query("SELECT * FROM dbo.staff_timesheet WHERE staff_id = @p0 AND endDateTime IS NOT NULL", staff).Rows.Count == 1, 20));
        }
    }
}
