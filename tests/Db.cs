using System.Linq;
using AlsaRix.BaseDataSourceRule;
using MySql.Data.MySqlClient;
using Xunit;

// The tests share one database, SystemDataSource.xml and the factory/xml singletons: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>The tests' own setup and cleanup SQL, run through the program's data access
    /// (SystemDataSource.xml beside Tests.dll, source IPOS_Client); values go in as @p0, @p1, ...</summary>
    static class Db
    {
        public static string Exec(string sql, params object[] values)
        {
            using (var rule = new BaseDataSourceRule())
                return rule.ConnectionObj.ExecSQL(sql, values.Select((v, i) => new MySqlParameter("@p" + i, v)).ToArray());
        }

        public static object Scalar(string sql, params object[] values)
        {
            using (var rule = new BaseDataSourceRule())
                return rule.ConnectionObj.ExecuteScalar(sql, values.Select((v, i) => new MySqlParameter("@p" + i, v)).ToArray());
        }
    }
}
