namespace LightbarSetting.Models
{
    /// <summary>
    /// Class of a light head in LightheadStruct; no class is named by the code yet.
    /// </summary>
    public enum LightClass
    {
    }
}
