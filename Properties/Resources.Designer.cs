namespace ePaperDemo.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// 强类型资源类，用于查找图像资源
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("ePaperDemo.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Bitmap LorleRelLogo { get { return (Bitmap)ResourceManager.GetObject("LorleRelLogo", Culture); } }
        internal static Bitmap IDCard { get { return (Bitmap)ResourceManager.GetObject("IDCard", Culture); } }
        internal static Bitmap ima11 { get { return (Bitmap)ResourceManager.GetObject("ima11", Culture); } }
        internal static Bitmap NewDel { get { return (Bitmap)ResourceManager.GetObject("NewDel", Culture); } }
        internal static Bitmap NewSaveOut { get { return (Bitmap)ResourceManager.GetObject("NewSaveOut", Culture); } }
        internal static Bitmap Conn { get { return (Bitmap)ResourceManager.GetObject("Conn", Culture); } }
        internal static Bitmap PREVIEW { get { return (Bitmap)ResourceManager.GetObject("PREVIEW", Culture); } }
        internal static Bitmap EVPfNfyv_7Hpb_IZFF_Zrf3_DV3tp2SZc5o9 { get { return (Bitmap)ResourceManager.GetObject("EVPfNfyv_7Hpb_IZFF_Zrf3_DV3tp2SZc5o9", Culture); } }
        internal static Bitmap Statics { get { return (Bitmap)ResourceManager.GetObject("Statics", Culture); } }
        internal static Bitmap Add { get { return (Bitmap)ResourceManager.GetObject("Add", Culture); } }
        internal static Bitmap WtEN7yMA_M4Ps_dzEp_NRRH_fJsnAKfH9uzd { get { return (Bitmap)ResourceManager.GetObject("WtEN7yMA_M4Ps_dzEp_NRRH_fJsnAKfH9uzd", Culture); } }
        internal static Bitmap Pattern { get { return (Bitmap)ResourceManager.GetObject("Pattern", Culture); } }
    }
}
