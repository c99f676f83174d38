using Xunit;
namespace PriroZa.Tests {
public class DebugTests {
  [Fact] public void PackScreen() { Shed.Start(); Shed.Ui(() => { Shed.Click("btnPackInstructions"); }); }
}}
