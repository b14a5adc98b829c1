/*
 * Plain ID, Name, Abbr and Hex strings as auto properties, without SetProperty.
 */
namespace LightbarSetting.Models
{
    public class HexSet
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string Abbr { get; set; }
        public string Hex { get; set; }
    }
}
