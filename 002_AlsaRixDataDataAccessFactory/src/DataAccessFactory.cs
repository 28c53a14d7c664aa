/*
 * Keeps a process-wide list of data sources as rows of a single DataTable, and builds connection
 * objects by loading the assembly that a row names. Callers register a source with
 * AddDataBaseListItem, keyed by its connection ID, with its parameter items joined by '|' into one
 * column. CreateDataAccess by ID reads that row back into a TDataBaseParameter, loads the
 * assembly, creates its TConnection type and passes it the parameters. One shared factory comes
 * from the lock-guarded Instance property. Dispose empties the list and drops that shared factory.
 */
using System;
using System.Data;
using AlsaRix.Data.Interface;


namespace AlsaRix.Data.DataAccessFactory
{
    /// <summary>
    /// 数据库连接工厂类 ，本类封装一些数据库操作的接口，供程序调取使用
    /// </summary>
    public class DataAccessFactory : IDisposable
    {
        /// <summary>
        /// Built lazily by the DataBaseList getter, so it is null until first read or after
        /// SetDataBaseList(null).
        /// </summary>
        private DataSet _DataBaseList = null;
        /// <summary>
        /// Static, so every factory shares it; SystemConnectionName and SystemConnection both read
        /// and write this one field.
        /// </summary>
        static string _SystemConnectionName;
        public static string SystemConnectionName
        {
            get
            {
                // Each read overwrites the shared field with this fixed name. A value set earlier
                // through either setter is replaced on the next read of this property.
                _SystemConnectionName = "IPOS_Client";
                if (!string.IsNullOrEmpty(_SystemConnectionName))
                {
                    return _SystemConnectionName;
                }
                else if (System.Configuration.ConfigurationManager.AppSettings["SystemConnectionName"] == null)
                {
                    return string.Empty;
                }
                else if ((_SystemConnectionName == null && System.Configuration.ConfigurationManager.AppSettings["SystemConnectionName"] != null) ||
                        (System.Configuration.ConfigurationManager.AppSettings["SystemConnectionName"] != null &&
                            _SystemConnectionName != System.Configuration.ConfigurationManager.AppSettings["SystemConnectionName"].ToString()))
                {
                    _SystemConnectionName = System.Configuration.ConfigurationManager.AppSettings["SystemConnectionName"].ToString();
                }
                return _SystemConnectionName;
            }
            set
            {
                _SystemConnectionName = value;
            }
        }

        /// <summary>
        /// 连接字符串
        /// </summary>
        public string SystemConnection
        {
            get
            {
                // Returns the field as last written, without the getter above, so it can differ
                // from SystemConnectionName until that property is read.
                return _SystemConnectionName;
            }
            set
            {
                _SystemConnectionName = value;
            }
        }


        public string ConnectionID
        {
            get
            {
                // Matches on the Name column, not ConnectionID, and returns the first match's
                // ConnectionID or an empty string.
                DataRow[] DR = DataBaseList.Tables[0].Select("Name='" + EscapeFilterValue(SystemConnectionName) + "'");
                if (DR.Length > 0)
                    return DR[0]["ConnectionID"].ToString();
                else
                    return string.Empty;
            }
        }
        /// <summary>
        /// 当前工程中定义的所有数据源的集合，是一个用于描述数据源信息的数据集。每一个表格表示一个数据源
        /// </summary>
        public DataSet DataBaseList
        {
            get
            {
                // Creates one table with five untyped columns; the other members only ever use
                // Tables[0].
                if (_DataBaseList == null)
                {
                    this._DataBaseList = new DataSet();
                    DataTable DataBaseListTable = new DataTable();
                    DataBaseListTable.Columns.Add("ConnectionID");
                    DataBaseListTable.Columns.Add("Name");
                    DataBaseListTable.Columns.Add("DataBaseName");
                    DataBaseListTable.Columns.Add("CB_DLLName");
                    DataBaseListTable.Columns.Add("ParameterItem");
                    _DataBaseList.Tables.Add(DataBaseListTable);
                }
                return _DataBaseList;
            }
            private set
            {
                _DataBaseList = value;
            }
        }
        /// <summary>
        /// 设置当前工程中定义的所有数据源的集合
        /// </summary>
        /// <param name="DS"></param>
        public void SetDataBaseList(DataSet DS)
        {
            // Replaces the whole list. The new DataSet must have the same columns in Tables[0],
            // because lookups and inserts address them by name.
            _DataBaseList = DS;
        }
        /// <summary>
        /// 清空MID集合
        /// </summary>
        public void ClearDataBaseList()
        {
            // DataSet.Clear removes the rows of every table but keeps the columns, so sources can
            // be added again afterwards.
            DataBaseList.Clear();
        }



