/*
 * Exposes two images stored in the resources embedded for this class, loading each one by name on
 * every property access.
 */
using System.Drawing;
using System.Resources;

namespace Cyroto.Client.Resources
{
    /// <summary>
    /// 界面用的图片
    /// </summary>
    public static class IcoResource
    {
        /// <summary>
        /// Built from the type, so it looks for the resource set named after the class's full name
        /// in its assembly.
        /// </summary>
        private static readonly ResourceManager resources = new ResourceManager(typeof(IcoResource));

        /// <summary>
        /// 数据备份
        /// </summary>
        public static Image DataBackImage
        {
            get { return (Image)resources.GetObject("DataBackImage"); }
        }

        /// <summary>
        /// 数据恢复
        /// </summary>
        public static Image DatacomebackImage
        {
            get { return (Image)resources.GetObject("DatacomebackImage"); }
        }
    }
}
