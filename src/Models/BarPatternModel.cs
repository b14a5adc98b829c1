/*
 * Builds the table of lightbar flash patterns. Each flash mode and lamp count gets four string
 * lists of pattern codes and four of phase numbers, and a list of hex strings is made for the
 * left/right modes. The constructor must run InitDictionary first, because InitBarPatternData and
 * InitBarLRFlashHex both read the BarFlashValue dictionary it fills. For each mode, LoadLHPattern
 * and LoadPhase either spread the one or two comma-separated values of its dictionary entry over
 * the lists, or hand off to helpers that generate counting sequences per lamp count. The results
 * are kept in one ObservableCollection, returned by GetBarPatternData, and in the public
 * BarLRFlashHex list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace LightbarSetting.Models
{
    /// <summary>
    /// All state is built in the constructor, and the later calls only read it. Replacing
    /// BarFlashValue through its public setter afterwards does not rebuild _BarPatternData or
    /// BarLRFlashHex, which were derived from the earlier dictionary.
    /// </summary>
    class BarPatternModel
    {
        #region Dictionary

        /// <summary>
        /// Apart from None, the members carry the same names as the four lists AL, CL, FST and RST
        /// that LoadLHPattern and LoadPhase fill on LH_Pattern and Phase_Group.
        /// </summary>
        public enum LightType
        {
            None,
            AL,
            CL,
            FST,
            RST,
        }

        /// <summary>
        /// Maps each flash mode to its raw TempPattern and TempPhase strings. LoadLHPattern,
        /// LoadPhase and InitBarLRFlashHex all index it, so InitDictionary must fill it before they
        /// run. Indexing a mode that has no entry throws KeyNotFoundException.
        /// </summary>
        public Dictionary<BarFlash, BarFlashValue> BarFlashValue { get; set; }

        #endregion Dictionary

        #region BarPattern

        /// <summary>
        /// Holds one entry per flash mode and lamp count, in the order InitBarPatternData adds
        /// them. It is filled once by the constructor and never cleared here.
        /// </summary>
        ObservableCollection<BarPattern> _BarPatternData = new ObservableCollection<BarPattern>();

        /// <summary>
        /// The order of the calls matters. InitBarPatternData (through LoadLHPattern and LoadPhase)
        /// and InitBarLRFlashHex index BarFlashValue, which is still null until InitDictionary has
        /// run.
        /// </summary>
        public BarPatternModel()
        {
            InitDictionary();
            InitBarPatternData();
            InitBarLRFlashHex();
        }

        /// <summary>
        /// Adds three entries per flash mode, one per lamp count: BarLamp.A with 10 lamps,
        /// BarLamp.B with 8 and BarLamp.C with 6. Those three counts are the only ones for which
        /// the helper methods fill FST and RST. The order of the Add calls is the order callers see
        /// through GetBarPatternData.
        /// </summary>
        private void InitBarPatternData()
        {
            // Pattern and Phase are built separately from the same flash and lamp count. Passing
            // the same count to both keeps their FST and RST lists the same length, for example 10
            // each for BarLamp.A.
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightSingleSingle, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.LeftRightSingleSingle), Phase = LoadPhase(10, BarFlash.LeftRightSingleSingle) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightSingleSingle, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.LeftRightSingleSingle), Phase = LoadPhase(8, BarFlash.LeftRightSingleSingle) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightSingleSingle, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.LeftRightSingleSingle), Phase = LoadPhase(6, BarFlash.LeftRightSingleSingle) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightDoubleDouble, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.LeftRightDoubleDouble), Phase = LoadPhase(10, BarFlash.LeftRightDoubleDouble) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightDoubleDouble, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.LeftRightDoubleDouble), Phase = LoadPhase(8, BarFlash.LeftRightDoubleDouble) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightDoubleDouble, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.LeftRightDoubleDouble), Phase = LoadPhase(6, BarFlash.LeftRightDoubleDouble) });

            // These LeftRight modes, like those above, have two comma-separated TempPattern
            // values. LoadLHPattern therefore gives the first half of each lamp list one value and
            // the second half the other.
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightDoubleSingle, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.LeftRightDoubleSingle), Phase = LoadPhase(10, BarFlash.LeftRightDoubleSingle) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightDoubleSingle, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.LeftRightDoubleSingle), Phase = LoadPhase(8, BarFlash.LeftRightDoubleSingle) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightDoubleSingle, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.LeftRightDoubleSingle), Phase = LoadPhase(6, BarFlash.LeftRightDoubleSingle) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightTripleTriple, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.LeftRightTripleTriple), Phase = LoadPhase(10, BarFlash.LeftRightTripleTriple) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightTripleTriple, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.LeftRightTripleTriple), Phase = LoadPhase(8, BarFlash.LeftRightTripleTriple) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightTripleTriple, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.LeftRightTripleTriple), Phase = LoadPhase(6, BarFlash.LeftRightTripleTriple) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightTripleSingle, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.LeftRightTripleSingle), Phase = LoadPhase(10, BarFlash.LeftRightTripleSingle) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightTripleSingle, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.LeftRightTripleSingle), Phase = LoadPhase(8, BarFlash.LeftRightTripleSingle) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightTripleSingle, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.LeftRightTripleSingle), Phase = LoadPhase(6, BarFlash.LeftRightTripleSingle) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightQuadQuad, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.LeftRightQuadQuad), Phase = LoadPhase(10, BarFlash.LeftRightQuadQuad) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightQuadQuad, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.LeftRightQuadQuad), Phase = LoadPhase(8, BarFlash.LeftRightQuadQuad) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightQuadQuad, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.LeftRightQuadQuad), Phase = LoadPhase(6, BarFlash.LeftRightQuadQuad) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightQuadSingle, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.LeftRightQuadSingle), Phase = LoadPhase(10, BarFlash.LeftRightQuadSingle) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightQuadSingle, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.LeftRightQuadSingle), Phase = LoadPhase(8, BarFlash.LeftRightQuadSingle) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightQuadSingle, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.LeftRightQuadSingle), Phase = LoadPhase(6, BarFlash.LeftRightQuadSingle) });

            // The LeftRight entries continue here. Each has a TempPhase with a single value, so
            // LoadPhase gives every AL, CL, FST and RST slot that same phase.
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightSingleHLII, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.LeftRightSingleHLII), Phase = LoadPhase(10, BarFlash.LeftRightSingleHLII) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightSingleHLII, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.LeftRightSingleHLII), Phase = LoadPhase(8, BarFlash.LeftRightSingleHLII) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightSingleHLII, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.LeftRightSingleHLII), Phase = LoadPhase(6, BarFlash.LeftRightSingleHLII) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightDoubleDoubleII, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.LeftRightDoubleDoubleII), Phase = LoadPhase(10, BarFlash.LeftRightDoubleDoubleII) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightDoubleDoubleII, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.LeftRightDoubleDoubleII), Phase = LoadPhase(8, BarFlash.LeftRightDoubleDoubleII) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightDoubleDoubleII, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.LeftRightDoubleDoubleII), Phase = LoadPhase(6, BarFlash.LeftRightDoubleDoubleII) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightDoubleBlast, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.LeftRightDoubleBlast), Phase = LoadPhase(10, BarFlash.LeftRightDoubleBlast) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightDoubleBlast, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.LeftRightDoubleBlast), Phase = LoadPhase(8, BarFlash.LeftRightDoubleBlast) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightDoubleBlast, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.LeftRightDoubleBlast), Phase = LoadPhase(6, BarFlash.LeftRightDoubleBlast) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightSwingI, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.LeftRightSwingI), Phase = LoadPhase(10, BarFlash.LeftRightSwingI) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightSwingI, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.LeftRightSwingI), Phase = LoadPhase(8, BarFlash.LeftRightSwingI) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightSwingI, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.LeftRightSwingI), Phase = LoadPhase(6, BarFlash.LeftRightSwingI) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightTripleBlast, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.LeftRightTripleBlast), Phase = LoadPhase(10, BarFlash.LeftRightTripleBlast) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightTripleBlast, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.LeftRightTripleBlast), Phase = LoadPhase(8, BarFlash.LeftRightTripleBlast) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightTripleBlast, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.LeftRightTripleBlast), Phase = LoadPhase(6, BarFlash.LeftRightTripleBlast) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightSwingII, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.LeftRightSwingII), Phase = LoadPhase(10, BarFlash.LeftRightSwingII) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightSwingII, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.LeftRightSwingII), Phase = LoadPhase(8, BarFlash.LeftRightSwingII) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightSwingII, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.LeftRightSwingII), Phase = LoadPhase(6, BarFlash.LeftRightSwingII) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightSwingIII, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.LeftRightSwingIII), Phase = LoadPhase(10, BarFlash.LeftRightSwingIII) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightSwingIII, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.LeftRightSwingIII), Phase = LoadPhase(8, BarFlash.LeftRightSwingIII) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightSwingIII, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.LeftRightSwingIII), Phase = LoadPhase(6, BarFlash.LeftRightSwingIII) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightTripleHL, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.LeftRightTripleHL), Phase = LoadPhase(10, BarFlash.LeftRightTripleHL) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightTripleHL, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.LeftRightTripleHL), Phase = LoadPhase(8, BarFlash.LeftRightTripleHL) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.LeftRightTripleHL, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.LeftRightTripleHL), Phase = LoadPhase(6, BarFlash.LeftRightTripleHL) });

            // From here on, entries have a single TempPattern value or none. In LoadPhase,
            // AllPulsing, AllPulsingFast and InOutPulsingScanWigWag share the LeftRight branch.
            // The Clockwise, AntiClockwise and Split modes get their phase sequences from the
            // helper methods.
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.AllPulsing, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.AllPulsing), Phase = LoadPhase(10, BarFlash.AllPulsing) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.AllPulsing, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.AllPulsing), Phase = LoadPhase(8, BarFlash.AllPulsing) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.AllPulsing, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.AllPulsing), Phase = LoadPhase(6, BarFlash.AllPulsing) });
            // Clockwise modes get their phases from SetLSSRPhase_Group. The matching AntiClockwise
            // mode that follows uses the same sequences, with FST and RST swapped and the halves
            // of CL exchanged.
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.ClockwisePulsingChaser, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.ClockwisePulsingChaser), Phase = LoadPhase(10, BarFlash.ClockwisePulsingChaser) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.ClockwisePulsingChaser, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.ClockwisePulsingChaser), Phase = LoadPhase(8, BarFlash.ClockwisePulsingChaser) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.ClockwisePulsingChaser, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.ClockwisePulsingChaser), Phase = LoadPhase(6, BarFlash.ClockwisePulsingChaser) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.AntiClockwisePulsingChaser, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.AntiClockwisePulsingChaser), Phase = LoadPhase(10, BarFlash.AntiClockwisePulsingChaser) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.AntiClockwisePulsingChaser, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.AntiClockwisePulsingChaser), Phase = LoadPhase(8, BarFlash.AntiClockwisePulsingChaser) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.AntiClockwisePulsingChaser, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.AntiClockwisePulsingChaser), Phase = LoadPhase(6, BarFlash.AntiClockwisePulsingChaser) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.AllPulsingFast, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.AllPulsingFast), Phase = LoadPhase(10, BarFlash.AllPulsingFast) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.AllPulsingFast, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.AllPulsingFast), Phase = LoadPhase(8, BarFlash.AllPulsingFast) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.AllPulsingFast, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.AllPulsingFast), Phase = LoadPhase(6, BarFlash.AllPulsingFast) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.ClockwisePulsingChaserFast, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.ClockwisePulsingChaserFast), Phase = LoadPhase(10, BarFlash.ClockwisePulsingChaserFast) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.ClockwisePulsingChaserFast, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.ClockwisePulsingChaserFast), Phase = LoadPhase(8, BarFlash.ClockwisePulsingChaserFast) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.ClockwisePulsingChaserFast, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.ClockwisePulsingChaserFast), Phase = LoadPhase(6, BarFlash.ClockwisePulsingChaserFast) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.AntiClockwisePulsingChaserFast, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.AntiClockwisePulsingChaserFast), Phase = LoadPhase(10, BarFlash.AntiClockwisePulsingChaserFast) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.AntiClockwisePulsingChaserFast, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.AntiClockwisePulsingChaserFast), Phase = LoadPhase(8, BarFlash.AntiClockwisePulsingChaserFast) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.AntiClockwisePulsingChaserFast, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.AntiClockwisePulsingChaserFast), Phase = LoadPhase(6, BarFlash.AntiClockwisePulsingChaserFast) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.ClockwisePulsingScanFast, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.ClockwisePulsingScanFast), Phase = LoadPhase(10, BarFlash.ClockwisePulsingScanFast) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.ClockwisePulsingScanFast, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.ClockwisePulsingScanFast), Phase = LoadPhase(8, BarFlash.ClockwisePulsingScanFast) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.ClockwisePulsingScanFast, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.ClockwisePulsingScanFast), Phase = LoadPhase(6, BarFlash.ClockwisePulsingScanFast) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.AntiClockwisePulsingScanFast, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.AntiClockwisePulsingScanFast), Phase = LoadPhase(10, BarFlash.AntiClockwisePulsingScanFast) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.AntiClockwisePulsingScanFast, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.AntiClockwisePulsingScanFast), Phase = LoadPhase(8, BarFlash.AntiClockwisePulsingScanFast) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.AntiClockwisePulsingScanFast, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.AntiClockwisePulsingScanFast), Phase = LoadPhase(6, BarFlash.AntiClockwisePulsingScanFast) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.ClockwisePulsingScan, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.ClockwisePulsingScan), Phase = LoadPhase(10, BarFlash.ClockwisePulsingScan) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.ClockwisePulsingScan, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.ClockwisePulsingScan), Phase = LoadPhase(8, BarFlash.ClockwisePulsingScan) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.ClockwisePulsingScan, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.ClockwisePulsingScan), Phase = LoadPhase(6, BarFlash.ClockwisePulsingScan) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.AntiClockwisePulsingScan, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.AntiClockwisePulsingScan), Phase = LoadPhase(10, BarFlash.AntiClockwisePulsingScan) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.AntiClockwisePulsingScan, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.AntiClockwisePulsingScan), Phase = LoadPhase(8, BarFlash.AntiClockwisePulsingScan) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.AntiClockwisePulsingScan, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.AntiClockwisePulsingScan), Phase = LoadPhase(6, BarFlash.AntiClockwisePulsingScan) });
            // Split modes get their phases from SetLIOPhase_Group, which gives FST and RST the
            // same mirrored sequence.
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.SplitPulsingChaserFast, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.SplitPulsingChaserFast), Phase = LoadPhase(10, BarFlash.SplitPulsingChaserFast) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.SplitPulsingChaserFast, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.SplitPulsingChaserFast), Phase = LoadPhase(8, BarFlash.SplitPulsingChaserFast) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.SplitPulsingChaserFast, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.SplitPulsingChaserFast), Phase = LoadPhase(6, BarFlash.SplitPulsingChaserFast) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.SplitPulsingChaser, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.SplitPulsingChaser), Phase = LoadPhase(10, BarFlash.SplitPulsingChaser) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.SplitPulsingChaser, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.SplitPulsingChaser), Phase = LoadPhase(8, BarFlash.SplitPulsingChaser) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.SplitPulsingChaser, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.SplitPulsingChaser), Phase = LoadPhase(6, BarFlash.SplitPulsingChaser) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.SplitPulsingScan, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.SplitPulsingScan), Phase = LoadPhase(10, BarFlash.SplitPulsingScan) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.SplitPulsingScan, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.SplitPulsingScan), Phase = LoadPhase(8, BarFlash.SplitPulsingScan) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.SplitPulsingScan, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.SplitPulsingScan), Phase = LoadPhase(6, BarFlash.SplitPulsingScan) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.SplitPulsingScanFast, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.SplitPulsingScanFast), Phase = LoadPhase(10, BarFlash.SplitPulsingScanFast) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.SplitPulsingScanFast, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.SplitPulsingScanFast), Phase = LoadPhase(8, BarFlash.SplitPulsingScanFast) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.SplitPulsingScanFast, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.SplitPulsingScanFast), Phase = LoadPhase(6, BarFlash.SplitPulsingScanFast) });
            // This is the one mode whose pattern codes LoadLHPattern does not take from
            // BarFlashValue; SetLCSInOutInPattern generates them instead.
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.InOutPulsingScanWigWag, BarLampCount = BarLamp.A, Pattern = LoadLHPattern(10, BarFlash.InOutPulsingScanWigWag), Phase = LoadPhase(10, BarFlash.InOutPulsingScanWigWag) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.InOutPulsingScanWigWag, BarLampCount = BarLamp.B, Pattern = LoadLHPattern(8, BarFlash.InOutPulsingScanWigWag), Phase = LoadPhase(8, BarFlash.InOutPulsingScanWigWag) });
            _BarPatternData.Add(new BarPattern { BarFlashName = BarFlash.InOutPulsingScanWigWag, BarLampCount = BarLamp.C, Pattern = LoadLHPattern(6, BarFlash.InOutPulsingScanWigWag), Phase = LoadPhase(6, BarFlash.InOutPulsingScanWigWag) });

        }

        /// <summary>
        /// Returns the field itself, so every caller shares one collection. Items added or removed
        /// through it change this model's data and raise the collection's change notifications.
        /// </summary>
        public ObservableCollection<BarPattern> GetBarPatternData()
        {
            return _BarPatternData;
        }




        /// <summary>
        /// Builds the pattern-code lists for one flash mode and lamp count. AL always gets two
        /// entries and CL four. FST and RST get one entry per lamp, except that
        /// SetLCSInOutInPattern leaves them empty for counts other than 10, 8 and 6. Values stay
        /// strings, exactly as they appear in TempPattern or as the helper writes them.
        /// </summary>
        private LH_Pattern LoadLHPattern(int _LampCount , BarFlash _barflash)
        {
            // A fresh LH_Pattern with new lists is made on each call, so no two BarPattern entries
            // share list instances.
            LH_Pattern _LH_Pattern = new LH_Pattern();
            // Split gives one element when there is no comma and two for an "a,b" entry. The
            // branch below treats any result with more than one element as two-valued and reads
            // only its first two parts.
            string[] TempPatternArray = BarFlashValue[_barflash].TempPattern.Split(',');
            _LH_Pattern.AL = new List<string>();
            _LH_Pattern.CL = new List<string>();
            _LH_Pattern.FST = new List<string>();
            _LH_Pattern.RST = new List<string>();

            // This mode is tested before the split result, so its TempPattern entry is never read
            // and its codes come from SetLCSInOutInPattern.
            if(_barflash == BarFlash.InOutPulsingScanWigWag)
            {
                // Passing by ref lets the helper fill the lists of the same _LH_Pattern that this
                // method then returns.
                SetLCSInOutInPattern(ref _LH_Pattern, _LampCount);
            }
            else if(TempPatternArray.Count() > 1)
            {
                // Two values divide the bar into halves. For LeftRightSingleSingle with 8 lamps
                // ("211,212"), AL becomes 211, 212 and CL becomes 211, 212, 211, 212. FST and RST
                // each become four 211s followed by four 212s.
                _LH_Pattern.AL.Add(TempPatternArray[0]);
                _LH_Pattern.AL.Add(TempPatternArray[1]);
                for(int i=0;i<2;i++)
                {
                    _LH_Pattern.CL.Add(TempPatternArray[0]);
                    _LH_Pattern.CL.Add(TempPatternArray[1]);
                }
                for(int i=0;i< _LampCount;i++)
                {
                    // Integer division sets the midpoint at _LampCount / 2, so lamps 0 to 4 of 10
                    // take the first value and lamps 5 to 9 the second. With an odd count such as
                    // 7, the second value gets the extra lamp: 3 lamps get the first value and 4
                    // get the second.
                    if(i < _LampCount/2)
                    {
                        _LH_Pattern.FST.Add(TempPatternArray[0]);
                        _LH_Pattern.RST.Add(TempPatternArray[0]);
                    }
                    else
                    {
                        _LH_Pattern.FST.Add(TempPatternArray[1]);
                        _LH_Pattern.RST.Add(TempPatternArray[1]);
                    }
                }
            }
            else
            {
                // A single value is copied into every slot. For example, "4" with 6 lamps gives
                // two 4s in AL, four in CL and six each in FST and RST.
                for (int i = 0; i < 2; i++)
                {
                    _LH_Pattern.AL.Add(TempPatternArray[0]);
                }
                for (int i = 0; i < 4; i++)
                {
                    _LH_Pattern.CL.Add(TempPatternArray[0]);
                }
                for (int i = 0; i < _LampCount; i++)
                {
                    _LH_Pattern.FST.Add(TempPatternArray[0]);
                    _LH_Pattern.RST.Add(TempPatternArray[0]);
                }
            }

            return _LH_Pattern;
        }

        /// <summary>
        /// Builds the phase lists for one flash mode and lamp count, choosing a branch by the enum
        /// member's name. LeftRight-style modes spread their TempPhase values the way LoadLHPattern
        /// spreads pattern values. Clockwise and AntiClockwise modes use SetLSSRPhase_Group, and
        /// Split modes use SetLIOPhase_Group. A mode in none of these groups gets four empty lists.
        /// </summary>
        private Phase_Group LoadPhase(int _LampCount, BarFlash _barflash)
        {
            Phase_Group _Phase_Group = new Phase_Group();
            // The split runs for every mode, but its result is read only in the LeftRight branch.
            string[] TempPhaseArray = BarFlashValue[_barflash].TempPhase.Split(',');
            _Phase_Group.AL = new List<string>();
            _Phase_Group.CL = new List<string>();
            _Phase_Group.FST = new List<string>();
            _Phase_Group.RST = new List<string>();

            // These arrays hold member names as strings, because the tests below compare
            // _barflash.ToString("g"), which is the member name, rather than the enum values. Both
            // sides come from the enum, so renaming a member keeps the tests in step.
            string[] LeftRightBarFlash = { BarFlash.AllPulsing.ToString("g") , BarFlash.AllPulsingFast.ToString("g") , BarFlash.InOutPulsingScanWigWag.ToString("g") };
            string[] Clockwise_BarFlash = { BarFlash.ClockwisePulsingChaser.ToString("g"), BarFlash.ClockwisePulsingChaserFast.ToString("g"), BarFlash.ClockwisePulsingScanFast.ToString("g"), BarFlash.ClockwisePulsingScan.ToString("g") };
            string[] Anti_Clockwise_BarFlash = { BarFlash.AntiClockwisePulsingChaser.ToString("g") , BarFlash.AntiClockwisePulsingChaserFast.ToString("g") ,  BarFlash.AntiClockwisePulsingScanFast.ToString("g"),  BarFlash.AntiClockwisePulsingScan.ToString("g")};
            string[] Split = { BarFlash.SplitPulsingChaserFast.ToString("g") ,  BarFlash.SplitPulsingChaser.ToString("g"), BarFlash.SplitPulsingScan.ToString("g") , BarFlash.SplitPulsingScanFast.ToString("g") };

           

            // Any mode whose name begins with "LeftRight" takes this branch without being listed.
            // Substring(0, 9) throws ArgumentOutOfRangeException for a name shorter than nine
            // characters, so every mode passed in needs a name at least that long. AllPulsing, at
            // ten characters, is the shortest one InitBarPatternData passes.
            if (_barflash.ToString("g").Substring(0, 9) == "LeftRight" || LeftRightBarFlash.Contains(_barflash.ToString("g")))
            {
                // Uses the same layout as the two-value branch of LoadLHPattern. AL holds both
                // values, CL repeats the pair twice, and the first half of FST and RST gets the
                // first value.
                if (TempPhaseArray.Count() > 1)
                {
                    _Phase_Group.AL.Add(TempPhaseArray[0]);
                    _Phase_Group.AL.Add(TempPhaseArray[1]);
                    for (int i = 0; i < 2; i++)
                    {
                        _Phase_Group.CL.Add(TempPhaseArray[0]);
                        _Phase_Group.CL.Add(TempPhaseArray[1]);
                    }
                    for (int i = 0; i < _LampCount; i++)
                    {
                        if (i < _LampCount / 2)
                        {
                            _Phase_Group.FST.Add(TempPhaseArray[0]);
                            _Phase_Group.RST.Add(TempPhaseArray[0]);
                        }
                        else
                        {
                            _Phase_Group.FST.Add(TempPhaseArray[1]);
                            _Phase_Group.RST.Add(TempPhaseArray[1]);
                        }
                    }
                }
                else
                {
                    // With a single value, every slot gets it. For a LeftRight mode with TempPhase
                    // "1" and 10 lamps, AL holds two "1"s, CL four, and FST and RST ten each.
                    for (int i = 0; i < 2; i++)
                    {
                        _Phase_Group.AL.Add(TempPhaseArray[0]);
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        _Phase_Group.CL.Add(TempPhaseArray[0]);
                    }
                    for (int i = 0; i < _LampCount; i++)
                    {
                        _Phase_Group.FST.Add(TempPhaseArray[0]);
                        _Phase_Group.RST.Add(TempPhaseArray[0]);
                    }
                }
            }
            else if (Clockwise_BarFlash.Contains(_barflash.ToString("g")))
            {
                SetLSSRPhase_Group(ref _Phase_Group, _LampCount);
            }
            else if (Anti_Clockwise_BarFlash.Contains(_barflash.ToString("g")))
            {
                // The anticlockwise phases start from the clockwise sequences, and the direction
                // is then reversed by swapping the FST and RST lists.
                SetLSSRPhase_Group(ref _Phase_Group, _LampCount);

                // _FST holds the FST reference while the two lists are exchanged; no element is
                // copied. After the swap with 10 lamps, FST reads 7, 6, 5, 4, 3, 2, 1, 8, 7, 6 and
                // RST reads 1 to 8, then 1, 2.
                List<string> _FST = new List<string>();
                _FST = _Phase_Group.FST;
                _Phase_Group.FST = _Phase_Group.RST;
                _Phase_Group.RST = _FST;

                // CL is rebuilt with its two halves exchanged, in the order [2], [3], [0], [1].
                // For 10 lamps, 2, 3, 8, 5 becomes 8, 5, 2, 3. The indexing needs the four CL
                // entries that SetLSSRPhase_Group adds for 10, 8 and 6 lamps, and it throws
                // ArgumentOutOfRangeException when CL has fewer.
                _FST = new List<string>();
                _FST.Add(_Phase_Group.CL[2]);
                _FST.Add(_Phase_Group.CL[3]);
                _FST.Add(_Phase_Group.CL[0]);
                _FST.Add(_Phase_Group.CL[1]);
                _Phase_Group.CL = _FST;
            }
            else if (Split.Contains(_barflash.ToString("g")))
            {
                SetLIOPhase_Group(ref _Phase_Group, _LampCount);
            }



            // A mode in none of the groups above reaches this point with all four lists still
            // empty.
            return _Phase_Group;
        }

        /// <summary>
        /// Fills AL and CL with fixed phase numbers for each lamp count. It then generates FST
        /// counting up and RST counting down, both cycling through 1 to 8. FST always starts at 1,
        /// while the RST start (7 for 10 and 6 lamps, 3 for 8) and the AL and CL values depend on
        /// the count. Counts other than 10, 8 and 6 leave all four lists untouched.
        /// </summary>
        private void SetLSSRPhase_Group(ref Phase_Group _Phase_Group , int _LampCount)
        {
            int TempPhase = 1 ;

            switch (_LampCount)
            {
                // 10 lamps: AL is 1, 4 and CL is 2, 3, 8, 5. FST runs 1 to 8 and then wraps to 1,
                // 2. RST runs 7 down to 1 and then wraps to 8, 7, 6.
                case 10:
                    {
                        _Phase_Group.AL.Add("1");
                        _Phase_Group.AL.Add("4");
                        _Phase_Group.CL.Add("2");
                        _Phase_Group.CL.Add("3");
                        _Phase_Group.CL.Add("8");
                        _Phase_Group.CL.Add("5");
                        TempPhase = 1;
                        // The loop stops on the list's Count, so FST ends with exactly _LampCount
                        // entries as long as it starts empty, as it does when called from
                        // LoadPhase.
                        while (_Phase_Group.FST.Count < _LampCount)
                        {
                            _Phase_Group.FST.Add(TempPhase.ToString());
                            TempPhase = TempPhase + 1;
                            // The wrap keeps phases within 1 to 8: after 8 the counter reaches 9
                            // and is set back to 1.
                            if(TempPhase == 9)
                            {
                                TempPhase = 1;
                            }
                        }
                        // Counting down, a counter that reaches 0 is reset to 8, so 1 is followed
                        // by 8.
                        TempPhase = 7;
                        while(_Phase_Group.RST.Count < _LampCount )
                        {
                            _Phase_Group.RST.Add(TempPhase.ToString());
                            TempPhase = TempPhase - 1;
                            if(TempPhase == 0)
                            {
                                TempPhase = 8;
                            }
                        }
                    }
                    break;
                // 8 lamps: AL is 5, 2 and CL is 6, 1, 4, 3. FST is exactly 1 to 8 with no wrap,
                // and RST, starting at 3, gives 3, 2, 1, 8, 7, 6, 5, 4.
                case 8:
                    {
                        _Phase_Group.AL.Add("5");
                        _Phase_Group.AL.Add("2");
                        _Phase_Group.CL.Add("6");
                        _Phase_Group.CL.Add("1");
                        _Phase_Group.CL.Add("4");
                        _Phase_Group.CL.Add("3");
                        TempPhase = 1;
                        while (_Phase_Group.FST.Count < _LampCount)
                        {
                            _Phase_Group.FST.Add(TempPhase.ToString());
                            TempPhase = TempPhase + 1;
                            if (TempPhase == 9)
                            {
                                TempPhase = 1;
                            }
                        }
                        TempPhase = 3;
                        while (_Phase_Group.RST.Count < _LampCount)
                        {
                            _Phase_Group.RST.Add(TempPhase.ToString());
                            TempPhase = TempPhase - 1;
                            if (TempPhase == 0)
                            {
                                TempPhase = 8;
                            }
                        }
                    }
                    break;
                // For 7 and 9 lamps, and any other count, all lists stay empty. Only sizes 10, 8
                // and 6 are built by InitBarPatternData.
                case 7:
                case 9:
                    break;
                // 6 lamps: AL is 1, 8 and CL is 2, 7, 8, 1. FST is 1 to 6 and RST runs 7 down to
                // 2, so neither wraps.
                case 6:
                    {
                        _Phase_Group.AL.Add("1");
                        _Phase_Group.AL.Add("8");
                        _Phase_Group.CL.Add("2");
                        _Phase_Group.CL.Add("7");
                        _Phase_Group.CL.Add("8");
                        _Phase_Group.CL.Add("1");
                        TempPhase = 1;
                        while (_Phase_Group.FST.Count < _LampCount)
                        {
                            _Phase_Group.FST.Add(TempPhase.ToString());
                            TempPhase = TempPhase + 1;
                            if (TempPhase == 9)
                            {
                                TempPhase = 1;
                            }
                        }
                        TempPhase = 7;
                        while (_Phase_Group.RST.Count < _LampCount)
                        {
                            _Phase_Group.RST.Add(TempPhase.ToString());
                            TempPhase = TempPhase - 1;
                            if (TempPhase == 0)
                            {
                                TempPhase = 8;
                            }
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Builds the Split phases. AL is two 7s and CL four 6s for every count. FST and RST get
        /// the same sequence: it counts down from 5 to a turning value, repeats that value and
        /// counts back up to 5. The turning value is 5 - (_LampCount / 2 - 1), which makes the
        /// sequence symmetric about the middle of the bar. For counts other than 10, 8 and 6, AL
        /// and CL are filled but FST and RST stay empty.
        /// </summary>
        private void SetLIOPhase_Group(ref Phase_Group _Phase_Group, int _LampCount)
        {
            int TempPhase = 1;
            // TurnBack flips once, when the counter first reaches the turning value. On that pass
            // the counter does not change, which is why the turning value appears twice.
            bool TurnBack = false;
            _Phase_Group.AL.Add("7");
            _Phase_Group.AL.Add("7");
            _Phase_Group.CL.Add("6");
            _Phase_Group.CL.Add("6");
            _Phase_Group.CL.Add("6");
            _Phase_Group.CL.Add("6");
            switch (_LampCount)
            {
                // 10 lamps, turning at 1: FST and RST are both 5, 4, 3, 2, 1, 1, 2, 3, 4, 5.
                case 10:
                    {
                        TempPhase = 5;
                        while (_Phase_Group.FST.Count < _LampCount)
                        {
                            _Phase_Group.FST.Add(TempPhase.ToString());
                            _Phase_Group.RST.Add(TempPhase.ToString());
                            // The TurnBack == false test limits the turn to a single pass. Without
                            // it, the counter would match the turning value again on the next pass
                            // and stay there for the rest of the list.
                            if (TempPhase == 1 && TurnBack == false)
                            {
                                TurnBack = true;
                            }
                            else if (TurnBack == true)
                            {
                                TempPhase = TempPhase + 1;
                            }
                            else
                            {
                                TempPhase = TempPhase - 1;
                            }
                        }
                    }
                    break;
                // 8 lamps, turning at 2: 5, 4, 3, 2, 2, 3, 4, 5.
                case 8:
                    {
                        TempPhase = 5;
                        while (_Phase_Group.FST.Count < _LampCount)
                        {
                            _Phase_Group.FST.Add(TempPhase.ToString());
                            _Phase_Group.RST.Add(TempPhase.ToString());
                            if (TempPhase == 2 && TurnBack == false)
                            {
                                TurnBack = true;
                            }
                            else if (TurnBack == true)
                            {
                                TempPhase = TempPhase + 1;
                            }
                            else
                            {
                                TempPhase = TempPhase - 1;
                            }
                        }
                    }
                    break;

                // AL and CL were filled before the switch, so these counts get two AL and four CL
                // entries but empty FST and RST.
                case 7:
                case 9:
                    break;
                // 6 lamps, turning at 3: 5, 4, 3, 3, 4, 5.
                case 6:
                    {
                        TempPhase = 5;
                        while (_Phase_Group.FST.Count < _LampCount)
                        {
                            _Phase_Group.FST.Add(TempPhase.ToString());
                            _Phase_Group.RST.Add(TempPhase.ToString());
                            if (TempPhase == 3 && TurnBack == false)
                            {
                                TurnBack = true;
                            }
                            else if (TurnBack == true)
                            {
                                TempPhase = TempPhase + 1;
                            }
                            else
                            {
                                TempPhase = TempPhase - 1;
                            }
                        }
                    }
                    break;
            }
           
        }
        /// <summary>
        /// Builds the InOutPulsingScanWigWag pattern codes in the same shape as SetLIOPhase_Group
        /// builds the Split phases, with every value six higher. AL is two 13s and CL four 12s. FST
        /// and RST count down from 11 to a turning value, repeat it and climb back to 11. Counts
        /// other than 10, 8 and 6 leave FST and RST empty.
        /// </summary>
        private void SetLCSInOutInPattern(ref LH_Pattern _LH_Pattern , int _LampCount)
        {
            int TempPhase = 1;
            bool TurnBack = false;
            _LH_Pattern.AL.Add("13");
            _LH_Pattern.AL.Add("13");
            _LH_Pattern.CL.Add("12");
            _LH_Pattern.CL.Add("12");
            _LH_Pattern.CL.Add("12");
            _LH_Pattern.CL.Add("12");
            switch (_LampCount)
            {
                // 10 lamps, turning at 7: 11, 10, 9, 8, 7, 7, 8, 9, 10, 11.
                case 10:
                    {
                        TempPhase = 11;
                        while (_LH_Pattern.FST.Count < _LampCount)
                        {
                            _LH_Pattern.FST.Add(TempPhase.ToString());
                            _LH_Pattern.RST.Add(TempPhase.ToString());
                            // As in SetLIOPhase_Group, the turn happens only once and the turning
                            // value is written twice because the counter does not change on that
                            // pass.
                            if (TempPhase == 7 && TurnBack == false)
                            {
                                TurnBack = true;
                            }
                            else if (TurnBack == true)
                            {
                                TempPhase = TempPhase + 1;
                            }
                            else
                            {
                                TempPhase = TempPhase - 1;
                            }
                        }
                    }
                    break;
                // 8 lamps, turning at 8: 11, 10, 9, 8, 8, 9, 10, 11.
                case 8:
                    {
                        TempPhase = 11;
                        while (_LH_Pattern.FST.Count < _LampCount)
                        {
                            _LH_Pattern.FST.Add(TempPhase.ToString());
                            _LH_Pattern.RST.Add(TempPhase.ToString());
                            if (TempPhase == 8 && TurnBack == false)
                            {
                                TurnBack = true;
                            }
                            else if (TurnBack == true)
                            {
                                TempPhase = TempPhase + 1;
                            }
                            else
                            {
                                TempPhase = TempPhase - 1;
                            }
                        }
                    }
                    break;

                // AL and CL keep the entries added above the switch, while FST and RST stay empty
                // for these counts.
                case 7:
                case 9:
                    break;
                // 6 lamps, turning at 9: 11, 10, 9, 9, 10, 11.
                case 6:
                    {
                        TempPhase = 11;
                        while (_LH_Pattern.FST.Count < _LampCount)
                        {
                            _LH_Pattern.FST.Add(TempPhase.ToString());
                            _LH_Pattern.RST.Add(TempPhase.ToString());
                            if (TempPhase == 9 && TurnBack == false)
                            {
                                TurnBack = true;
                            }
                            else if (TurnBack == true)
                            {
                                TempPhase = TempPhase + 1;
                            }
                            else
                            {
                                TempPhase = TempPhase - 1;
                            }
                        }
                    }
                    break;
            }
        }
        #endregion BarPattern

        #region HexPattern

        /// <summary>
        /// Every BarFlash used in InitBarPatternData needs an entry here. Two comma-separated values
        /// mark a left/right split, and one value is used for all lamps.
        /// </summary>
        private void InitDictionary()
        {
            //LeftRight
            BarFlashValue = new Dictionary<BarFlash, BarFlashValue>();
            // Dictionary.Add throws ArgumentException on a repeated key, so each mode may appear
            // only once. The TempPhase of the Clockwise, AntiClockwise and Split entries is not
            // copied into any list, because LoadPhase takes their phases from SetLSSRPhase_Group
            // or SetLIOPhase_Group.
            BarFlashValue.Add(BarFlash.LeftRightSingleSingle, new BarFlashValue { TempPattern = "211,212", TempPhase = "1" });
            BarFlashValue.Add(BarFlash.LeftRightDoubleDouble, new BarFlashValue { TempPattern = "21,22", TempPhase = "1" });
            BarFlashValue.Add(BarFlash.LeftRightDoubleSingle, new BarFlashValue { TempPattern = "31,32", TempPhase = "1" });
            BarFlashValue.Add(BarFlash.LeftRightTripleTriple, new BarFlashValue { TempPattern = "41,42", TempPhase = "1" });
            BarFlashValue.Add(BarFlash.LeftRightTripleSingle, new BarFlashValue { TempPattern = "51,52", TempPhase = "1" });
            BarFlashValue.Add(BarFlash.LeftRightQuadQuad, new BarFlashValue { TempPattern = "61,62", TempPhase = "1" });
            BarFlashValue.Add(BarFlash.LeftRightQuadSingle, new BarFlashValue { TempPattern = "71,72", TempPhase = "1" });
            BarFlashValue.Add(BarFlash.LeftRightSingleHLII, new BarFlashValue { TempPattern = "81,82", TempPhase = "1" });
            BarFlashValue.Add(BarFlash.LeftRightDoubleDoubleII, new BarFlashValue { TempPattern = "91,92", TempPhase = "1" });
            BarFlashValue.Add(BarFlash.LeftRightDoubleBlast, new BarFlashValue { TempPattern = "101,102", TempPhase = "1" });
            BarFlashValue.Add(BarFlash.LeftRightSwingI, new BarFlashValue { TempPattern = "111,112", TempPhase = "1" });
            BarFlashValue.Add(BarFlash.LeftRightTripleBlast, new BarFlashValue { TempPattern = "121,122", TempPhase = "1" });
            BarFlashValue.Add(BarFlash.LeftRightSwingII, new BarFlashValue { TempPattern = "131,132", TempPhase = "1" });
            BarFlashValue.Add(BarFlash.LeftRightSwingIII, new BarFlashValue { TempPattern = "141,142", TempPhase = "1" });
            BarFlashValue.Add(BarFlash.LeftRightTripleHL, new BarFlashValue { TempPattern = "151,152", TempPhase = "1" });

            //LeftRights
            BarFlashValue.Add(BarFlash.AllPulsing, new BarFlashValue { TempPattern = "2", TempPhase = "1" });

            //Clockwise
            BarFlashValue.Add(BarFlash.ClockwisePulsingChaser, new BarFlashValue { TempPattern = "2", TempPhase = "" });

            //Anti_Clockwise
            BarFlashValue.Add(BarFlash.AntiClockwisePulsingChaser, new BarFlashValue { TempPattern = "2", TempPhase = "" });

            //LeftRights
            BarFlashValue.Add(BarFlash.AllPulsingFast, new BarFlashValue { TempPattern = "4", TempPhase = "1" });

            //Clockwise
            BarFlashValue.Add(BarFlash.ClockwisePulsingChaserFast, new BarFlashValue { TempPattern = "4", TempPhase = "" });

            //Anti_Clockwise
            BarFlashValue.Add(BarFlash.AntiClockwisePulsingChaserFast, new BarFlashValue { TempPattern = "4", TempPhase = "" });

            //Clockwise
            BarFlashValue.Add(BarFlash.ClockwisePulsingScanFast, new BarFlashValue { TempPattern = "5", TempPhase = "" });

            //Anti_Clockwise
            BarFlashValue.Add(BarFlash.AntiClockwisePulsingScanFast, new BarFlashValue { TempPattern = "5", TempPhase = "" });

            //Clockwise
            BarFlashValue.Add(BarFlash.ClockwisePulsingScan, new BarFlashValue { TempPattern = "6", TempPhase = "" });

            //Anti_Clockwise
            BarFlashValue.Add(BarFlash.AntiClockwisePulsingScan, new BarFlashValue { TempPattern = "6", TempPhase = "" });

            //Split
            BarFlashValue.Add(BarFlash.SplitPulsingChaserFast, new BarFlashValue { TempPattern = "4", TempPhase = "" });
            // Pattern values are shared across families; for example, SplitPulsingChaser and
            // ClockwisePulsingChaser both use "2". Their pattern lists are therefore identical for
            // the same lamp count, and only their Phase lists tell them apart.
            BarFlashValue.Add(BarFlash.SplitPulsingChaser, new BarFlashValue { TempPattern = "2", TempPhase = "" });
            BarFlashValue.Add(BarFlash.SplitPulsingScan, new BarFlashValue { TempPattern = "6", TempPhase = "" });
            BarFlashValue.Add(BarFlash.SplitPulsingScanFast, new BarFlashValue { TempPattern = "5", TempPhase = "" });

            //In_Out
            BarFlashValue.Add(BarFlash.InOutPulsingScanWigWag, new BarFlashValue { TempPattern = "", TempPhase = "1" });

        }


        /// <summary>
        /// Holds two uppercase hexadecimal strings per LeftRight mode, in InitDictionary order. It
        /// is filled by InitBarLRFlashHex during construction.
        /// </summary>
        public List<string> BarLRFlashHex;
        /// <summary>
        /// Converts each decimal value of the LeftRight TempPattern entries to hexadecimal text.
        /// </summary>
        private void InitBarLRFlashHex()
        {
            BarLRFlashHex = new List<string>();
            // Only entries up to LeftRightTripleHL, the last LeftRight pattern, are taken here, so
            // the LeftRight patterns must stay first in the enum. Because Dictionary
            // enumeration order follows insertion when nothing is removed, the hex list follows
            // the order of InitDictionary. For example, "211,212" gives "D3" and "D4", and "21,22"
            // gives "15" and "16".
            List<string> Temp = BarFlashValue.Where(x => x.Key <= BarFlash.LeftRightTripleHL).Select(x => x.Value.TempPattern).ToList();
            // Each two-valued entry adds two strings, first value then second, so the list holds
            // twice as many strings as there are LeftRight entries.
            foreach (string s in Temp)
            {
                string[] Temp_String = s.Split(',');
                foreach (string s_Value in Temp_String)
                {
                    // int.Parse throws FormatException on a part that is not a decimal integer.
                    // Convert.ToString with base 16 gives lowercase digits without padding, and
                    // ToUpper produces the stored form. For example, "151,152" becomes "97" and
                    // "98", and a value below 16 would give a single digit.
                    BarLRFlashHex.Add(Convert.ToString(int.Parse(s_Value), 16).ToUpper());
                }
                
            }
            
        }



        #endregion HexPattern


    }
}
