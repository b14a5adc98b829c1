/*
 * Values are Right 0, Left 1 and Center 2, unlike TAArrow's numbering.
 */
namespace LightbarSetting.Models
{
    public enum TADirection
    {
        TrafficRight,
        TrafficLeft,
        TrafficCenter,
    }
}
