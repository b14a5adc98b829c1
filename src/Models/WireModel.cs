/*
 * Builds the wire list the rest of the app works with: one of two fixed wire tables, chosen by
 * series, with each wire given the same input set. GetWires returns the 10-entry table for
 * SeriesKey.LRDN_FIT_PLUS and the 18-entry table for every other series, and for the latter
 * renumbers Sort through SetWireSortByCS when the template type is CS. Both tables are instance
 * fields, so GetWires hands back the same collection and the same Wire objects on every call to
 * one WireModel, and any change a caller or the CS renumbering makes stays on them for later
 * calls. Each table starts with the light sensor entry PS and ends with a virtual wire.
 */
namespace LightbarSetting.Models
{
    using LightbarSetting.Models;
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;

    /// <summary>
    /// Field initializers run per instance, so a new WireModel gets fresh copies of both tables and
    /// Sort changes made through one instance do not show in another.
    /// </summary>
    public class WireModel
    {
        /// <summary>
        /// Eighteen entries: PS plus W1 to W17. WireSeq takes each value 1 to 18 once and Sort each
        /// value 0 to 17 once, so either orders the list with no ties. Sort puts PS first at 0,
        /// then W13 to W16 at 1 to 4, W6 down to W1 at 5 to 10, W9 to W12 at 11 to 14, W7 and W8 at
        /// 15 and 16, and the virtual W17 last at 17. W17, named "VWire 17", is the only entry that
        /// sets EnableInInputWires, to false, and the only one with ShowInOverviewBtn false.
        /// </summary>
        ObservableCollection<Wire> _18Wires = new ObservableCollection<Wire>()
        {
            new Wire()
                {
                    // PS is the only entry with ShowInInputWires false and an empty WireColor;
                    // every other WireColor ends in ": ". ShowInDimValue, ShowDim,
                    // ShowInPrecedence, ShowInOutput and ShowInOverview are "Visible" on every
                    // entry of both tables. All entries start with an empty SetResult and their
                    // own new, empty LightheadActionSetData collection, while InputSetData is left
                    // for GetWires to fill.
                    WireID = "PS",
                    WireSeq = 1, Sort = 0,
                    WireName = "Light Sensor",
                    WireColor="",
                    ShowInInputWires =false,
                    ShowInDimValue = "Visible",
                    ShowDim = "Visible",
                    ShowInPrecedence="Visible",
                    ShowInOutput="Visible",
                    ShowInOverview="Visible",
                    ShowInOverviewBtn = true,
                    SetResult="",
                    LightheadActionSetData = new ObservableCollection<LightheadActionSet>()
                },
            new Wire()
                {
                    WireID = "W1",
                    WireSeq = 10, Sort = 10,
                    WireName = "Wire 1",
                    WireColor="White: ",
                    ShowInInputWires =true,
                    ShowInDimValue = "Visible",
                    ShowDim = "Visible",
                    ShowInPrecedence="Visible",
                    ShowInOutput="Visible",
                    ShowInOverview="Visible",
                    ShowInOverviewBtn = true,
                    SetResult="",LightheadActionSetData = new ObservableCollection<LightheadActionSet>()
                },
            new Wire()
                {
                    WireID = "W2",
                    WireSeq = 9, Sort = 9,
                    WireName = "Wire 2",
                    WireColor="Gray: ",
                    ShowInInputWires =true,
                    ShowInDimValue = "Visible",
                    ShowDim = "Visible",
                    ShowInPrecedence="Visible",
                    ShowInOutput="Visible",
                    ShowInOverview="Visible",
                    ShowInOverviewBtn = true,
                    SetResult="",LightheadActionSetData = new ObservableCollection<LightheadActionSet>()
                },
            new Wire()
                {
                    WireID = "W3",
                    WireSeq = 7, Sort = 8,
                    WireName = "Wire 3",
                    WireColor="Purple: ",
                    ShowInInputWires =true,
                    ShowInDimValue = "Visible",
                    ShowDim = "Visible",
                    ShowInPrecedence="Visible",
                    ShowInOutput="Visible",
                    ShowInOverview="Visible",
                    ShowInOverviewBtn = true,
                    SetResult="",LightheadActionSetData = new ObservableCollection<LightheadActionSet>()
                },
            new Wire()
                {
                    WireID = "W4",
                    WireSeq = 6, Sort = 7,
                    WireName = "Wire 4",
                    WireColor="Blue: ",
                    ShowInInputWires =true,
                    ShowInDimValue = "Visible",
                    ShowDim = "Visible",
                    ShowInPrecedence="Visible",
                    ShowInOutput="Visible",
                    ShowInOverview="Visible",
                    ShowInOverviewBtn = true,
                    SetResult="",LightheadActionSetData = new ObservableCollection<LightheadActionSet>()
                },
            new Wire()
                {
                    WireID = "W5",
                    WireSeq = 5, Sort = 6,
                    WireName = "Wire 5",
                    WireColor="Green: ",
                    ShowInInputWires =true,
                    ShowInDimValue = "Visible",
                    ShowDim = "Visible",
                    ShowInPrecedence="Visible",
                    ShowInOutput="Visible",
                    ShowInOverview="Visible",
                    ShowInOverviewBtn = true,
                    SetResult="",LightheadActionSetData = new ObservableCollection<LightheadActionSet>()
                },
            new Wire()
                {
                    WireID = "W6",
                    WireSeq = 4, Sort = 5,
                    WireName = "Wire 6",
                    WireColor="Yellow: ",
                    ShowInInputWires =true,
                    ShowInDimValue = "Visible",
                    ShowDim = "Visible",
                    ShowInPrecedence="Visible",
                    ShowInOutput="Visible",
                    ShowInOverview="Visible",
                    ShowInOverviewBtn = true,
                    SetResult="",LightheadActionSetData = new ObservableCollection<LightheadActionSet>()
                },
            new Wire()
                {
                    WireID = "W7",
                    WireSeq = 3, Sort = 15,
                    WireName = "Wire 7",
                    WireColor="Orange: ",
                    ShowInInputWires =true,
                    ShowInDimValue = "Visible",
                    ShowDim = "Visible",
                    ShowInPrecedence="Visible",
                    ShowInOutput="Visible",
                    ShowInOverview="Visible",
                    ShowInOverviewBtn = true,
                    SetResult="",LightheadActionSetData = new ObservableCollection<LightheadActionSet>()
                },
            new Wire()
                {
                    WireID = "W8",
                    WireSeq = 2, Sort = 16,
                    WireName = "Wire 8",
                    WireColor="Red: ",
                    ShowInInputWires =true,
                    ShowInDimValue = "Visible",
                    ShowDim = "Visible",
                    ShowInPrecedence="Visible",
                    ShowInOutput="Visible",
                    ShowInOverview="Visible",
                    ShowInOverviewBtn = true,
                    SetResult="",LightheadActionSetData = new ObservableCollection<LightheadActionSet>()
                },
            new Wire()
                {
                    WireID = "W9",
                    WireSeq = 11, Sort = 11,
                    WireName = "Wire 9",
                    WireColor="White/Black: ",
                    ShowInInputWires =true,
                    ShowInDimValue = "Visible",
                    ShowDim = "Visible",
                    ShowInPrecedence="Visible",
                    ShowInOutput="Visible",
                    ShowInOverview="Visible",
                    ShowInOverviewBtn = true,
                    SetResult="",LightheadActionSetData = new ObservableCollection<LightheadActionSet>()
                },
            new Wire()
                {
                    WireID = "W10",
                    WireSeq = 12, Sort = 12,
                    WireName = "Wire 10",
                    WireColor="Gray/White: ",
                    ShowInInputWires =true,
                    ShowInDimValue = "Visible",
                    ShowDim = "Visible",
                    ShowInPrecedence="Visible",
                    ShowInOutput="Visible",
                    ShowInOverview="Visible",
                    ShowInOverviewBtn = true,
                    SetResult="",LightheadActionSetData = new ObservableCollection<LightheadActionSet>()
                },
            new Wire()
                {
                    WireID = "W11",
                    WireSeq = 13, Sort = 13,
                    WireName = "Wire 11",
                    WireColor="Purple/White: ",
                    ShowInInputWires =true,
                    ShowInDimValue = "Visible",
                    ShowDim = "Visible",
                    ShowInPrecedence="Visible",
                    ShowInOutput="Visible",
                    ShowInOverview="Visible",
                    ShowInOverviewBtn = true,
                    SetResult="",LightheadActionSetData = new ObservableCollection<LightheadActionSet>()
                },
            new Wire()
                {
                    WireID = "W12",
                    WireSeq = 14, Sort = 14,
                    WireName = "Wire 12",
                    WireColor="Blue/White: ",
                    ShowInInputWires =true,
                    ShowInDimValue = "Visible",
                    ShowDim = "Visible",
                    ShowInPrecedence="Visible",
                    ShowInOutput="Visible",
                    ShowInOverview="Visible",
                    ShowInOverviewBtn = true,
                    SetResult="",LightheadActionSetData = new ObservableCollection<LightheadActionSet>()
                },
            new Wire()
                {
                    WireID = "W13",
                    WireSeq = 15, Sort = 1,
                    WireName = "Wire 13",
                    WireColor="Green/White: ",
                    ShowInInputWires =true,
                    ShowInDimValue = "Visible",
                    ShowDim = "Visible",
                    ShowInPrecedence="Visible",
                    ShowInOutput="Visible",
                    ShowInOverview="Visible",
                    ShowInOverviewBtn = true,
                    SetResult="",LightheadActionSetData = new ObservableCollection<LightheadActionSet>()
                },
            new Wire()
                {
                    WireID = "W14",
                    WireSeq = 16, Sort = 2,
                    WireName = "Wire 14",
                    WireColor="Yellow/White: ",
                    ShowInInputWires =true,
                    ShowInDimValue = "Visible",
                    ShowDim = "Visible",
                    ShowInPrecedence="Visible",
                    ShowInOutput="Visible",
                    ShowInOverview="Visible",
                    ShowInOverviewBtn = true,
                    SetResult="",LightheadActionSetData = new ObservableCollection<LightheadActionSet>()
                },
            new Wire()
                {
                    WireID = "W15",
                    WireSeq = 17, Sort = 3,
                    WireName = "Wire 15",
                    WireColor="Orange/White: ",
                    ShowInInputWires =true,
                    ShowInDimValue = "Visible",
                    ShowDim = "Visible",
                    ShowInPrecedence="Visible",
                    ShowInOutput="Visible",
                    ShowInOverview="Visible",
                    ShowInOverviewBtn = true,
                    SetResult="",LightheadActionSetData = new ObservableCollection<LightheadActionSet>()
                },
            new Wire()
                {
                    WireID = "W16",
                    WireSeq = 18, Sort = 4,
                    WireName = "Wire 16",
                    WireColor="Red/White: ",
                    ShowInInputWires =true,
                    ShowInDimValue = "Visible",
                    ShowDim = "Visible",
                    ShowInPrecedence="Visible",
                    ShowInOutput="Visible",
                    ShowInOverview="Visible",
                    ShowInOverviewBtn = true,
                    SetResult="",LightheadActionSetData = new ObservableCollection<LightheadActionSet>()
                },
            new Wire()
                {
                    WireID = "W17",
                    WireSeq = 8, Sort = 17,
                    WireName = "VWire 17",
                    WireColor="Virtual Wire: ",
                    ShowInInputWires =true,
                    EnableInInputWires = false,
                    ShowInDimValue = "Visible",
                    ShowDim = "Visible",
                    ShowInPrecedence="Visible",
                    ShowInOutput="Visible",
                    ShowInOverview="Visible",
                    ShowInOverviewBtn = false,
                    SetResult="",LightheadActionSetData = new ObservableCollection<LightheadActionSet>()
                }
        };

