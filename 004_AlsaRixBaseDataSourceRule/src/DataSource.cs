/*
 * Wraps one IConnection obtained from the shared DataAccessFactory instance, making sure the
 * factory's connection list has an entry before that connection is created. On an empty list, the
 * string and parameterless constructors first read the system connection from SystemDataSource.xml
 * and register it, then ask the factory for a connection and throw if none comes back. The
 * parameter constructor instead registers the item it is given. ReLoadFactoryConnectionList
 * rebuilds the factory list from the XML entry plus the rows of the BS_SYS_DataSource table read
 * through it. Dispose releases the held connection, and ConnectionList exposes the factory list as
 * a table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using AlsaRix.Data;
using AlsaRix.Data.DataAccessFactory;
using IPOS_Common;
using AlsaRix.Data.Interface;
namespace AlsaRix.BaseDataSourceRule
{
    #region 数据库构建器 + public class BaseDataSourceRule : IDisposable
    public partial class BaseDataSourceRule : IDisposable
    {
        /// <summary>
        /// 构造接口对象-如果没有连接，会再次加载数据连接配置文件，并加载其中的连接
        /// </summary>
        /// <param name="NewConnectionID">数据库连接ID</param>
        public BaseDataSourceRule(string NewConnectionID)
        {
            // The parameter field is still null here, because field initializers run before this
            // body, so the XML file is read only when the factory does not yet hold its current
            // ConnectionID; the file is searched by SystemConnectionName, not by that ID.
            if (parameter == null && !DataAccessFactory.Instance.HasConnection(DataAccessFactory.Instance.ConnectionID))
            {
                parameter = GetSystemDataBaseByXmlFile(DataAccessFactory.SystemConnectionName);
            }
            // 是否成功获得了连接配置参数
            if (DataAccessFactory.Instance.DataBaseList.Tables[0].Rows.Count == 0)
            {
                // An empty list with no XML entry leaves nothing to connect to, so construction
                // stops; when the list already has rows, the XML result is not added even if it
                // was read.
                if (parameter == null)
                {
                    throw new Exception("操作失败！没有在系统根目录下找到系统配置文件。");
                }
                ///不管任何数据库加入系统连接关键信息
                DataAccessFactory.Instance.AddDataBaseListItem(parameter);
            }
            // A null or empty ID leaves ConnectionObj null, which the next check turns into an
            // exception.
            if (!string.IsNullOrEmpty(NewConnectionID))
                ConnectionObj = DataAccessFactory.Instance.CreateDataAccess(NewConnectionID);
            if (ConnectionObj == null)
            {
                throw new Exception("操作失败！没有找到对应的数据库处理程序。");
            }
            // The requested ID is recorded as given, and only after a connection was created for
            // it.
            ConnectionID = NewConnectionID;
           
        }
        /// <summary>
        /// 构造接口对象-如果没有连接，会再次加载数据连接配置文件，并加载其中的连接
        /// </summary>
        public BaseDataSourceRule(TDataBaseParameter Parameter)
        {
            if (Parameter == null)
            {
                throw new Exception("Parameter对象为null不能构造BaseDataSourceRule");
            }
            TDataBaseParameter DBItem = Parameter;
            // The connection is created only when the factory reports the item was added; a false
            // result leaves ConnectionObj null and construction fails below, so ConnectionID
            // always comes from an item that was registered.
            if (DataAccessFactory.Instance.AddDataBaseListItem(DBItem))
            {
                ConnectionObj = DataAccessFactory.Instance.CreateDataAccess(DBItem);
            }
            if (ConnectionObj == null)
            {
                throw new Exception("操作失败！没有找到对应的数据库处理程序。");
            }
            ConnectionID = DBItem.MID;
        }
        /// <summary>
        /// 从XmlFile中读取数据库连接对象列表并构造BaseDataSourceRule连接参数
        /// </summary>
        /// <param name="ConnectionName">数据库连接对象名</param>
        /// <returns>数据库连接对象</returns>
        private TDataBaseParameter GetSystemDataBaseByXmlFile(string ConnectionName)
        {
            SystemDataSourceResolver sourceResolver = new SystemDataSourceResolver();
            // Looks up the entry named ConnectionName in SystemDataSource.xml; a null or empty
            // dictionary means no entry, and the caller receives null.
            Dictionary<string, string> systemDB = sourceResolver.GetSystemDBFromXmlByName("SystemDataSource.xml", ConnectionName);
            if (systemDB != null && systemDB.Count > 0)
            {
                return new TDataBaseParameter(systemDB);
            }
            return null;
        }
        /// <summary>
        /// 根据连接配置参数查询业务系统中注册的数据库连接配置信息
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        private List<TDataBaseParameter> GetBusinessDataBaseParameter(TDataBaseParameter parameter)
        {
            List<TDataBaseParameter> parameterList = new List<TDataBaseParameter>();
            // A null parameter yields an empty list without opening any connection.
            if (parameter != null)
            {
                //连接配置参数
                using (IConnection dba = DataAccessFactory.Instance.CreateDataAccess(parameter))
                {
                    // Any failure in the query or in building a parameter from a row is swallowed,
                    // returning the rows added before it; the using block still disposes the
                    // connection.
                    try
                    {
                        // The query is SQL Server syntax: it checks sysobjects for a user table
                        // named BS_SYS_DataSource and selects only rows with State above zero, so
                        // a missing table produces no rows rather than a query error.
                        DataTable dt = dba.GetDataByTable(
                       @"If Exists (Select Name From Sysobjects Where Name='BS_SYS_DataSource' And type='u') SELECT MID As ConnectionID ,DataSourceDLL as CB_DLLName,DataSourceParameter as ParameterItem,SimpleName,Name From BS_SYS_DataSource Where State>0");
                        if (dt != null)
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                parameterList.Add(new TDataBaseParameter(row));
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return parameterList;
        }
        /// <summary>
        /// 重新从注册的connection中加载
        /// </summary>
        public void ReLoadFactoryConnectionList()
        {
            // The list is cleared before anything is read, so if the XML entry is not added, the
            // factory is left with no connections at all.
            DataAccessFactory.Instance.ClearDataBaseList();
            // 连接配置参数
            TDataBaseParameter parameter = GetSystemDataBaseByXmlFile(DataAccessFactory.Instance.ConnectionID);
            if (DataAccessFactory.Instance.AddDataBaseListItem(parameter))
            {
                //重载SystemDataSource中业务数据系统的加载(需要通过连接对象连接到业务数据库才能查询的到)
                List<TDataBaseParameter> parameterList = GetBusinessDataBaseParameter(parameter);
                foreach (TDataBaseParameter item in parameterList)
                {
                    // Each item is added on its own and its errors are ignored, so one bad row
                    // does not stop the rest.
                    try
                    {
                        DataAccessFactory.Instance.AddDataBaseListItem(item);
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// 连接构造属性
        /// </summary>
        public string ConnectionID { get; private set; }
        /// <summary>
        /// 使用接口对象构造连接对象
        /// </summary>
        public IConnection ConnectionObj = null;
        /// <summary>
        /// 构造数据连接参数
        /// </summary>
        private TDataBaseParameter parameter = null;
        /// <summary>
        /// 构造接口对象-如果没有连接，会再次加载数据连接配置文件，并加载其中的连接
        /// </summary>
        public BaseDataSourceRule()
        {

            // Without a system connection name there is no XML entry to fall back on, so the
            // parameterless form refuses to run.
            if (string.IsNullOrEmpty(DataAccessFactory.SystemConnectionName))
            {
                throw new Exception("原因:没有指定数数据源。连接ID为空,请初始化数据源!");
            }
            // hasItem is kept because it decides both which connection is created and which ID is
            // recorded below.
            bool hasItem = DataAccessFactory.Instance.HasConnection(DataAccessFactory.Instance.ConnectionID);
            if (parameter == null&&!hasItem)
            {
                parameter = GetSystemDataBaseByXmlFile(DataAccessFactory.SystemConnectionName);
            }
            // 是否成功获得了连接配置参数
            if (DataAccessFactory.Instance.DataBaseList.Tables[0].Rows.Count == 0)
            {
                if (parameter == null)
                {
                    throw new Exception("请初始化数据源!");
                }
                ///不管任何数据库加入系统连接关键信息
                DataAccessFactory.Instance.AddDataBaseListItem(parameter);
            }
            // Example: on an empty factory, hasItem is false, the XML entry is read and
            // registered, and the connection is made from its MID; on a later call where the
            // factory already holds its ConnectionID, parameter stays null and that ID is used. If
            // parameter is null and hasItem is false, no connection is made and the check below
            // throws.
            if (parameter != null && !string.IsNullOrEmpty(parameter.MID))
                ConnectionObj = DataAccessFactory.Instance.CreateDataAccess(parameter.MID);
            else  if(hasItem)
                ConnectionObj = DataAccessFactory.Instance.CreateDataAccess(DataAccessFactory.Instance.ConnectionID);

            if (ConnectionObj == null)
            {
                throw new Exception("数据处理程序初始化失败。");
            }
            // Mirrors the choice above, so ConnectionID names the same entry the connection was
            // created from.
            if (parameter != null && !string.IsNullOrEmpty(parameter.MID))
                ConnectionID = parameter.MID;
            else
                ConnectionID = DataAccessFactory.Instance.ConnectionID;
        }

        /// <summary>
        /// 静态属性.系统支持的数据库类型
        /// </summary>
        static public DataTable ConnectionList
        {
            // Returns the same first table whose row count the constructors test, so its contents
            // change whenever the factory list is cleared or extended.
            get { return DataAccessFactory.Instance.DataBaseList.Tables[0]; }
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // Errors from disposing the connection are swallowed; if that Dispose throws, the
            // field is not cleared, while a normal run sets it to null so a second call does
            // nothing.
            try
            {
                if (ConnectionObj != null)
                    ConnectionObj.Dispose();
                ConnectionObj = null;
            }
            catch
            {
            }
        }

    }
    #endregion
    /// <summary>
    /// 数据库类型
    /// </summary>
    public enum DBType
    {
        /// <summary>
        /// MS_Office  Access 数据库
        /// </summary>
        MS_Access = 0,
        /// <summary>
        /// MS_Office  Excel  电子表格数据文档
        /// </summary>
        MS_Excel = 1,
        /// <summary>
        /// IBM公司的IBM_DB2数据库
        /// </summary>
        IBM_DB2 = 2,
        /// <summary>
        /// MicroSoftSQLServer
        /// </summary>
        MS_SQL = 3,
        /// <summary>
        /// Oracle公司的Oracle数据库
        /// </summary>
        Oracle = 4,
        /// <summary>
        /// Baison的WCF服务
        /// </summary>
        Pritalia_WCF = 5,
        /// <summary>
        /// Csv文本文档
        /// </summary>
        CSV_Text = 6,
        /// <summary>
        /// IDOC文本文档
        /// </summary>
        IDOC_Text = 7,
        /// <summary>
        /// SAP_RFC 
        /// </summary>
        SAP_RFC = 8,
        /// <summary>
        /// IDOCXml
        /// </summary>
        IDOCXml = 9,
        /// <summary>
        /// ESB-总线
        /// </summary>
        ESB = 10,
        /// <summary>
        /// SAPPI
        /// </summary>
        SAPPI=11,
    }

}
