// Stand-in for the sign-in of the maker's remote data server (Cyroto.Services.Agent), which cannot be had.
// The remote server's database is a second stand-in database named in the [RemoteServer] section of the
// program's ini file; this sign-in accepts the account configured there (UserName, Password).
using System;
using System.IO;
using System.Text;

namespace Cyroto.Services
{
    public static class Agent
    {
        /// <summary>The ini file that names the remote server and its account.</summary>
        public static string ConfigFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ePaperDemo.ini");

        public static bool LoginRemoteServer(string user, string password)
        {
            if (!File.Exists(ConfigFile)) return false;
            string section = null, userName = null, passWord = null;
            foreach (string raw in File.ReadAllLines(ConfigFile, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.StartsWith("[")) section = line;
                else if (section == "[RemoteServer]" && line.StartsWith("UserName=")) userName = line.Substring(9).Trim();
                else if (section == "[RemoteServer]" && line.StartsWith("Password=")) passWord = line.Substring(9).Trim();
            }
            return userName != null && user == userName && password == passWord;
        }
    }
}
