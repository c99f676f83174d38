/*
 * Tests of the program's start-up and its grader servers; all three call Shed.Start, which starts
 * the main window once and hands each test the same Main, so each test must leave that shared
 * window and its servers usable.
 */
using System.Windows.Forms;
using PriroZa.DAL;
using Xunit;

namespace PriroZa.Tests
{
    public class StartupTests
    {
        [Fact]
        public void StartUpLoadsTheNewestSessionAndStartsItsServers()
        {
            Main main = Shed.Start();
            Assert.Equal(Shed.SessionId, Main.session_id);
            Assert.True(Warehouse.Exists(Main.session_id));
            Assert.True(Stations.Exists(Main.session_id));
            Assert.True(main.serial_1.initialized);
            Assert.Contains(main.serial_1._grader_server_state, new[] { "Online", "Idle", "Logging" });
            Assert.False(main.serial_2.initialized);
        }

        [Fact]
        public void StartWithEveryServerOffLeavesStartAndContinueUsable()
        {
            Main main = Shed.Start();
            // The form is built and driven on the message-loop thread, because Windows Forms
            // controls must be used on the thread that created them.
            Shed.Ui(() =>
            {
                using (var frm = new MainGraderServers { parent = main, start = true, autoclose = false })
                {
                    frm.Show();
                    foreach (string box in new[] { "cboCOM1", "cboCOM2", "cboCOM3", "cboCOM4" })
                        Shed.Field<ComboBox>(frm, box).SelectedItem = " Off";
                    // With all four ports Off, StartServers is expected to show exactly one
                    // message box captioned "Error"; Answering closes it so the call returns.
                    Assert.Equal(new[] { "Error" }, Shed.Answering(() => Shed.Call(frm, "StartServers")));
                    Assert.True(Shed.Field<Control>(frm, "btnContinue").Visible);
                    Assert.True(Shed.Field<Control>(frm, "btnStart").Enabled);
                }
            });
        }

        [Fact]
        public void AServerWhosePortClosesTurnsOfflineOnTheRibbon()
        {
            Main main = Shed.Start();
            try
            {
                main.serial_1.sp.Close();
                // Wait polls from the test thread, so the server's own port handling can change
                // the state meanwhile.
                Assert.True(Shed.Wait(() => main.serial_1._grader_server_state == "Offline", 10));
            }
            finally
            {
                // Reopening the port in finally restores server 1 for later tests, even when the
                // Offline check fails.
                Assert.Equal("Open", main.serial_1.SetupRS232(5));
            }
        }
    }
}