        /// <summary>
        /// Ten entries: PS, eight wires W1 to W8 and the virtual W9. Sort follows the wire number,
        /// PS at 0 and W1 to W9 at 1 to 9, while WireSeq takes each value 1 to 10 once in a
        /// different order, for example W7 at 2 and W3 at 10. SetWireSortByCS is never applied to
        /// this table.
        /// </summary>
        ObservableCollection<Wire> _8Wires = new ObservableCollection<Wire>()
        {
            new Wire()
                {
                    // As in the larger table, PS has ShowInInputWires false and an empty
                    // WireColor, and the virtual W9, named "VWire 9", is the only entry that sets
                    // EnableInInputWires, to false, and the only one with ShowInOverviewBtn false.
                    WireID = "PS",
                    WireSeq = 1, Sort = 0,
                    WireName = "Light Sensor",
                    WireColor="",
                    ShowInInputWires =false,
                    ShowInDimValue = "Visible",
                    ShowDim = "Visible",
                    ShowInPrecedence="Visible",
                    ShowInOutput="Visible",
                    ShowInOverview="Visible",
                    ShowInOverviewBtn = true,
                    SetResult="",LightheadActionSetData = new ObservableCollection<LightheadActionSet>()
                },
            new Wire()
                {
                    WireID = "W1",
                    WireSeq = 8, Sort = 1,
                    WireName = "Wire 1",
                    WireColor="Brown: ",
                    ShowInInputWires =true,
                    ShowInDimValue = "Visible",
                    ShowDim = "Visible",
                    ShowInPrecedence="Visible",
                    ShowInOutput="Visible",
                    ShowInOverview="Visible",
                    ShowInOverviewBtn = true,
                    SetResult="",LightheadActionSetData = new ObservableCollection<LightheadActionSet>()
                },
            new Wire()
                {
                    WireID = "W2",
                    WireSeq = 9, Sort = 2,
                    WireName = "Wire 2",
                    WireColor="Orange: ",
                    ShowInInputWires =true,
                    ShowInDimValue = "Visible",
                    ShowDim = "Visible",
                    ShowInPrecedence="Visible",
                    ShowInOutput="Visible",
                    ShowInOverview="Visible",
                    ShowInOverviewBtn = true,
                    SetResult="",LightheadActionSetData = new ObservableCollection<LightheadActionSet>()
                },
            new Wire()
                {
                    WireID = "W3",
                    WireSeq = 10, Sort = 3,
                    WireName = "Wire 3",
                    WireColor="White: ",
                    ShowInInputWires =true,
                    ShowInDimValue = "Visible",
                    ShowDim = "Visible",
                    ShowInPrecedence="Visible",
                    ShowInOutput="Visible",
                    ShowInOverview="Visible",
                    ShowInOverviewBtn = true,
                    SetResult="",LightheadActionSetData = new ObservableCollection<LightheadActionSet>()
                },
            new Wire()
                {
                    WireID = "W4",
                    WireSeq = 3, Sort = 4,
                    WireName = "Wire 4",
                    WireColor="Green: ",
                    ShowInInputWires =true,
                    ShowInDimValue = "Visible",
                    ShowDim = "Visible",
                    ShowInPrecedence="Visible",
                    ShowInOutput="Visible",
                    ShowInOverview="Visible",
                    ShowInOverviewBtn = true,
                    SetResult="",LightheadActionSetData = new ObservableCollection<LightheadActionSet>()
                },
            new Wire()
                {
                    WireID = "W5",
                    WireSeq = 6, Sort = 5,
                    WireName = "Wire 5",
                    WireColor="Blue: ",
                    ShowInInputWires =true,
                    ShowInDimValue = "Visible",
                    ShowDim = "Visible",
                    ShowInPrecedence="Visible",
                    ShowInOutput="Visible",
                    ShowInOverview="Visible",
                    ShowInOverviewBtn = true,
                    SetResult="",LightheadActionSetData = new ObservableCollection<LightheadActionSet>()
                },
            new Wire()
                {
                    WireID = "W6",
                    WireSeq = 7, Sort = 6,
                    WireName = "Wire 6",
                    WireColor="Purple: ",
                    ShowInInputWires =true,
                    ShowInDimValue = "Visible",
                    ShowDim = "Visible",
                    ShowInPrecedence="Visible",
                    ShowInOutput="Visible",
                    ShowInOverview="Visible",
                    ShowInOverviewBtn = true,
                    SetResult="",LightheadActionSetData = new ObservableCollection<LightheadActionSet>()
                },
            new Wire()
                {
                    WireID = "W7",
                    WireSeq = 2, Sort = 7,
                    WireName = "Wire 7",
                    WireColor="Gray: ",
                    ShowInInputWires =true,
                    ShowInDimValue = "Visible",
                    ShowDim = "Visible",
                    ShowInPrecedence="Visible",
                    ShowInOutput="Visible",
                    ShowInOverview="Visible",
                    ShowInOverviewBtn = true,
                    SetResult="",LightheadActionSetData = new ObservableCollection<LightheadActionSet>()
                },
            new Wire()
                {
                    WireID = "W8",
                    WireSeq = 4, Sort = 8,
                    WireName = "Wire 8",
                    WireColor="Yellow: ",
                    ShowInInputWires =true,
                    ShowInDimValue = "Visible",
                    ShowDim = "Visible",
                    ShowInPrecedence="Visible",
                    ShowInOutput="Visible",
                    ShowInOverview="Visible",
                    ShowInOverviewBtn = true,
                    SetResult="",LightheadActionSetData = new ObservableCollection<LightheadActionSet>()
                },
            new Wire()
                {
                    WireID = "W9",
                    WireSeq = 5, Sort = 9,
                    WireName = "VWire 9",
                    WireColor="Virtual Wire: ",
                    ShowInInputWires =true,
                    EnableInInputWires = false,
                    ShowInDimValue = "Visible",
                    ShowDim = "Visible",
                    ShowInPrecedence="Visible",
                    ShowInOutput="Visible",
                    ShowInOverview="Visible",
                    ShowInOverviewBtn = false,
                    SetResult="",LightheadActionSetData = new ObservableCollection<LightheadActionSet>()
                }
        };

