/*
 * Builds one FlashToEEPRom record for a Wire during construction, and UIDataTransformEEPRom
 * returns that prebuilt record. Init first copies the wire-level values: ID, priority, dim,
 * trigger, pulse and TA patterns, and the TA head count. It parses hex strings in base 16 and also
 * writes the chosen pattern hex and TA count back onto the wire. CreateTAMapping then picks the
 * rear or front run of TA heads and gives each one a value from GetTAFlash, stored by head name.
 * Last, fixed lists of head names are looked up on the wire, and each head found becomes an
 * LHEEPRom in LHList. TA heads read their value from the mapping there, so the mapping has to be
 * built first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LightbarSetting.Models
{
    public class FlashToEEPRomModel
    {
        /// <summary>
        /// The wire given to the constructor. Init reads it and also sets its
        /// WirePulsePattern_L017, WireTAPattern_L017, WireTANum_L017 and WireTAScore_L017.
        /// </summary>
        private Wire _Wire;
        /// <summary>
        /// Only holds the head found in the current loop step of Init; no other method reads it.
        /// </summary>
        private LightheadActionSet _LightheadActionSet;
        /// <summary>
        /// Maps a head name to its TA value. CreateTAMapping fills it once and FindTAHex reads it;
        /// only heads of the chosen rear or front run get a key.
        /// </summary>
        private Dictionary<string, int> _TAMapping = new Dictionary<string, int>();

        /// <summary>
        /// create json data for EEPRom pg
        /// </summary>             
        private FlashToEEPRom _FlashToEEPRom = new FlashToEEPRom();

        public FlashToEEPRomModel(Wire wire)
        {
            _Wire = wire;
            // All the work happens here, so the record reflects the wire as it was when the model
            // was constructed.
            Init();
        }

        private void Init()
        {
            #region Wire
            _FlashToEEPRom.WireID = _Wire.WireID;
            _FlashToEEPRom.Priority = _Wire.WireSeq;
            // Dim is 102 when no dim value is selected. Otherwise it is the selected Hex parsed in
            // base 16, for example "32" gives 50.
            _FlashToEEPRom.Dim = _Wire.DimGroupSet.SelDimValue == null ? 102 : Convert.ToInt32(_Wire.DimGroupSet.SelDimValue.Hex, 16);
            _FlashToEEPRom.Trigger = _Wire.ConfigSelectedInputSet == null ? 0 : Convert.ToInt32(_Wire.ConfigSelectedInputSet.Hex, 16);

            //BarPattern
            var wireBarPattern = _Wire.LightheadActionSetData.FirstOrDefault(o => o.LHFlash != null && o.LHFlash.FlashType.Equals(FlashType.Pulse));
            // Only the first head with a Pulse flash sets the bar pattern. If there is none, "00"
            // is stored on the wire and parses to 0.
            _Wire.WirePulsePattern_L017 = wireBarPattern == null ? "00" : wireBarPattern.LHFlash.Hex;
            _FlashToEEPRom.BarPattern = Convert.ToInt32(_Wire.WirePulsePattern_L017, 16);

            //TA
            var wireTAPattern = _Wire.LightheadActionSetData.FirstOrDefault(o => o.LHFlash != null && o.LHFlash.FlashType.Equals(FlashType.TA));
            _Wire.WireTAPattern_L017 = wireTAPattern == null ? "00" : wireTAPattern.LHFlash.Hex;
            _FlashToEEPRom.TAPattern = Convert.ToInt32(_Wire.WireTAPattern_L017, 16);



            int TAFront = _Wire.LightheadActionSetData.Count(o => o.LHObjName.Contains("LightFront"
            ) && o.LHFlash != null && o.LHFlash.FlashType.Equals(FlashType.TA));
            int TARear = _Wire.LightheadActionSetData.Count(o => o.LHObjName.Contains("LightRear"
            ) && o.LHFlash != null && o.LHFlash.FlashType.Equals(FlashType.TA));
            // The rear count wins whenever at least one rear head has a TA flash. For example, 3
            // rear and 5 front gives 3, while 0 rear and 5 front gives 5.
            _Wire.WireTANum_L017 = TARear > 0 ? TARear : TAFront;
            _FlashToEEPRom.TANum = _Wire.WireTANum_L017;


            #endregion

            #region TAMapping
            // This has to run before the head loops below, because SetAct_FWUse looks up each TA
            // head's value in _TAMapping.
            CreateTAMapping();

            #endregion
            //EEPRom Light Head List:115
            for (int i = 1; i <= 20; i++)
            {
                // Each name is a prefix plus a two-digit number, for example 7 gives
                // lblActLightFront07. Names with no matching head are skipped. LHList follows the
                // loop order: front, rear, corner, alley, external TD, then external A.
                _LightheadActionSet = Get_WirelblContent("lblActLightFront" + i.ToString().PadLeft(2, '0'));
                if (_LightheadActionSet != null)
                {
                    SetAct_FWUse(_LightheadActionSet);
                }
            }

            for (int i = 1; i <= 20; i++)
            {
                _LightheadActionSet = Get_WirelblContent("lblActLightRear" + i.ToString().PadLeft(2, '0'));
                if (_LightheadActionSet != null)
                {
                    SetAct_FWUse(_LightheadActionSet);
                }
            }
            for (int i = 1; i <= 4; i++)
            {
                _LightheadActionSet = Get_WirelblContent("lblActLightCorner" + i.ToString().PadLeft(2, '0'));
                if (_LightheadActionSet != null)
                {
                    SetAct_FWUse(_LightheadActionSet);
                }
            }
            for (int i = 1; i <= 2; i++)
            {
                _LightheadActionSet = Get_WirelblContent("lblActLightAlley" + i.ToString().PadLeft(2, '0'));
                if (_LightheadActionSet != null)
                {
                    SetAct_FWUse(_LightheadActionSet);
                }
            }
            for (int i = 1; i <= 8; i++)
            {
                _LightheadActionSet = Get_WirelblContent("lblActLightExternalTD" + i.ToString().PadLeft(2, '0'));
                if (_LightheadActionSet != null)
                {
                    SetAct_FWUse(_LightheadActionSet);
                }
            }
            for (int i = 1; i <= 4; i++)
            {
                _LightheadActionSet = Get_WirelblContent("lblActLightExternalA" + i.ToString().PadLeft(2, '0'));
                if (_LightheadActionSet != null)
                {
                    SetAct_FWUse(_LightheadActionSet);
                }
            }
        }

        /// <summary>
        /// TA count rule
        /// </summary>
        private void CreateTAMapping()
        {
            double Index = 0;
            string TAName = string.Empty;

            var lblActLightFrontTA = _Wire.LightheadActionSetData.Where(o => o.LHObjName.Contains("LightFront") && o.LHFlash != null && o.LHFlash.FlashType.Equals(FlashType.TA));
            var lblActLightRearTA = _Wire.LightheadActionSetData.Where(o => o.LHObjName.Contains("LightRear") && o.LHFlash != null && o.LHFlash.FlashType.Equals(FlashType.TA));

            // The run is chosen by total LightScore, not by head count. A rear run whose scores
            // add up to 0 therefore leaves the front run in use.
            double lblActLightFrontTACount = lblActLightFrontTA.Sum(o => o.LightScore);
            double lblActLightRearTACount = lblActLightRearTA.Sum(o => o.LightScore);

            if (lblActLightRearTACount > 0)
            {
                // The chosen run's total is stored on the wire, and GetTAFlash reads it from there
                // for both the width and the rounding rule.
                _Wire.WireTAScore_L017 = lblActLightRearTACount;
                TAName = "lblActLightRear";
            }
            else
            {
                _Wire.WireTAScore_L017 = lblActLightFrontTACount;
                TAName = "lblActLightFront";
            }

            LightheadActionSet Temp_LHActionSet = null;

            // Heads are visited from 01 to 20, and Index carries the running score across them.
            // Each head's value therefore depends on the TA heads that come before it.
            for (int i = 1; i <= 20; i++)
            {
                Temp_LHActionSet = Get_WirelblContent(TAName + i.ToString().PadLeft(2, '0'));

                if (Temp_LHActionSet != null && Temp_LHActionSet.LHFlash != null)
                {
                    if (Temp_LHActionSet.LHFlash.FlashType.Equals(FlashType.TA))
                    {
                        // Key is the head's name, e.g. lblActLightRear01. Add throws if the same
                        // name is added twice.
                        _TAMapping.Add(TAName + i.ToString().PadLeft(2, '0'), GetTAFlash(Temp_LHActionSet, ref Index));
                    }
                }
            }
        }

        /// <summary>
        /// Computes one head's TA value from its arrow, the run's total score and Index, which is
        /// the summed score of earlier TA heads in the run. It then advances Index by this head's
        /// score.
        /// </summary>
        private int GetTAFlash(LightheadActionSet lightheadActionSet, ref double Index)
        {
            // The width of the run is the total score rounded up, for example 3.5 gives 4.
            double Angledigit = Math.Ceiling(_Wire.WireTAScore_L017);
            double Tacount = 10;
            double lbArrDir = 0;
            int lightheadNum = Convert.ToInt32(lightheadActionSet.LHObjName.Substring(lightheadActionSet.LHObjName.Length - 2, 2));//LightFront| LightRear  

            // Worked example with four heads of score 1, so width 4 and Index 0 to 3. Left gives
            // 10, 9, 8, 7. Right gives 7, 8, 9, 10. Center, with LdCenter 2, gives 10, 9, 9, 10.
            // Any other arrow leaves 0, and SetAct_FWUse then turns the head off.
            switch (lightheadActionSet.LHFlash.TAArrow)
            {
                case TAArrow.Left:
                    lbArrDir = Tacount - Math.Floor(Index);
                    break;
                case TAArrow.Center:
                    double LdCenter = Angledigit / 2;
                    if (Math.Floor(Index) < LdCenter)
                    {
                        lbArrDir = Tacount - Math.Floor(Index);
                    }
                    else
                    {
                        lbArrDir = Tacount - Angledigit + Math.Floor(Index) + 1;
                    }
                    break;
                case TAArrow.Right:
                    lbArrDir = Tacount - Angledigit + Math.Floor(Index) + 1;
                    break;
            }

            // lbArrDir is always a whole number, since it is built from 10, a ceiling and a floor,
            // so this conversion does no rounding.
            int TAHex = Convert.ToInt32(lbArrDir);
            // If the total has a fraction, each head advances Index by its score rounded up, so
            // 0.5 counts as 1. Otherwise each head advances it by its exact score.
            if (_Wire.WireTAScore_L017 % 1 > 0)
            {
                Index = Index + Math.Ceiling(lightheadActionSet.LightScore);
            }
            else
            {
                Index = Index + lightheadActionSet.LightScore;
            }

            return TAHex;
        }

        private int FindTAHex(string name)
        {
            // Only heads of the TA run have a key, so a head of another position with the same
            // number gets nothing. If nothing matches, the result is 0, the default int.
            return _TAMapping.FirstOrDefault(o => o.Key.Equals(name)).Value;
        }

        /// <summary>
        /// Call LightLelAction
        /// </summary>
        private LightheadActionSet Get_WirelblContent(string lblName)
        {
            LightheadActionSet Temp_LightheadActionSet = null;
            // Matches the name exactly and case-sensitively. If several heads share the name, the
            // first is taken; if none match, the result is null.
            int TempIndex = _Wire.LightheadActionSetData.IndexOf(_Wire.LightheadActionSetData.Where(X => X.LHObjName == lblName).FirstOrDefault());
            if (TempIndex != -1)
            {
                Temp_LightheadActionSet = _Wire.LightheadActionSetData[TempIndex];
            }
            return Temp_LightheadActionSet;
        }

        /// <summary>
        /// Turns one head into an LHEEPRom and appends it to LHList. It returns false and adds
        /// nothing if any conversion throws, and Init does not check the result.
        /// </summary>
        private bool SetAct_FWUse(LightheadActionSet Temp_LightheadActionSet)
        {

            try
            {
                LHEEPRom _LHEEPRom = new LHEEPRom();
                // A head with no name counts as handled but is not added.
                if (Temp_LightheadActionSet.LHObjName == null)
                    return true;
                _LHEEPRom.Name = Temp_LightheadActionSet.LHObjName;
                // Missing parts default to 0: no flash gives status and pattern 0, and phase,
                // delay and color below follow the same rule.
                _LHEEPRom.LHStatus = Temp_LightheadActionSet.LHFlash != null ? (int)Temp_LightheadActionSet.LHFlash.FlashType : 0;
                _LHEEPRom.FlashPattern = Temp_LightheadActionSet.LHFlash != null ? Convert.ToInt32(Temp_LightheadActionSet.LHFlash.Hex, 16) : 0;
                // A TA head's pattern is cleared and the mapped TA value is used instead. A missing
                // mapping (0) turns the head off.
                if (_LHEEPRom.LHStatus.Equals((int)FlashType.TA))
                {
                    _LHEEPRom.FlashPattern = 0;
                    _LHEEPRom.TAData = FindTAHex(Temp_LightheadActionSet.LHObjName);
                    if (_LHEEPRom.TAData.Equals(0)) _LHEEPRom.LHStatus = 0;
                }

                _LHEEPRom.Phase = Temp_LightheadActionSet.LHGroup != null ? Convert.ToInt32(Temp_LightheadActionSet.LHGroup.Hex, 16) : 0;
                // This is integer division, so a delay of 250 gives 25 and anything under 10 gives
                // 0.
                _LHEEPRom.Delay = Temp_LightheadActionSet.LHDelay != null ? Convert.ToInt32(Temp_LightheadActionSet.LHDelay) / 10 : 0;
                _LHEEPRom.Color = Temp_LightheadActionSet.ColorPlayOrder != null ? Convert.ToInt32(Temp_LightheadActionSet.ColorPlayOrder.Hex, 16) : 0;

                // The entry is appended last, so a head whose conversion throws above leaves no
                // partial entry behind.
                _FlashToEEPRom.LHList.Add(_LHEEPRom);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the record built in the constructor, the same instance on every call. It is not
        /// rebuilt if the wire changes later.
        /// </summary>
        public FlashToEEPRom UIDataTransformEEPRom()
        {
            return _FlashToEEPRom;
        }
    }
}
