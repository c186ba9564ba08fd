using MultiScreen.Properties;

namespace MultiScreen.velvilix.commonutil
{
    /// <summary>
    /// Looks up the user-facing texts of MultiScreen.Properties.Language.
    /// </summary>
    public class ResourceCluture
    {
        public static string GetString(string name)
        {
            return Language.ResourceManager.GetString(name, Language.Culture);
        }
    }
}
