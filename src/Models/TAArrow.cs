namespace LightbarSetting.Models
{
    /// <summary>
    /// Traffic advisor arrow; 0 and below mean no arrow. Center (2) has no Solid Chaser on 42 and
    /// 48 lengths.
    /// </summary>
    public enum TAArrow
    {
        None = 0,
        Left = 1,
        Center = 2,
        Right = 3,
    }
}
