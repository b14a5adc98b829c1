/*
 * Carries a dim on/off flag and three string settings for LH flash, value and type.
 */
namespace LightbarSetting.Models
{
   internal class DimFunction
    { 

        public bool DimFunctionsStatus { set; get; }

        public string DimFunctionsLHFlash { set; get; }

        public string DimFunctionsLHFValue { set; get; }

        public string DimFunctionsLHType { set; get; }

    }
}
