/*
 * Bar flash patterns take their values from zero in declaration order, so inserting or reordering
 * a member shifts every later value.
 */
namespace LightbarSetting.Models
{
    /// <summary>
    /// The LeftRight patterns come first (values 0..14); every name is at least nine characters.
    /// </summary>
    public enum BarFlash
    {
        LeftRightSingleSingle,
        LeftRightDoubleDouble,
        LeftRightDoubleSingle,
        LeftRightTripleTriple,
        LeftRightTripleSingle,
        LeftRightQuadQuad,
        LeftRightQuadSingle,
        LeftRightSingleHLII,
        LeftRightDoubleDoubleII,
        LeftRightDoubleBlast,
        LeftRightSwingI,
        LeftRightTripleBlast,
        LeftRightSwingII,
        LeftRightSwingIII,
        LeftRightTripleHL,
        /// <summary>
        /// AllPulsing is 15, the first pattern after the LeftRight block, and the Pulsing patterns
        /// run to InOutPulsingScanWigWag at 29.
        /// </summary>
        AllPulsing,
        ClockwisePulsingChaser,
        AntiClockwisePulsingChaser,
        AllPulsingFast,
        ClockwisePulsingChaserFast,
        AntiClockwisePulsingChaserFast,
        /// <summary>
        /// Fast variants are not grouped, so ClockwisePulsingScanFast (21) comes before
        /// ClockwisePulsingScan (23).
        /// </summary>
        ClockwisePulsingScanFast,
        AntiClockwisePulsingScanFast,
        ClockwisePulsingScan,
        AntiClockwisePulsingScan,
        SplitPulsingChaserFast,
        SplitPulsingChaser,
        SplitPulsingScan,
        SplitPulsingScanFast,
        InOutPulsingScanWigWag,
    }
}
