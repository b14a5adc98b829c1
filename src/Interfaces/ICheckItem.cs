namespace LightbarSetting.Interfaces
{
    /// <summary>
    /// An item of CheckListView that can be ticked.
    /// </summary>
    public interface ICheckItem
    {
        bool IsSelected_Output { get; set; }
    }
}
