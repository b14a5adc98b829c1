namespace LightbarSetting.Models
{
    /// <summary>
    /// Traffic advisor arrow; 0 and below mean no arrow.
    /// </summary>
    public enum TAArrow
    {
        Left = 1,
        Right = 2,
        Center = 3,
    }
}