        /// <summary>
        /// Returns the wire table for a series after giving every wire the same one-entry input
        /// set. seriesKey decides the table: LRDN_FIT_PLUS gets the 10-entry table and any other
        /// value the 18-entry one; templateType only matters on the second path. The result is the
        /// stored field itself, not a copy.
        /// </summary>
        public ObservableCollection<Wire> GetWires(SeriesKey seriesKey, DefaultType.type templateType)
        {
            ObservableCollection<Wire> wires = new ObservableCollection<Wire>();
            // One collection object built per call and assigned to every wire, so all wires share
            // it; each call replaces the InputSetData left by the previous call.
            ObservableCollection<InputSet> inputSets = new ObservableCollection<InputSet>()
            {
                new InputSet()
                {
                    // This is the only entry, so every wire offers exactly one input set,
                    // "Action", with the fixed Hex "01".
                    InputSetID = "0",
                    InputSetName = "Action",
                    Hex = "01", },
            };
            // Only LRDN_FIT_PLUS takes this branch; every other SeriesKey falls to the 18-entry
            // table.
            if (seriesKey == SeriesKey.LRDN_FIT_PLUS)
            {
                // The 10-entry table keeps its declared Sort order whatever templateType is.
                wires = _8Wires;
                
            }
            else
            {
                // Any SeriesKey value other than LRDN_FIT_PLUS lands here, with no check of which
                // one.
                wires = _18Wires;
                // With CS the 18-entry Sort values are rewritten in place; with any other template
                // type they are left as they are, which after an earlier CS call on this instance
                // means the CS order is still in place.
                if(templateType == DefaultType.type.CS)
                {
                    // Renumbers sixteen wires; PS keeps Sort 0 and W17 keeps 17.
                    SetWireSortByCS(wires);
                }
            }
            // Runs over every entry, PS and the virtual wire included.
            for (int i = 0; i < wires.Count; i++)
            {
                // Assigns the one shared collection reference rather than a copy per wire, so
                // changing it through one wire changes it for all of them.
                wires[i].InputSetData = inputSets;
               
            }
            // Returning the field lets callers change the stored table directly: removing an item
            // or editing a Wire here changes what the next call on this WireModel returns.
            return wires;
        }

