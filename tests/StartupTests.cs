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
        public void AServerWhosePortClosesTurnsOfflineOnTheRibbon()
        {
            Main main = Shed.Start();
            try
            {
                main.serial_1.sp.Close();
                Assert.True(Shed.Wait(() => main.serial_1._grader_server_state == "Offline", 10));
            }
            finally
            {
                Assert.Equal("Open", main.serial_1.SetupRS232(5));
            }
        }
    }
}
