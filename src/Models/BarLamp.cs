namespace LightbarSetting.Models
{
    /// <summary>
    /// Lamp count of a bar pattern: A 10 lamps, B 8, C 6.
    /// </summary>
    public enum BarLamp
    {
        A,
        B,
        C,
    }
}
