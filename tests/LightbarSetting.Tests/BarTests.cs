/*
 * Tests drive SerialPortControl, vmBurn and vmImport against a Python process that plays the bar
 * on a pseudo-terminal, reached through a temporary link path unique to the test. A test calls
 * StartBar when it needs the bar, and StartBar returns once the link exists or its wait runs out;
 * xUnit then calls Dispose after each test, which kills the process and removes the link. Wires
 * builds the wire list that burn lines are made from. Heads flattens a wire's head settings into
 * strings so that burned and restored wires can be compared. One test checks a full burn-import
 * round trip, and another checks that a silent bar ends in an error.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using LightbarSetting.Models;
using LightbarSetting.RS232;
using LightbarSetting.ViewModels;
using Xunit;

namespace LightbarSetting.Tests
{
    /// <summary>
    /// Connection, burn and import through the stand-in bar (stubs/LightbarDevice/lightbar.py) on a
    /// pty. Under Mono the tests run with LD_PRELOAD=ptymodem.so (README.md), as Mono's SerialPort
    /// sets modem lines.
    /// ColorPlayOrderModel reads the static CommonModel.CustomVer, hence the collection.
    /// </summary>
    [Collection("CommonModel")]
    public class BarTests : IDisposable
    {
        /// <summary>
        /// The random eight-character suffix gives each test instance its own link, because xUnit
        /// makes a new instance for every test.
        /// </summary>
        private readonly string _Link = Path.Combine(Path.GetTempPath(), "ttyBar" + Guid.NewGuid().ToString("N").Substring(0, 8));
        /// <summary>
        /// Stays null in tests that never call StartBar, so Dispose checks it first.
        /// </summary>
        private Process _Bar;

        /// <summary>
        /// The no-answer test sets mute to pass --mute to the script.
        /// </summary>
        private void StartBar(bool mute)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up parent directories from the output folder until it finds the one holding
            // the script.
            while (!File.Exists(Path.Combine(dir, "stubs", "LightbarDevice", "lightbar.py")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            // The script path is quoted so that a directory name with spaces stays one argument.
            _Bar = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs", "LightbarDevice", "lightbar.py") + "\" " + _Link + (mute ? " --mute" : "")) { UseShellExecute = false });
            // Polls up to 100 times at 50 ms, about five seconds, for the script to create the
            // link. If the link never appears, the method returns anyway and the later port calls
            // fail.
            for (int i = 0; i < 100 && !File.Exists(_Link); i++)
                Thread.Sleep(50);
        }

        public void Dispose()
        {
            // Runs after every test, so a stale process or link never reaches the next test.
            if (_Bar != null && !_Bar.HasExited)
                _Bar.Kill();
            if (File.Exists(_Link))
                File.Delete(_Link);
        }

        /// <summary>
        /// Wires as the wire screen holds them: in precedence (WireSeq) order, each on the first dim group and input
        /// set, the dim groups on their default values.
        /// </summary>
        private static ObservableCollection<Wire> Wires()
        {
            var dims = new DimGroupModel().GetDimGroupData();
            // Holds one item index per dim group, so this assumes GetDimGroupData returns at most
            // five groups.
            int[] defaults = { 9, 2, 3, 5, 7 };
            for (int i = 0; i < dims.Count; i++)
            {
                dims[i].DimValueItems = new ObservableCollection<DimValueItem>(new DimValueItemModel().GetDimValueItems());
                dims[i].SelDimValue = dims[i].DimValueItems[defaults[i]];
            }
            // Ordering by WireSeq puts the list in precedence order, the order GetLines burns in.
            var wires = new ObservableCollection<Wire>(new WireModel().GetWires(SeriesKey.LRDN, DefaultType.type.CL).OrderBy(x => x.WireSeq));
            foreach (Wire w in wires)
            {
                // Every wire shares the same dims collection, so a SelDimValue change made through
                // one wire shows on all of them and on restored[0].DimGroupData.
                w.DimGroupData = dims;
                w.DimGroupSet = dims[0];
                w.ConfigSelectedInputSet = w.InputSetData[0];
            }
            return wires;
        }

        private static object[] Heads(Wire w)
        {
            // Sorting by LHObjName makes the comparison independent of insertion order. A null
            // ColorPlayOrder becomes an empty field in the join.
            return w.LightheadActionSetData.OrderBy(h => h.LHObjName).Select(h => (object)string.Join("|", h.LHObjName,
                h.LHFlash.FlashType, h.LHFlash.FlashID, h.LHGroup.GroupID, h.LHDelay, h.ColorPlayOrder?.ColorOrderID, h.ActionType, h.ActionAbbr)).ToArray();
        }

        [Fact]
        public void CheckConnect_TrueOnlyWhileTheBarIsThere()
        {
            var port = new SerialPortControl(_Link);
            // The port is made before the bar runs, so the first check must fail.
            Assert.False(port.CheckConnect());
            StartBar(false);
            Assert.True(port.CheckConnect(), "The pty did not open; under Mono run with LD_PRELOAD=ptymodem.so (README).");
        }

        [Fact]
        public void BurnThenImport_RestoresTheWires()
        {
            var fm = new FlashModel();
            var groups = new GroupModel().GetPhaseGroups();
            var colors = new ColorPlayOrderModel().GetColorPlayOrderData();
            var wires = Wires();
            Wire w1 = wires.First(w => w.WireID == "W1"), w2 = wires.First(w => w.WireID == "W2");
            // Helper that adds one head. An OFF flash gets the abbreviation "Off". A colour id
            // with no match, such as null, leaves ColorPlayOrder null.
            Action<Wire, string, Flash, string, string, string> set = (w, name, flash, group, delay, color) =>
                w.LightheadActionSetData.Add(new LightheadActionSet { LHObjName = name, LHFlash = flash, ActionType = flash.FlashType.ToString(),
                    ActionAbbr = flash.FlashType == FlashType.OFF ? "Off" : flash.FlashAbbrName ?? "", LHGroup = groups.First(g => g.GroupID == group),
                    LHDelay = delay, ColorPlayOrder = colors.FirstOrDefault(c => c.ColorOrderID == color) });
            set(w1, "lblActLightFront01", fm.GetLHFlashData().First(f => f.FlashID == "05"), "5", "150", "4");
            set(w1, "lblActLightFront02", new Flash { FlashType = FlashType.OFF }, "1", "0", "2");
            set(w1, "lblActLightFront03", fm.GetLHFlashData().First(f => f.FlashID == "62"), "1", "0", "1");
            for (int i = 1; i <= 4; i++)
                set(w1, "lblActLightRear0" + i, fm.GetTAFlashData().First(f => f.FlashID == "13"), "1", "0", "10");
            set(w2, "lblActLightFront01", fm.GetPulseFlashData()[3], "1", "0", null);
            set(w2, "lblActLightCorner01", fm.GetBarFlashData()[5], "1", "0", "6");
            // W2 moves to the third dim group; because the groups are shared, the next line
            // changes that group for every wire.
            w2.DimGroupSet = w2.DimGroupData[2];
            // W2's group changed to 90%, which no other group holds.
            w2.DimGroupSet.SelDimValue = w2.DimGroupSet.DimValueItems[8];
            // W2 moved up to first precedence.
            wires.Move(wires.IndexOf(w2), 0);
            // Move only reorders the collection, so WireSeq is set as well, to keep the
            // WireID:WireSeq pairs checked below consistent.
            w2.WireSeq = 1;
            var lines = BurnLineModel.GetLines(wires);
            var delay = new DelayModel().GetDelayData()[2];
            var output2 = new Output2Model().GetOutput2Data()[0];
            // The settings line goes last, which is why the later GetLines comparison drops the
            // final line. Output1 lists W2 and W1, checked at the end.
            lines.Add(BurnLineModel.GetSettingsLine(w1.DimGroupData, new VirtualWire { IsEnable = "01", WireX = "08", WireY = "0C" }, "01", "02", delay, output2, new[] { w2, w1 }));

            StartBar(false);
            var port = new SerialPortControl(_Link);
            var burn = new vmBurn();
            burn.Burn(port, lines);
            // Burn runs synchronously here. Progress 100 and no "failed" in ErrorMsg mark success.
            Assert.Equal(100, burn.ProgressValue);
            Assert.DoesNotContain("failed", burn.ErrorMsg);
            var import = new vmImport(port);
            import.ImportStart();
            // The import must read back exactly the burned lines, in the same order.
            Assert.Equal(lines, import.HexData);

            // A fresh list, so the only way restored can match is through HexData.
            var restored = Wires();
            // ApplyLines writes the wire and dim data onto restored and returns the settings
            // fields used below.
            string[] settings = new BurnLineModel(fm, groups, colors).ApplyLines(restored, restored[0].DimGroupData, import.HexData);
            Assert.Equal(wires.Select(w => w.WireID + ":" + w.WireSeq), restored.Select(w => w.WireID + ":" + w.WireSeq));
            Assert.Equal(w1.DimGroupData.Select(g => g.SelDimValue.DimValueItemID), restored[0].DimGroupData.Select(g => g.SelDimValue.DimValueItemID));
            foreach (Wire w in new[] { w1, w2 })
            {
                Wire r = restored.First(o => o.WireID == w.WireID);
                Assert.Equal(Heads(w), Heads(r));
                Assert.Equal(w.DimGroupSet.DimGroupID, r.DimGroupSet.DimGroupID);
            }
            // Lines regenerated from the restored wires must equal the burned wire lines.
            Assert.Equal(lines.Take(lines.Count - 1), BurnLineModel.GetLines(restored));

            VirtualWire vw = BurnLineModel.GetVirtualWire(settings);
            Assert.Equal(new[] { "01", "08", "0C" }, new[] { vw.IsEnable, vw.WireX, vw.WireY });
            // Settings fields 9 to 12 carry the two codes, then the delay Hex and the Output2 Hex.
            Assert.Equal(new[] { "01", "02", delay.Hex, output2.Hex }, settings.Skip(9).Take(4).ToArray());
            var output1 = new ObservableCollection<Wire>();
            BurnLineModel.ApplyOutput1(restored, output1, settings);
            // Ids are sorted because the selection order is not checked.
            Assert.Equal(new[] { "W1", "W2" }, restored.Where(w => w.IsSelected_Output).Select(w => w.WireID).OrderBy(id => id).ToArray());
            Assert.Equal(2, output1.Count);
        }

        [Fact]
        public async Task ABarThatDoesNotAnswer_GivesAnErrorNotAHang()
        {
            StartBar(true);
            var port = new SerialPortControl(_Link);
            var burn = new vmBurn();
            // Burn runs off the test thread so that WhenAny can spot a hang. Assert.Same passes
            // only if burning finishes before three port timeouts.
            Task burning = Task.Run(() => burn.Burn(port, BurnLineModel.GetLines(Wires())));
            Assert.Same(burning, await Task.WhenAny(burning, Task.Delay(3 * SerialPortControl.TimeoutMs)));
            Assert.Contains("Burn failed: The operation has timed out", burn.ErrorMsg);
            // Even after a failure, the burn dialog must be closable.
            Assert.True(burn.bCloseEnable);
            var import = new vmImport(port);
            Task importing = Task.Run(() => import.ImportStart());
            Assert.Same(importing, await Task.WhenAny(importing, Task.Delay(3 * SerialPortControl.TimeoutMs)));
            // A timed-out import leaves no data and reports failure instead of blocking.
            Assert.Empty(import.HexData);
            Assert.Equal("Import failed.", import.ResultMsg);
        }
    }
}
