/*
 * Plain property holders: one groups a light checkbox with its color animation, its storyboard and
 * a string; the other holds two counts.
 */
using System.Windows.Media.Animation;

public class StoryboardClass
{
    public LightbarSetting.Controls.LightCheckBox _Light { get; set; }
    public ColorAnimation _ColorAnimation { get; set; }
    public Storyboard _Storyboard {get;set;}
    public string _DWorkTable { get; set; }
}

public class SteadyEnableClass
{
    public int ColorQty { get; set; }
    public int TDALQty { get; set; }
}
