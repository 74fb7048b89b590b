using System.Windows.Forms;
using Common;

namespace Cyroto.Common.ContextCache.ClientLoginInfos
{
    /// <summary>
    /// 客户端的登录信息
    /// </summary>
    public static class ClientLoginInfo
    {
        /// <summary>
        /// 程序目录，其下有 temp 和 log 目录
        /// </summary>
        public static string LocalStartPath
        {
            get { return Application.StartupPath; }
        }

        /// <summary>
        /// 配置文件中远程服务器一节的名称
        /// </summary>
        public static string AppKey
        {
            get { return "RemoteServer"; }
        }

        /// <summary>
        /// 已登录远程服务器
        /// </summary>
        public static bool HaveLogin { get; set; }

        /// <summary>
        /// 连接的是本地数据库，而不是远程服务器的数据库
        /// </summary>
        public static bool ISLocalService
        {
            get { return GlobalConstants.ServerName != Cyroto.Client.DACClient.RemoteSetting("ServerName") || GlobalConstants.DBaseName != Cyroto.Client.DACClient.RemoteSetting("DBName"); }
        }
    }
}

namespace Cyroto.Common.ContextCache.ServerLoginInfos
{
    /// <summary>
    /// 数据库服务器的登录信息
    /// </summary>
    public static class ServerLoginInfo
    {
        /// <summary>
        /// 登录本程序的用户
        /// </summary>
        public static string UserName
        {
            get { return GlobalConstants.LoginUser; }
        }
    }
}
