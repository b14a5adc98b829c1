/*
 * Series keys, where Undefined is 0, so an unset SeriesKey is Undefined.
 */
namespace LightbarSetting.Models
{
    public enum SeriesKey
    {
        Undefined,
        LSBD,
        LR1_FIT,
        LRDN,
        LRDN_FIT,
        LRDN_FIT_PLUS,
        LRDN_L_PLUS,
    }
}
