namespace LightbarSetting.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("LightbarSetting.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static string Eng_Colour
        {
            get { return ResourceManager.GetString("Eng_Colour"); }
        }

        internal static string American_Color
        {
            get { return ResourceManager.GetString("American_Color"); }
        }
    }
}
