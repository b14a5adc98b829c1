using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace LightbarSetting.Models
{
    /// <summary>
    /// The text lines the bar stores, one per wire (README.md "Bar line protocol"):
    /// "WireID Priority Dim Trigger BarPattern TAPattern TANum Head=Status,Pattern,Group,Delay,TA,Color ..."
    /// with every number in hex, built from FlashToEEPRomModel, then one settings line; and the
    /// way back from the lines to the wires' settings.
    /// </summary>
    public class BurnLineModel
    {
        /// <summary>
        /// First field of the settings line.
        /// </summary>
        public const string SettingsTag = "SET";

        private FlashModel _FM;
        private IList<Group> _Groups;
        private IList<ColorPlayOrder> _ColorPlayOrderData;

        /// <summary>
        /// The lists the read-back looks the heads' flash, group and colour order up in.
        /// </summary>
        public BurnLineModel(FlashModel fm, IList<Group> groups, IList<ColorPlayOrder> colorPlayOrderData)
        {
            _FM = fm;
            _Groups = groups;
            _ColorPlayOrderData = colorPlayOrderData;
        }

        /// <summary>
        /// One line per wire, in the order of wires (the precedence list).
        /// </summary>
        public static List<string> GetLines(IEnumerable<Wire> wires)
        {
            List<string> lines = new List<string>();
            foreach (Wire w in wires)
            {
                FlashToEEPRom e = new FlashToEEPRomModel(w).UIDataTransformEEPRom();
                string line = string.Join(" ", e.WireID, Hex(e.Priority), Hex(e.Dim), Hex(e.Trigger), Hex(e.BarPattern), Hex(e.TAPattern), Hex(e.TANum));
                foreach (LHEEPRom h in e.LHList)
                {
                    line += " " + h.Name + "=" + string.Join(",", Hex(h.LHStatus), Hex(h.FlashPattern), Hex(h.Phase), Hex(h.Delay), Hex(h.TAData), Hex(h.Color));
                }
                lines.Add(line);
            }
            return lines;
        }

        /// <summary>
        /// The settings line, every value in hex: "SET", the five dim groups' values, the virtual
        /// wire (IsEnable, WireX, WireY; 00 for one not picked), the light sensor (LensHex and
        /// level Hex; 00 00 when off), the sensor delay, Output 2 (00 when none is chosen), then the
        /// IDs of the Output 1 wires.
        /// </summary>
        public static string GetSettingsLine(IEnumerable<DimGroup> dimGroups, VirtualWire vw, string sensorLens, string sensorLevel, Delay delay, Output2 output2, IEnumerable<Wire> output1)
        {
            List<string> fields = new List<string> { SettingsTag };
            fields.AddRange(dimGroups.Select(o => o.SelDimValue.Hex));
            fields.AddRange(new[] { vw.IsEnable ?? "00", vw.WireX ?? "00", vw.WireY ?? "00", sensorLens, sensorLevel, delay.Hex, output2 == null ? "00" : output2.Hex });
            fields.AddRange(output1.Select(o => o.WireID));
            return string.Join(" ", fields);
        }

        /// <summary>
        /// Applies the lines, the settings line last: first its dim group values, then to the wires
        /// with the same WireID: the lines' order becomes the order of wires, then priority, dim
        /// group, input set and each head's action, group, delay and colour order. Heads that the
        /// line does not hold are removed from the wire. Returns the settings line's fields.
        /// </summary>
        public string[] ApplyLines(ObservableCollection<Wire> wires, IList<DimGroup> dimGroups, IList<string> lines)
        {
            string[] settings = lines.Last().Split(' ');
            if (settings[0] != SettingsTag)
                throw new InvalidDataException("No settings line");
            for (int g = 0; g < dimGroups.Count; g++)
            {
                dimGroups[g].SelDimValue = dimGroups[g].DimValueItems.FirstOrDefault(o => Int(o.Hex) == Int(settings[1 + g]));
            }
            for (int i = 0; i < lines.Count - 1; i++)
            {
                string[] fields = lines[i].Split(' ');
                Wire w = wires.FirstOrDefault(o => o.WireID == fields[0]);
                if (w == null)
                    throw new InvalidDataException("No wire " + fields[0] + " on this bar");
                wires.Move(wires.IndexOf(w), i);
                w.WireSeq = Int(fields[1]);
                ApplyDim(w, Int(fields[2]));
                if (w.InputSetData != null)
                    w.ConfigSelectedInputSet = w.InputSetData.FirstOrDefault(o => Int(o.Hex) == Int(fields[3]));
                int taPattern = Int(fields[5]);

                List<string> names = new List<string>();
                foreach (string head in fields.Skip(7))
                {
                    string name = head.Split('=')[0];
                    int[] v = head.Split('=')[1].Split(',').Select(Int).ToArray();
                    LightheadActionSet set = w.LightheadActionSetData.FirstOrDefault(o => o.LHObjName == name);
                    if (set == null)
                    {
                        set = new LightheadActionSet { LHObjName = name };
                        w.LightheadActionSetData.Add(set);
                    }
                    ApplyHead(set, (FlashType)v[0], (FlashType)v[0] == FlashType.TA ? taPattern : v[1]);
                    set.LHGroup = _Groups.First(o => Int(o.Hex) == v[2]);
                    set.LHDelay = (v[3] * 10).ToString();
                    set.ColorPlayOrder = _ColorPlayOrderData.FirstOrDefault(o => Int(o.Hex) == v[5]);
                    names.Add(name);
                }
                foreach (LightheadActionSet old in w.LightheadActionSetData.Where(o => !names.Contains(o.LHObjName)).ToList())
                {
                    w.LightheadActionSetData.Remove(old);
                }
            }
            return settings;
        }

        /// <summary>
        /// The virtual wire of the settings line; a wire stored as 00 is not picked.
        /// </summary>
        public static VirtualWire GetVirtualWire(string[] settings)
        {
            return new VirtualWire { IsEnable = settings[6], WireX = settings[7] == "00" ? null : settings[7], WireY = settings[8] == "00" ? null : settings[8] };
        }

        /// <summary>
        /// Ticks the Output 1 wires that the settings line names and clears the others; output1
        /// then holds the ticked wires.
        /// </summary>
        public static void ApplyOutput1(IEnumerable<Wire> wires, ObservableCollection<Wire> output1, string[] settings)
        {
            output1.Clear();
            foreach (Wire w in wires)
            {
                w.IsSelected_Output = settings.Skip(13).Contains(w.WireID);
                if (w.IsSelected_Output)
                    output1.Add(w);
            }
        }

        /// <summary>
        /// The wire goes on the dim group that holds its value; a wire's value is never written
        /// into a group.
        /// </summary>
        private static void ApplyDim(Wire w, int dim)
        {
            DimGroup group = w.DimGroupData == null ? null : w.DimGroupData.FirstOrDefault(o => o.SelDimValue != null && Int(o.SelDimValue.Hex) == dim);
            if (group != null)
                w.DimGroupSet = group;
        }

        /// <summary>
        /// Sets the head's flash as the wire screen's commands do: None and OFF get a bare Flash,
        /// the others the catalogue entry of their type with that hex (TA: the wire's TA pattern,
        /// whose hex also tells the arrow).
        /// </summary>
        private void ApplyHead(LightheadActionSet set, FlashType type, int pattern)
        {
            IList<Flash> list = type == FlashType.Flash ? _FM.GetLHFlashData()
                : type == FlashType.Bar ? _FM.GetBarFlashData()
                : type == FlashType.Pulse ? _FM.GetPulseFlashData()
                : type == FlashType.TA ? _FM.GetTAFlashData() : null;
            if (list == null)
            {
                set.LHFlash = new Flash { FlashType = type };
                set.ActionType = type.ToString();
                set.ActionAbbr = type == FlashType.OFF ? "Off" : "";
                return;
            }
            set.LHFlash = list.FirstOrDefault(o => Int(o.Hex) == pattern);
            if (set.LHFlash == null)
                throw new InvalidDataException("No " + type + " pattern " + Hex(pattern));
            set.ActionType = set.LHFlash.FlashType.ToString();
            set.ActionAbbr = set.LHFlash.FlashAbbrName;
        }

        private static string Hex(int value)
        {
            return value.ToString("X2");
        }

        private static int Int(string hex)
        {
            return Convert.ToInt32(hex, 16);
        }
    }
}
