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
    /// with every number in hex, built from FlashToEEPRomModel; and the way back from the lines to
    /// the wires' settings.
    /// </summary>
    public class BurnLineModel
    {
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
                    line += " " + h.Name + "=" + string.Join(",", Hex(h.LHStatus), Hex(h.FlashPatten), Hex(h.Parse), Hex(h.Delay), Hex(h.TAData), Hex(h.Color));
                }
                lines.Add(line);
            }
            return lines;
        }

        /// <summary>
        /// Applies the lines to the wires with the same WireID: the lines' order becomes the order
        /// of wires, then priority, dim value, input set and each head's action, group, delay and
        /// colour order. Heads that the line does not hold are removed from the wire.
        /// </summary>
        public void ApplyLines(ObservableCollection<Wire> wires, IList<string> lines)
        {
            for (int i = 0; i < lines.Count; i++)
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
        }

        /// <summary>
        /// The dim group that already holds this value, else the wire's own group set to it.
        /// </summary>
        private static void ApplyDim(Wire w, int dim)
        {
            DimGroup group = w.DimGroupData == null ? null : w.DimGroupData.FirstOrDefault(o => o.SelDimValue != null && Int(o.SelDimValue.Hex) == dim);
            if (group != null)
                w.DimGroupSet = group;
            else if (w.DimGroupSet != null && w.DimGroupSet.DimValueItems != null)
                w.DimGroupSet.SelDimValue = w.DimGroupSet.DimValueItems.FirstOrDefault(o => Int(o.Hex) == dim);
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
