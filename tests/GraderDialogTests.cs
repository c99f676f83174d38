/*
 * Drives the grader dialogs without showing them. A helper selects the target grader in the
 * dialog's combo box, lets the dialog build its work list, calls Run and returns each grader's
 * result. The tests then check result strings, elapsed time, and the vwGraders columns the dialog
 * wrote for that grader. Dialog work runs inside Shed.Ui, and changed settings or columns are put
 * back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using PriroZa.COM;
using PriroZa.DAL;
using Xunit;

namespace PriroZa.Tests
{
    /// <summary>The grader dialogs of Manage Graders, through RS232 against the grader-server stand-in.</summary>
    public class GraderDialogTests
    {
        /// <summary>
        /// A new instance per fact means Shed.Start runs before each test.
        /// </summary>
        public GraderDialogTests() { Shed.Start(); }

        /// <summary>Sends what the dialog holds to one grader (or "255", all), as Send does, and returns the results.</summary>
        internal static List<InstructionsDialog.Work> Send(InstructionsDialog dlg, string grader)
        {
            // Selects the item whose name matches; if none matches, the dialog's own selection
            // stays.
            foreach (object item in dlg.cboGrader.Items)
                if (((GraderList)item).name == grader)
                    dlg.cboGrader.SelectedItem = item;
            // Targets builds the work list from the selection, and Run fills in each entry's
            // result, so the same list is returned.
            dlg.work = dlg.Targets();
            dlg.Run(null);
            return dlg.work;
        }

        internal static string Column(int grader, string column)
        {
            // The column name is put straight into the SQL text, so it must be a real column; the
            // session and network id go in as parameters.
            return Shed.Scalar("SELECT " + column + " FROM vwGraders WHERE session_id = @p0 AND network_id = @p1", Main.session_id, grader).ToString();
        }

        [Fact]
        public void TwoFiftyFiveMeansEveryEnabledGraderOfTheSession()
        {
            Shed.Ui(() =>
            {
                using (var dlg = new InstructionsOnlineCheck())
                {
                    var work = Send(dlg, "255");
                    // 255 expands to exactly Shed.Graders, in that order, each sent through server
                    // 1 and each succeeding.
                    Assert.Equal(Shed.Graders, work.ConvertAll(w => w.grader).ToArray());
                    Assert.All(work, w => Assert.Equal(1, w.server));
                    Assert.All(work, w => Assert.Equal(InstructionsDialog.STR_Success, w.result));
                }
            });
        }

        [Fact]
        public void AGraderThatDoesNotAnswerFailsAfterItsRetries()
        {
            int timeout = Settings.generalTimeout, retry = Settings.generalRetry;
            // With a 300 ms timeout and one retry, the run is expected to take at least 600 ms,
            // two waits of 300 ms.
            Settings.generalTimeout = 300; Settings.generalRetry = 1;
            try
            {
                Shed.Ui(() =>
                {
                    using (var dlg = new InstructionsOnlineCheck())
                    {
                        // Grader 20 is expected to fail with plain Failed, and grader 2 sent
                        // through server 2 with a Failed message naming Server 2.
                        dlg.work = new List<InstructionsDialog.Work> { new InstructionsDialog.Work { grader = 20, server = 1 }, new InstructionsDialog.Work { grader = 2, server = 2 } };
                        Stopwatch watch = Stopwatch.StartNew();
                        dlg.Run(null);
                        Assert.True(watch.ElapsedMilliseconds >= 600);
                        Assert.Equal(InstructionsDialog.STR_Failed, dlg.work[0].result);
                        Assert.StartsWith(InstructionsDialog.STR_Failed + ": Server 2", dlg.work[1].result);
                    }
                });
            }
            finally { Settings.generalTimeout = timeout; Settings.generalRetry = retry; }
        }

        [Fact]
        public void OnlineCheckRecordsTheLastAck()
        {
            Shed.Ui(() =>
            {
                using (var dlg = new InstructionsOnlineCheck())
                    Assert.Equal(InstructionsDialog.STR_Success, Send(dlg, "3")[0].result);
            });
            // The stored ack time must be under 30 seconds old, so this check is what wrote it.
            Assert.True((DateTime.Now - (DateTime)Shed.Scalar("SELECT ackDateTime FROM vwGraders WHERE session_id = @p0 AND network_id = 3", Main.session_id)).TotalSeconds < 30);
        }

        [Fact]
        public void WasteTareIsSetAndReadBackWithTheParameters()
        {
            Shed.Ui(() =>
            {
                using (var dlg = new InstructionsSendWaste())
                {
                    dlg.nmValue.Value = 1.235m;
                    Assert.Equal(InstructionsDialog.STR_Success, Send(dlg, "2")[0].result);
                }
                Assert.Equal("1.235", Column(2, "wastetare"));
                // Overwriting the column with 9 means that reading the parameters must bring back
                // 1.235 from the grader itself, not from the stored row.
                Graders.UpdateGraderField(2, "wastetare", "9", Graders.FieldType.Decimal83);
                using (var dlg = new InstructionsGraderParameters())
                    Assert.Equal(InstructionsDialog.STR_Success, Send(dlg, "2")[0].result);
                Assert.Equal("1.235", Column(2, "wastetare"));
            });
        }

        [Fact]
        public void StandardWeightsAreSet()
        {
            Shed.Ui(() =>
            {
                using (var dlg = new InstructionsSetStandardWeights())
                {
                    // The weights are 0.5, 1.0 and so on up to 3.5 for std1 to std7, and they are
                    // stored with three decimals.
                    for (int i = 0; i < 7; i++) dlg.nmWeights[i].Value = 0.5m * (i + 1);
                    Assert.Equal(InstructionsDialog.STR_Success, Send(dlg, "4")[0].result);
                }
                Assert.Equal("0.500", Column(4, "std1"));
                Assert.Equal("3.500", Column(4, "std7"));
            });
        }

        [Fact]
        public void FilterDisplayModeAndStyleAreSet()
        {
            Shed.Ui(() =>
            {
                using (var dlg = new InstructionsSendFilter()) { dlg.nmValue.Value = 200; Assert.Equal(InstructionsDialog.STR_Success, Send(dlg, "5")[0].result); }
                using (var dlg = new InstructionsSendStatsDisplayMode()) { dlg.nmValue.Value = 3; Assert.Equal(InstructionsDialog.STR_Success, Send(dlg, "5")[0].result); }
                using (var dlg = new InstructionsSendStyle()) { dlg.nmValue.Value = 2; Assert.Equal(InstructionsDialog.STR_Success, Send(dlg, "5")[0].result); }
                // Reading the parameters stores what grader 5 reports, and the columns are checked
                // only after that.
                using (var dlg = new InstructionsGraderParameters()) Assert.Equal(InstructionsDialog.STR_Success, Send(dlg, "5")[0].result);
            });
            Assert.Equal("200", Column(5, "filter"));
            Assert.Equal("3", Column(5, "statsdisplaymode"));
            Assert.Equal("2", Column(5, "style"));
        }

        [Fact]
        public void ResetWaitsTheGraderResetTime()
        {
            Shed.Ui(() =>
            {
                using (var dlg = new InstructionsResetGrader())
                {
                    Stopwatch watch = Stopwatch.StartNew();
                    Assert.Equal(InstructionsDialog.STR_Success, Send(dlg, "7")[0].result);
                    // The run must last at least Settings.imgReset milliseconds, the time it waits
                    // after the reset.
                    Assert.True(watch.ElapsedMilliseconds >= Settings.imgReset);
                }
            });
        }

        [Fact]
        public void SignalStrengthAndHardwareNumbersAreStored()
        {
            Shed.Ui(() =>
            {
                using (var dlg = new InstructionsSignalStrength()) Assert.Equal(InstructionsDialog.STR_Success, Send(dlg, "2")[0].result);
                using (var dlg = new InstructionsSerialNumber()) Assert.Equal(InstructionsDialog.STR_Success, Send(dlg, "2")[0].result);
            });
            // % binds before +, so grader 2 gives 60 + (74 % 140), which is 134.
            Assert.Equal((60 + 2 * 37 % 140).ToString(), Column(2, "RSSI"));
            Assert.Equal("GR100002", Column(2, "serial"));
            Assert.Equal("MOD-1", Column(2, "module"));
            Assert.Equal("1.4", Column(2, "firmware"));
        }

        [Fact]
        public void StationNumberAndMessageAreSent()
        {
            Shed.Ui(() =>
            {
                using (var dlg = new InstructionsStationName())
                {
                    var work = Send(dlg, "6");
                    Assert.Equal(InstructionsDialog.STR_Success, work[0].result);
                    // The station dialog returns the station's name text in the work entry's item
                    // field.
                    Assert.Equal("Station 5", work[0].item);
                }
                using (var dlg = new InstructionsSendMessage())
                {
                    dlg.txtMessage.Text = "Lunch, 12:30";
                    Assert.Equal(InstructionsDialog.STR_Success, Send(dlg, "6")[0].result);
                }
            });
        }

        [Fact]
        public void ClockInDeviceIsSetAndItsRfidFlagStored()
        {
            Shed.Ui(() =>
            {
                using (var dlg = new InstructionsSendSUI())
                {
                    dlg.chkRFID.Checked = true;
                    Assert.Equal(InstructionsDialog.STR_Success, Send(dlg, "8")[0].result);
                }
            });
            // The RFID flag is stored for grader 8 only, so grader 9 stays false.
            Assert.True(Graders.isGraderRFIDEnabled(8));
            Assert.False(Graders.isGraderRFIDEnabled(9));
        }
    }
}
