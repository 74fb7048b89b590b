/*
 * Holds process-wide static settings for the database connection, the config file path and the
 * logged-in user, together with two string helpers.
 */
using System;
using System.Globalization;
using System.IO;

namespace Common
{
    /// <summary>
    /// 全局常量：数据库连接信息、配置文件与登录用户
    /// </summary>
    public static class GlobalConstants
    {
        public static string ServerName;
        public static string UserName;
        public static string Password;
        public static string DBaseName;
        public static string ConfigFile;
        public static string LoginUser;

        public static string GetDateTimeFormat(DateTime dateTime)
        {
            return dateTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 目录路径，以分隔符结尾
        /// </summary>
        public static string GetPath(string dir)
        {
            // A separator is appended only when it is missing, so on Windows "C:\res" becomes
            // "C:\res\" while "C:\res\" is returned unchanged.
            return dir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? dir : dir + Path.DirectorySeparatorChar;
        }
    }
}
