/*
 * Traffic advisor patterns are valued 0 to 10 in declaration order, and SolidChaser is 6.
 */
namespace LightbarSetting.Models
{
    public enum TAFlash
    {
        SweepSingle,
        SweepDouble,
        SweepTriple,
        SweepSingleEndx2,
        Solid,
        SolidEndx2,
        SolidChaser,
        SolidFade,
        BlinkDouble,
        BlinkTriple,
        BlinkSolid,
    }
}