        /// <summary>
        /// Gives the 18-entry table its CS order by setting Sort on sixteen wires found by exact
        /// WireName match. Names are compared whole, so "Wire 1" never picks "Wire 15", and W17,
        /// named "VWire 17", keeps its Sort. FirstOrDefault yields null for a missing name and the
        /// Sort assignment then throws NullReferenceException, so all sixteen names must be present
        /// and WireName must be non-null on each wire checked before a match. The resulting order
        /// after PS is W15, W16, W3, W2, W1, W9, W10, W6, W5, W8, W7, W11, W12, W13, W14, W4, then
        /// W17.
        /// </summary>
        private void SetWireSortByCS(ObservableCollection<Wire> wires)
        {
            // Wire 15 moves from 3 to 1 and Wire 16 from 4 to 2, so after PS at 0 the list opens
            // with them.
            wires.FirstOrDefault(x => x.WireName.Equals("Wire 15")).Sort = 1;
            wires.FirstOrDefault(x => x.WireName.Equals("Wire 16")).Sort = 2;
            // W3 and W2 keep their relative order but move from 8 and 9 to 3 and 4.
            wires.FirstOrDefault(x => x.WireName.Equals("Wire 3")).Sort = 3;
            wires.FirstOrDefault(x => x.WireName.Equals("Wire 2")).Sort = 4;
            // W1 goes from 10 to 5, closing the run W3, W2, W1.
            wires.FirstOrDefault(x => x.WireName.Equals("Wire 1")).Sort = 5;

            // W9 and W10 move from 11 and 12 to 6 and 7.
            wires.FirstOrDefault(x => x.WireName.Equals("Wire 9")).Sort = 6;
            wires.FirstOrDefault(x => x.WireName.Equals("Wire 10")).Sort = 7;
            // W6 goes from 5 to 8 and W5 from 6 to 9, so the pair now follows W10.
            wires.FirstOrDefault(x => x.WireName.Equals("Wire 6")).Sort = 8;
            wires.FirstOrDefault(x => x.WireName.Equals("Wire 5")).Sort = 9;
            // W8 and W7 take 10 and 11, where by default W7 sat at 15 and W8 at 16, so W8 now
            // comes before W7.
            wires.FirstOrDefault(x => x.WireName.Equals("Wire 8")).Sort = 10;
            wires.FirstOrDefault(x => x.WireName.Equals("Wire 7")).Sort = 11;
            // W11 and W12 move from 13 and 14 to 12 and 13.
            wires.FirstOrDefault(x => x.WireName.Equals("Wire 11")).Sort = 12;
            wires.FirstOrDefault(x => x.WireName.Equals("Wire 12")).Sort = 13;
            // W13 and W14 move from the front, 1 and 2, to 14 and 15.
            wires.FirstOrDefault(x => x.WireName.Equals("Wire 13")).Sort = 14;
            wires.FirstOrDefault(x => x.WireName.Equals("Wire 14")).Sort = 15;
            // W4 goes from 7 to 16, the last value set here; with PS at 0 and W17 at 17 the
            // eighteen Sort values remain each of 0 to 17 once.
            wires.FirstOrDefault(x => x.WireName.Equals("Wire 4")).Sort = 16;
        }
    }
}
