/*
 * Looks up the application setting whose key matches SystemConnectionName, ignoring case, in a
 * config file loaded through the shared Common_XmlHelper instance, and returns its value. It
 * returns null when the file is missing or no key matches, and throws when the file has no
 * configuration root.
 */
using System;
using System.Xml;

namespace IPOS_Common
{
    public class AppSettingProvider
    {
        /// <summary>
        /// 获取默认的ConnecetionID
        /// </summary>
        /// <param name="FilePath">默认的配置文件路径</param>
        /// <returns></returns>
        public static string GetDefaultConnectionName(string FilePath)
        {
            // Opening replaces the document held by the shared helper, so any document loaded
            // earlier through it is discarded.
            if (Common_XmlHelper.Instance.OpenXml(FilePath))//打开配置文件
            {
                XmlNode ConfigurationNode;
                XmlNode AppsettingNode;

                ConfigurationNode = Common_XmlHelper.Instance.GetNode("configuration");

                if (ConfigurationNode != null)//当config文件并非空的情况下
                {
                    AppsettingNode = Common_XmlHelper.Instance.GetNode("configuration/appSettings");

                    if (AppsettingNode == null)
                    {
                        // A missing appSettings section is added only to the in-memory document
                        // and is not saved here; its empty child list then makes the method return
                        // null.
                        AppsettingNode = Common_XmlHelper.Instance.Insert(ConfigurationNode, "appSettings", string.Empty);
                    }

                    foreach (XmlNode NODE in AppsettingNode.ChildNodes)
                    {
                        // Lower-casing both sides makes "systemconnectionname" and
                        // "SystemConnectionName" match; only the first matching entry is returned.
                        if (NODE != null && NODE.Attributes != null && NODE.Attributes["key"] != null && NODE.Attributes["key"].Value.ToLower() == "SystemConnectionName".ToLower())
                        {
                            return NODE.Attributes["value"].Value;
                        }
                    }

                    return null;
                }
                else
                {
                    throw new Exception("无效的配置文件,没有找到configuration节点。源于：AlsaRix.Common.WCFMange.ServiceItemRegistrationDialog.EditDefaultConnectionID");
                }
            }
            else
            {
                return null;
            }
        }

    }
}
