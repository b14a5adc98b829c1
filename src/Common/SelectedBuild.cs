/*
 * Declares two nested enums, ReleaseVersion and Company, each value numbered explicitly; the class
 * itself holds no state.
 */
namespace LightbarSetting.Common
{
    public class SelectedBuild
    {
        public SelectedBuild()
        {
        }

        public enum ReleaseVersion { Release = 0, Beta = 1 , Debug = 2};
        public enum Company { Standard = 0, Velvezo = 1, Calvidor = 2, Zone = 3, BELRINIA = 4, PTNCodeMode = 5 };
    }

}