        private static DataAccessFactory instance = null;
        private static readonly object padlock = new object();
        /// <summary>
        /// DataAccessFactory 本类必须采用单件模式
        /// </summary>
        public static DataAccessFactory Instance
        {
            get
            {
                // Locking on every read makes creation and return one step, so two threads can
                // never each build a factory.
                lock (padlock)
                {
                    if (instance == null)
                    {
                        //使用线程锁定，可防止当两个正在运行的的线程尝试创建一个实例时，
                        //出现一种争用情况。当一个线程正等待进入此临界区域时，另一个线程
                        //可能确实已经将静态引用赋给了对象，将第二个线程引导至此临界区域
                        //外部，所以可避免第二个对象的实例化
                        instance = new DataAccessFactory();
                    }
                    return instance;
                }
            }
        }


        /// <summary>
        /// 增加一个类行
        /// </summary>
        /// <param name="parameter">数据源的连接参数</param>
        /// <returns></returns>
        public bool AddDataBaseListItem(TDataBaseParameter parameter)
        {
            // HasConnection locks the same DataSet again on this thread; Monitor locks are
            // re-entrant, so this does not deadlock.
            lock (DataBaseList)
            {
                // An ID that is already listed returns true without any check or change, so the
                // first registration for an ID wins.
                if (!HasConnection(parameter.MID))
                {
                    // A source must have an ID, an assembly name and at least one parameter item,
                    // or it is rejected with an exception.
                    if (parameter != null && !(string.IsNullOrEmpty(parameter.MID) || string.IsNullOrEmpty(parameter.DLLName)) && parameter.ParameterItem.Count > 0)
                    {
                        DataRow AddDR = DataBaseList.Tables[0].NewRow();
                        AddDR["ConnectionID"] = parameter.MID;
                        AddDR["Name"] = parameter.Name;
                        AddDR["CB_DLLName"] = parameter.DLLName;
                        foreach (string Items in parameter.ParameterItem)
                        {
                            // The new cell starts as DBNull, which concatenates as an empty
                            // string. Items "a" and "b" give "a|b|", and the next step trims that
                            // to "a|b".
                            AddDR["ParameterItem"] += Items + "|";
                        }
                        if (AddDR["ParameterItem"].ToString().Length > 0)
                        {
                            AddDR["ParameterItem"] = AddDR["ParameterItem"].ToString().Substring(0, AddDR["ParameterItem"].ToString().Length - 1);
                        }
                        // The row is added only when no row has this ID, but true is returned in
                        // both cases.
                        if (DataBaseList.Tables[0].Select("ConnectionID='" + EscapeFilterValue(parameter.MID) + "'").Length == 0)
                            DataBaseList.Tables[0].Rows.Add(AddDR);
                        return true;
                    }
                    else
                    {
                        throw new Exception("数据源定义不完整！请重新设置数据源参数信息！");
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// 判断是否包含ConnectionID连接
        /// </summary>
        /// <param name="ConnectionID"></param>
        /// <returns></returns>
        public bool HasConnection(string ConnectionID)
        {
            DataRow[] DR = null;
            lock (DataBaseList)
            {
                if (DataBaseList.Tables[0] != null)
                {
                    // Quotes inside the ID are doubled so the filter literal stays intact.
                    DR = DataBaseList.Tables[0].Select("ConnectionID='" + EscapeFilterValue(ConnectionID) + "'");
                }
                if (DR != null && DR.Length > 0)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 通过数据源连接编号获取创建指定数据源的参数
        /// </summary>
        /// <param name="DBCI">数据源连接编号</param>
        /// <returns></returns>
        private TDataBaseParameter GetTDataBaseParameterByConnectionID(string DBCI)
        {
            // Null is rejected here as well as empty, so the string overload of CreateDataAccess
            // also fails on null.
            if (string.IsNullOrEmpty(DBCI))
            {
                throw new Exception("传入的DBCI为空");
            }
            DataRow[] DR = null;
            if (DataBaseList.Tables[0] != null)
            {
                lock (DataBaseList)
                {
                    DR = DataBaseList.Tables[0].Select("ConnectionID='" + EscapeFilterValue(DBCI) + "'");
                }
            }
            if (DR.Length > 0)
            {
                try
                {
                    TDataBaseParameter parameter = new TDataBaseParameter();
                    parameter.MID = DR[0]["ConnectionID"].ToString();
                    parameter.Name = DR[0]["DataBaseName"].ToString();
                    parameter.DLLName = DR[0]["CB_DLLName"].ToString();
                    // Splitting reverses the join in AddDataBaseListItem: "a|b" gives "a" and "b".
                    // An empty cell gives one empty item.
                    string[] strpara = DR[0]["ParameterItem"].ToString().Split('|');
                    foreach (string str in strpara)
                    {
                        parameter.ParameterItem.Add(str);
                    }
                    return parameter;
                }
                catch (Exception Ex)
                {
                    // Only the inner message is kept in the new exception; the original exception
                    // is not attached.
                    throw new Exception("数据源解析失败！详细信息：" + Ex.Message);
                }
            }
            else
            {
                throw new Exception("数据源列表中没有找到指定的连接编号。这可能是数据源配置文件配置错误，或配置在系统外被修改！");
            }
        }

        /// <summary>
        /// 转义筛选表达式中的字符串值
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            // DataTable.Select filters enclose strings in single quotes, so each quote inside is
            // doubled, e.g. O'Neil becomes O''Neil. A null value concatenates as nothing, so the
            // filter compares with an empty string.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 根据数据源连接参数动态建立指定数据源的对象
        /// </summary>
        /// <returns></returns>
        public IConnection CreateDataAccess(TDataBaseParameter DataBaseParameter)
        {
            if (DataBaseParameter == null)
            {
                throw new Exception("指定数据源的设置参数为空！");
            }
            try
            {
                //动态加载DLL
                FConnection = (IConnection)(System.Reflection.Assembly.Load(DataBaseParameter.DLLName)).CreateInstance(DataBaseParameter.DLLName + ".TConnection");

                // The type name is the assembly name plus ".TConnection". For assembly "X.Db" the
                // type is "X.Db.TConnection". If the type is not found, CreateInstance returns
                // null and this call throws; the catch below wraps that.
                FConnection.SetDataBase(DataBaseParameter);
                return FConnection;
            }
            catch (Exception ex)
            {
                throw new Exception("来源于：DataAccessFactory.CreateDataAccess(TDataBaseParameter DataBaseParameter)" + ex.Message);
            }

        }

        /// <summary>
        /// 根据数据源连接编号动态建立指定数据源的对象
        /// </summary>
        /// <param name="ConnectionID">数据源连接编号</param>
        /// <returns></returns>
        public IConnection CreateDataAccess(string ConnectionID)
        {
            // Only the empty string is caught here. Null reaches
            // GetTDataBaseParameterByConnectionID, which throws, and the catch below wraps that
            // exception.
            if (ConnectionID == "")
            {
                throw new Exception("指定数据源的设置参数为空！");
            }
            try
            {
                TDataBaseParameter DataBaseParameter = GetTDataBaseParameterByConnectionID(ConnectionID);
                //动态加载DLL
                FConnection = (IConnection)(System.Reflection.Assembly.Load(DataBaseParameter.DLLName)).CreateInstance(DataBaseParameter.DLLName + ".TConnection");
                
                // The created connection is also stored in FConnection, so each call replaces the
                // one kept by the previous call.
                FConnection.SetDataBase(DataBaseParameter);
                return FConnection;
            }
            catch (Exception ex)
            {
                throw new Exception("来源于：DataAccessFactory.CreateDataAccess(string ConnectionID)."
                    + "ConnectionID:" + ConnectionID + "详细信息：" + ex.Message);
            }
        }

        #region IDisposable Members

        /// <summary>
        /// 清理资源。
        /// </summary>
        /// <remarks>
        /// 与数据库有关的业务逻辑调用完成后，必须立即调用本方法清理资源
        /// </remarks>
        public void Dispose()
        {
            // Removes all registered sources from this factory's DataSet.
            DataBaseList.Clear();
            // The next Instance read builds a new factory with an empty list, while code still
            // holding this object keeps its emptied list.
            instance = null;
        }

        /// <summary>
        /// Holds only the connection from the most recent CreateDataAccess call.
        /// </summary>
        private IConnection FConnection = null;
        #endregion
    }
}
