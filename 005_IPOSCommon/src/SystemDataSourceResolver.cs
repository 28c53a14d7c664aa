/*
 * Reads and writes XML files whose DataSources element holds one child per connection. A child's
 * inner text is the connection ID, and its attributes are Name, CB_DLLName and ParameterItem, the
 * last a pipe-joined server|port|database|user|password string. Every method goes through the
 * shared Common_XmlHelper.Instance and must call OpenXml before GetNode, because GetNode reads
 * whatever document was opened last. Lookups return a dictionary keyed by those names. Save,
 * Delete and the publish overloads edit the document in memory and then write it back to the file.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Configuration;

namespace IPOS_Common
{
    public class SystemDataSourceResolver
    {
        

        //服务器日期
        public static DateTime NowTime
        {
            get
            {
                // Each read returns the clock of the machine running this process.
                return System.DateTime.Now;
            }
        }

        /// <summary>
        /// Cache of the SystemConnectionName app setting, resynced on every read.
        /// </summary>
        private static string _ConnectionName;
        public static string ConnectionName
        {
            get 
            {
                if (ConfigurationManager.AppSettings["SystemConnectionName"] == null)
                {
                    // A missing setting yields an empty string and leaves the cache untouched.
                    return string.Empty;
                }
                else
                {
                    // && binds tighter than ||, so the cache is refreshed when it is null or when
                    // it differs from the current setting. The getter therefore always ends up
                    // returning the current config value.
                    if (_ConnectionName == null && ConfigurationManager.AppSettings["SystemConnectionName"] != null 
                        || _ConnectionName !=
                        ConfigurationManager.AppSettings["SystemConnectionName"].ToString())
                    {
                        _ConnectionName = ConfigurationManager.AppSettings["SystemConnectionName"].ToString();
                    }
                }
                return _ConnectionName;
            }
        }

        /// <summary>
        /// Default file in the startup folder. The one-argument lookups, Save and Delete use it;
        /// the two-argument lookups and the publish overloads build their own paths.
        /// </summary>
        private string _FilePath = Application.StartupPath + "\\SystemDataSource.xml"; 
        public string FilePath
        {
            get
            {
                return _FilePath;
            }
            set
            {
                _FilePath = value;
            }
        }

        /// <summary>
        /// Reset and then set by each single-row PublishServiceDataSourceXML call. Afterwards it
        /// tells whether an existing entry was updated instead of a new one being appended.
        /// </summary>
        private bool _HaveDataSourceNode;

        public bool HaveDataSourceNode
        {
            get { return _HaveDataSourceNode; }
            set { _HaveDataSourceNode = value; }
        }

         /// <summary>
        ///打开Xml
        /// </summary>
        /// <param name="FilePath">文件路径</param>
        public Dictionary<string,string> GetSystemDBFromXml(string SystemFileName,string ConnectionID)
        {
            //连接信息
            Dictionary<string, string> DataCI = null;
            // Resolved against the startup folder, not the FilePath property.
            string FilePath = Application.StartupPath +"\\"+ SystemFileName;//取得主程序路径

            DataCI = new Dictionary<string, string>();

            // If the file cannot be opened, the empty dictionary is returned.
            if (Common_XmlHelper.Instance.OpenXml(FilePath))
            {
                XmlNode node = Common_XmlHelper.Instance.GetNode("DataSources");
                foreach (XmlNode Child in node.ChildNodes)
                {
                    // Matches on inner text and returns at the first hit, so with duplicate IDs
                    // the first node wins. An empty ConnectionID never matches.
                    if (Child.InnerText == ConnectionID && Child.InnerText != string.Empty)
                    {
                        DataCI.Add("ConnectionID", Child.InnerText);
                        // Optional attributes are added only when present, so callers must check
                        // for the Name, CB_DLLName and ParameterItem keys before reading them.
                        if (Child.Attributes["Name"] != null) DataCI.Add("Name", Child.Attributes["Name"].Value);
                        if (Child.Attributes["CB_DLLName"] != null) DataCI.Add("CB_DLLName", Child.Attributes["CB_DLLName"].Value);
                        if (Child.Attributes["ParameterItem"] != null) DataCI.Add("ParameterItem", Child.Attributes["ParameterItem"].Value);
                        return DataCI;
                    }
                }
            }
            return DataCI;
        }

        /// <summary>
        ///打开Xml
        /// </summary>
        /// <param name="FilePath">文件路径</param>
        public Dictionary<string, string> GetSystemDBFromXml(string ConnectionID)
        {
            //连接信息
            Dictionary<string, string> DataCI = null;
            DataCI = new Dictionary<string, string>();

            if (Common_XmlHelper.Instance.OpenXml(FilePath))
            {
                XmlNode node = Common_XmlHelper.Instance.GetNode("DataSources");
                foreach (XmlNode Child in node.ChildNodes)
                {
                    // There is no early return here, so a second node with the same ID makes
                    // Dictionary.Add throw ArgumentException on the repeated "ConnectionID" key.
                    if (Child.InnerText == ConnectionID && Child.InnerText != string.Empty)
                    {
                        DataCI.Add("ConnectionID", Child.InnerText);
                        if (Child.Attributes["Name"] != null) DataCI.Add("Name", Child.Attributes["Name"].Value);
                        if (Child.Attributes["CB_DLLName"] != null) DataCI.Add("CB_DLLName", Child.Attributes["CB_DLLName"].Value);
                        if (Child.Attributes["ParameterItem"] != null) DataCI.Add("ParameterItem", Child.Attributes["ParameterItem"].Value);
                    }
                }
            }
            return DataCI;
        }

        /// <summary>
        ///打开Xml
        /// </summary>
        /// <param name="FilePath">文件路径</param>
        public Dictionary<string,string> GetSystemDBFromXmlByName(string SystemFileName, string ConnectionName)
        {
            //连接信息
            Dictionary<string, string> DataCI = null;
            string FilePath = Application.StartupPath + "\\" + SystemFileName;//取得主程序路径 

            DataCI = new Dictionary<string, string>();
            // Locks the shared XmlDoc across open and scan; only this overload takes the lock.
            lock(Common_XmlHelper.Instance.XmlDoc)
            {
                if(Common_XmlHelper.Instance.OpenXml(FilePath))
                {
                    XmlNode node = Common_XmlHelper.Instance.GetNode("DataSources");
                    foreach (XmlNode Child in node.ChildNodes)
                    {
                        // Matches on the Name attribute, so nodes without one are skipped. Two
                        // nodes with the same Name make Add throw on the duplicate key.
                        if (Child.Attributes["Name"] != null && Child.Attributes["Name"].Value == ConnectionName)
                        {
                            DataCI.Add("ConnectionID", Child.InnerText);
                            if (Child.Attributes["Name"] != null) DataCI.Add("Name", Child.Attributes["Name"].Value);
                            if (Child.Attributes["CB_DLLName"] != null) DataCI.Add("CB_DLLName", Child.Attributes["CB_DLLName"].Value);
                            if (Child.Attributes["ParameterItem"] != null) DataCI.Add("ParameterItem", Child.Attributes["ParameterItem"].Value);
                        }
                    }
                }
            }
           
            return DataCI;
        }


        /// <summary>
        ///打开Xml
        /// </summary>
        /// <param name="FilePath">文件路径</param>
        public Dictionary<string, string> GetSystemDBFromXmlByName(string ConnectionName)
        {
            //连接信息
            Dictionary<string, string> DataCI = null; 
            DataCI = new Dictionary<string, string>();

            if (Common_XmlHelper.Instance.OpenXml(FilePath))
            {
                XmlNode node = Common_XmlHelper.Instance.GetNode("DataSources");
                foreach (XmlNode Child in node.ChildNodes)
                {
                    if (Child.Attributes["Name"] != null && Child.Attributes["Name"].Value == ConnectionName)
                    {
                        DataCI.Add("ConnectionID", Child.InnerText);
                        if (Child.Attributes["Name"] != null) DataCI.Add("Name", Child.Attributes["Name"].Value);
                        if (Child.Attributes["CB_DLLName"] != null) DataCI.Add("CB_DLLName", Child.Attributes["CB_DLLName"].Value);
                        if (Child.Attributes["ParameterItem"] != null) DataCI.Add("ParameterItem", Child.Attributes["ParameterItem"].Value); 
                    }
                }
            }

            return DataCI;
        }
        /// <summary>
        /// 保存数据源连接信息
        /// </summary>
        /// <param name="connectionName"></param>
        /// <param name="dbCI"></param>
        public void Save(ConnectionInformation DBCI)
        {
            // A null argument does nothing and writes no file.
            if (DBCI != null)
            {
                bool HaveDataSourceNode = false;

                // Uses the three-argument OpenXml form with the DataSources root name, as the
                // publish overloads do; the lookups and Delete use the one-argument form.
                if (Common_XmlHelper.Instance.OpenXml(FilePath, true, "DataSources"))
                {
                    //得到指定对象下的所有节点
                    XmlNode node = Common_XmlHelper.Instance.GetNode("DataSources");

                    //存在此节点
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        // Matches on Name, not ConnectionID. The null check on Attributes skips
                        // nodes that have none, such as comments or text.
                        if (child.Attributes != null && child.Attributes["Name"] != null && child.Attributes["Name"].Value == DBCI.Name)
                        {
                            HaveDataSourceNode = true;
                            // Only attributes are rewritten; the existing node's inner text, its
                            // connection ID, stays as it was.
                            Common_XmlHelper.Instance.UpdateAttribute(child, "CB_DLLName", DBCI.CB_DLLName);
                            Common_XmlHelper.Instance.UpdateAttribute(child, "Name", DBCI.Name);
                            string ParameterItem = string.Empty;
                            // The cast requires DBCI to be DataBaseConnectionInformation, or
                            // InvalidCastException is thrown. Server "db1", port "1433", database
                            // "pos", user "u" and password "p" join to "db1|1433|pos|u|p".
                            ParameterItem = ((DataBaseConnectionInformation)DBCI).TB_Server + "|" + ((DataBaseConnectionInformation)DBCI).TB_Port +
                                            "|" + ((DataBaseConnectionInformation)DBCI).TB_DBName + "|" + ((DataBaseConnectionInformation)DBCI).TB_UserName + "|" +
                                            ((DataBaseConnectionInformation)DBCI).TB_Password;
                            Common_XmlHelper.Instance.UpdateAttribute(child, "ParameterItem", ParameterItem);
                            // Only the first entry with this Name is updated.
                            break;
                        }
                    }
                    //不存在此节点
                    if (HaveDataSourceNode == false)
                    {
                        // The element is named "ConnectionID", while the publish overloads create
                        // "Connection". The lookups scan every child regardless of element name,
                        // so both are found.
                        XmlNode newNode = Common_XmlHelper.Instance.Insert(node, "ConnectionID", DBCI.ConnectionID);
                        Common_XmlHelper.Instance.AddAttribute(newNode, "Name", DBCI.Name);
                        Common_XmlHelper.Instance.AddAttribute(newNode, "CB_DLLName", DBCI.CB_DLLName);
                        string ParameterItem = string.Empty;
                        ParameterItem = ((DataBaseConnectionInformation)DBCI).TB_Server + "|" + ((DataBaseConnectionInformation)DBCI).TB_Port +
                                        "|" + ((DataBaseConnectionInformation)DBCI).TB_DBName + "|" + ((DataBaseConnectionInformation)DBCI).TB_UserName + "|" +
                                        ((DataBaseConnectionInformation)DBCI).TB_Password;
                        Common_XmlHelper.Instance.AddAttribute(newNode, "ParameterItem", ParameterItem);
                    }
                    //把修改后的XML保存
                    Common_XmlHelper.Instance.XmlDoc.Save(FilePath);
                }
            }
        }

        /// <summary>
        /// 删除数据数据源
        /// </summary>
        public void Delete(string ConnectionID)
        {
            // Matches on inner text, the connection ID, whereas Save matches on Name.
            if (Common_XmlHelper.Instance.OpenXml(FilePath))
            {
                //得到指定对象下的所有节点
                XmlNode Parentnode = Common_XmlHelper.Instance.GetNode("DataSources");

                //存在此节点
                foreach (XmlNode node in Parentnode.ChildNodes)
                {
                    if (node.InnerText == ConnectionID)
                    {
                        Parentnode.RemoveChild(node);
                    }
                }

                //把修改后的XML保存
                Common_XmlHelper.Instance.XmlDoc.Save(FilePath);
            }
        }

        /// <summary>
        /// 获取子目录
        /// </summary>
        /// <returns></returns>
        private string[] GetALLServiceItemDirectory()
        {
            // Lists the subfolders of the startup folder's Service directory.
            // Directory.GetDirectories throws DirectoryNotFoundException if that folder does not
            // exist.
            string[] directoryArray = Directory.GetDirectories(Application.StartupPath + "\\Service\\");

            return directoryArray;
        }

        /// <summary>
        /// 发布服务数据源
        /// </summary>
        /// <param name="DR"></param>
        public void PublishServiceDataSourceXML(DataRow DR, string ServceName, string ServiceDLL)
        {
            //添加服务的数据源
            string FilePath = Application.StartupPath + "\\SystemDataSource.xml";

            // The service's config file sits beside its DLL, named after the DLL with ".config"
            // appended.
            string ConfigPath = Application.StartupPath + "\\" + ServiceDLL + ".config";
            string ConnectionName = AppSettingProvider.GetDefaultConnectionName(ConfigPath);

            if(string.IsNullOrEmpty(ConnectionName))
            {
                // Falls back to the service name when the config gives no connection name.
                ConnectionName = ServceName;
            }

            //打开XML文档
            Common_XmlHelper.Instance.OpenXml(FilePath, true, "DataSources");
            //得到指定对象下的所有节点
            XmlNode Parentnode = Common_XmlHelper.Instance.GetNode("DataSources");

            // Reset so that a match left over from a previous call is not reused.
            HaveDataSourceNode = false;

            //存在此节点
            foreach (XmlNode node in Parentnode.ChildNodes)
            {
                // Entries with empty inner text or no Name attribute are never updated, only
                // appended after.
                if (!string.IsNullOrEmpty(node.InnerText) && node.Attributes["Name"] != null && node.Attributes["Name"].Value == ConnectionName)
                {
                    HaveDataSourceNode = true;
                    // The row's MID column replaces the stored connection ID.
                    node.InnerText = DR["MID"].ToString();
                    Common_XmlHelper.Instance.UpdateAttribute(node, "CB_DLLName", DR["DataSourceDLL"].ToString());
                    Common_XmlHelper.Instance.UpdateAttribute(node, "Name", ConnectionName);
                    // Keeps at most the first five pipe fields. "s|p|d|u|w|x" builds "s|p|d|u|w|",
                    // and the Substring below drops the trailing pipe to give "s|p|d|u|w". An
                    // empty value splits to one empty field, giving "|" and then "".
                    string[] DataSourceParameter = DR["DataSourceParameter"].ToString().Split('|');
                    // The attribute is used only as a string buffer and is never attached to the
                    // node.
                    XmlAttribute newAttr = Common_XmlHelper.Instance.XmlDoc.CreateAttribute("ParameterItem");

                    if (DataSourceParameter.Length >= 1)
                    {
                        newAttr.Value = newAttr.Value + DataSourceParameter[0] + "|";
                    }
                    if (DataSourceParameter.Length >= 2)
                    {
                        newAttr.Value = newAttr.Value + DataSourceParameter[1] + "|";
                    }
                    if (DataSourceParameter.Length >= 3)
                    {
                        newAttr.Value = newAttr.Value + DataSourceParameter[2] + "|";
                    }
                    if (DataSourceParameter.Length >= 4)
                    {
                        newAttr.Value = newAttr.Value + DataSourceParameter[3] + "|";
                    }
                    if (DataSourceParameter.Length >= 5)
                    {
                        newAttr.Value = newAttr.Value + DataSourceParameter[4] + "|";
                    }
                    // Drops the final pipe added by the last field and trims any surrounding
                    // whitespace.
                    Common_XmlHelper.Instance.UpdateAttribute(node, "ParameterItem", newAttr.Value.Substring(0, newAttr.Value.Length - 1).Trim());
                    break;
                }
            }
            //不存在此节点
            if (Parentnode.ChildNodes.Count == 0 || HaveDataSourceNode == false)
            {
                // Unlike the update branch, the full DataSourceParameter text is stored without
                // being cut to five fields. The row must have MID, DataSourceDLL and
                // DataSourceParameter columns, or indexing throws.
                XmlNode newNode = Common_XmlHelper.Instance.Insert(Parentnode, "Connection", DR["MID"].ToString());
                Common_XmlHelper.Instance.AddAttribute(newNode, "CB_DLLName", DR["DataSourceDLL"].ToString());
                Common_XmlHelper.Instance.AddAttribute(newNode, "Name", ConnectionName);
                Common_XmlHelper.Instance.AddAttribute(newNode, "ParameterItem", DR["DataSourceParameter"].ToString());
            }

            //把修改后的XML保存
            Common_XmlHelper.Instance.XmlDoc.Save(FilePath);
        }


        /// <summary>
        /// 发布服务数据源
        /// </summary>
        /// <param name="DR"></param>
        public void PublishServiceDataSourceXML(DataRow DR)
        {
            //添加服务的数据源
            string FilePath = Application.StartupPath + "\\Service\\" + DR["Name"].ToString() + "\\" + "SystemDataSource.xml";

            //判定目录如果不存在则创建
            if (!Directory.Exists(Application.StartupPath + "\\Service\\" + DR["Name"].ToString()))
            {
                // Each service gets its own folder under Service, named by the row's Name column,
                // with its own SystemDataSource.xml.
                Directory.CreateDirectory(Application.StartupPath + "\\Service\\" + DR["Name"].ToString());
            }

            //打开XML文档
            Common_XmlHelper.Instance.OpenXml(FilePath, true, "DataSources");

            //得到指定对象下的所有节点
            XmlNode Connectionnode = Common_XmlHelper.Instance.GetNode("DataSources");

            HaveDataSourceNode = false;

            //存在此节点
            foreach (XmlNode node in Connectionnode.ChildNodes)
            {
                // The Name attribute is compared with the MID column, not with the service name.
                if (!string.IsNullOrEmpty(node.InnerText)
                    && node.Attributes["Name"] != null
                    && node.Attributes["Name"].Value == DR["MID"].ToString())
                {
                    HaveDataSourceNode = true;
                    // Sets the inner text to MID. The Name attribute is left as it was, so later
                    // matches still depend on it.
                    node.InnerText = DR["MID"].ToString();
                    Common_XmlHelper.Instance.UpdateAttribute(node, "CB_DLLName", DR["DataSourceDLL"].ToString());
                    string[] DataSourceParameter = DR["DataSourceParameter"].ToString().Split('|');
                    XmlAttribute newAttr = Common_XmlHelper.Instance.XmlDoc.CreateAttribute("ParameterItem");

                    if (DataSourceParameter.Length >= 1)
                    {
                        newAttr.Value = newAttr.Value + DataSourceParameter[0] + "|";
                    }
                    if (DataSourceParameter.Length >= 2)
                    {
                        newAttr.Value = newAttr.Value + DataSourceParameter[1] + "|";
                    }
                    if (DataSourceParameter.Length >= 3)
                    {
                        newAttr.Value = newAttr.Value + DataSourceParameter[2] + "|";
                    }
                    if (DataSourceParameter.Length >= 4)
                    {
                        newAttr.Value = newAttr.Value + DataSourceParameter[3] + "|";
                    }
                    if (DataSourceParameter.Length >= 5)
                    {
                        newAttr.Value = newAttr.Value + DataSourceParameter[4] + "|";
                    }
                    Common_XmlHelper.Instance.UpdateAttribute(node, "ParameterItem", newAttr.Value.Substring(0, newAttr.Value.Length - 1).Trim());
                    break;
                }
            }
            //不存在此节点
            if (Connectionnode.ChildNodes.Count == 0 || HaveDataSourceNode == false)
            {
                #region
                // The new node has empty inner text and no Name attribute. Since the update branch
                // needs both, a node created here is never matched again, and each republish
                // appends another one.
                XmlNode newNode = Common_XmlHelper.Instance.Insert(Connectionnode, "Connection", string.Empty);
                Common_XmlHelper.Instance.AddAttribute(newNode, "CB_DLLName", DR["DataSourceDLL"].ToString());
                string[] DataSourceParameter = DR["DataSourceParameter"].ToString().Split('|');
                // Needs at least five pipe fields, or IndexOutOfRangeException is thrown; extra
                // fields are dropped, so "a|b|c|d|e|f" becomes "a|b|c|d|e".
                string ParameterItem = DataSourceParameter[0] + "|" + DataSourceParameter[1] + "|" + DataSourceParameter[2] + "|" + DataSourceParameter[3] +
                                        "|" + DataSourceParameter[4];
                Common_XmlHelper.Instance.AddAttribute(newNode, "ParameterItem", ParameterItem);
                #endregion
            }

            //把修改后的XML保存
            Common_XmlHelper.Instance.XmlDoc.Save(FilePath);
        }

        /// <summary>
        /// 发布服务参数
        /// </summary>
        public void PublishServiceDataSourceXML(DataTable ALLServiceItem)
        {
            // A null table does nothing.
            if (ALLServiceItem != null)
            {
                //每一个服务
                foreach (DataRow DR in ALLServiceItem.Rows)
                {
                    // Rows are published in table order, each to its service's own file; a row
                    // that throws stops the rest.
                    PublishServiceDataSourceXML(DR);
                }
            }
        }
    }
}
