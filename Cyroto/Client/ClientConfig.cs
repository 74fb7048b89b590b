using System.Windows.Forms;
using Common;

namespace Cyroto.Client
{
    /// <summary>
    /// 客户端配置
    /// </summary>
    public static class ClientConfig
    {
        /// <summary>
        /// 配置文件中 appKey 一节的远程服务器登录密码
        /// </summary>
        public static string GetRemotePassWord(string appKey)
        {
            return IniFile.IniReadValue(GlobalConstants.ConfigFile, appKey, "Password", "");
        }
    }

    /// <summary>
    /// 界面公用方法
    /// </summary>
    public static class BizCommon
    {
        /// <summary>
        /// 窗体标题栏用主窗体的图标
        /// </summary>
        public static void TitleImage(Form f)
        {
            if (Application.OpenForms.Count > 0)
                f.Icon = Application.OpenForms[0].Icon;
        }
    }
}
