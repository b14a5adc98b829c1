namespace LightbarSetting.Models
{
    /// <summary>
    /// Names are compared as strings; the value is the head status written to the bar (TA is 4).
    /// </summary>
    public enum FlashType
    {
        None = 0,
        OFF = 1,
        Flash = 2,
        Bar = 3,
        TA = 4,
        Pulse = 5,
    }
}
