using System.Resources;

namespace RALSAREL.Presentation.Resources
{
    /// <summary>
    /// Reads the presentation resources (captions, control sizes, images) by name from Helper.resx.
    /// A name that is not there gives null.
    /// </summary>
    public static class Helper
    {
        private static readonly ResourceManager Manager = new ResourceManager(typeof(Helper));

        public static T GetObject<T>(string name) where T : class
        {
            return Manager.GetObject(name) as T;
        }
    }
}
