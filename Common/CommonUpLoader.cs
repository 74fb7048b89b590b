/*
 * Reads FileServices.xml from the application's startup folder and returns the connection string
 * that a web service gives back. The code looks for "ClientConfig" elements under the
 * UpDownServices root, then for their "WebServiceUrl" entries, and calls GetConnString at each of
 * those URLs. If no entry matches, it returns an empty string. If several match, the last reply
 * wins.
 */
using System.Xml;
using System.Windows.Forms;
using System.Collections;
using FileUtility;

namespace Common
{
    public class CommonUpLoader
    {
        public static string GetSerDBCOnfigStr()
        {
            string upconfig = string.Empty;
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, the load does not fetch external DTDs or entities that the file
            // refers to.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(GlobalConstants.GetPath(Application.StartupPath) + "FileServices.xml");

            XmlNodeList nodelist = xmlDoc.SelectSingleNode("UpDownServices").SelectNodes("*");

            foreach (XmlNode node in nodelist)
            {
                XmlElement elem = (XmlElement)node;
                string name = elem.GetAttribute("Value");

                if (name == "ClientConfig")
                {
                    XmlNodeList lsubnode = elem.SelectNodes("*");

                    foreach (XmlNode lnode in lsubnode)
                    {
                        XmlElement lelem = (XmlElement)lnode;
                        string lname = lelem.GetAttribute("key");

                        if (lname == "WebServiceUrl")
                        {
                            string lvalue = lelem.GetAttribute("value");
                            Hashtable WebSvcParams = new Hashtable();//显示文件上传控制台WebSevice上传实例化的参数

                            // The reply replaces xmlDoc. The loops keep walking the node lists
                            // that were already taken from the config file, so the iteration
                            // continues.
                            xmlDoc = WebSvcCaller.QueryPostWebService(lvalue, "GetConnString", WebSvcParams);
                            upconfig = xmlDoc.DocumentElement.InnerText;
                        }
                    }
                }
            }

            return upconfig;
        }
    }
}
