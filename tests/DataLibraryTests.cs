/*
 * Exercises the data-access library directly: BaseDataSourceRule reading the IPOS_Client source,
 * transactions on its connection, the DataAccessFactory registry, the xml resolver's save, find
 * and delete, and the password cipher round trip. Rows go into com_base_quyu with ids 900101 to
 * 900103, and Dispose deletes the whole 900100 to 900199 band after each test. The class has no
 * constructor setup. The resolver test works on a temporary copy of the xml, so the file beside
 * the tests is not written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using AlsaRix.BaseDataSourceRule;
using AlsaRix.Data.DataAccessFactory;
using AlsaRix.Data.Interface;
using IPOS_Common;
using MySql.Data.MySqlClient;
using Xunit;

namespace Tests
{
    /// <summary>The data-source library (001-005): SystemDataSource.xml beside Tests.dll, the factory
    /// registry, TConnection on MariaDB (rows in com_base_quyu with ids 900100+), the xml resolver.</summary>
    public class DataLibraryTests : IDisposable
    {
        public void Dispose()
        {
            Db.Exec("DELETE FROM com_base_quyu WHERE Id BETWEEN 900100 AND 900199");
        }

        /// <summary>
        /// Reads through Db.Scalar, which opens its own BaseDataSourceRule, so it sees what another
        /// connection sees. The tests expect null when no row has the id.
        /// </summary>
        static object AreaName(int id)
        {
            return Db.Scalar("SELECT qymc FROM com_base_quyu WHERE Id = @p0", id);
        }

        [Fact]
        public void RuleReadsSystemSourceAndQueries()
        {
            using (var rule = new BaseDataSourceRule())
            {
                // ExecSQL returns the affected row count as a string, so one insert gives "1". The
                // read that follows binds the id through a named @id MySqlParameter.
                Assert.Equal("1", rule.ConnectionID);
                IConnection db = rule.ConnectionObj;
                Assert.Equal("1", db.ExecSQL("INSERT INTO com_base_quyu (Id, qydm, qymc) VALUES (900101, 'T9Q1', 'North')"));
                DataTable dt = db.GetDataByTable("SELECT qydm, qymc FROM com_base_quyu WHERE Id = @id", new MySqlParameter("@id", 900101));
                Assert.Equal("T9Q1", dt.Rows[0]["qydm"]);
                Assert.Equal("North", db.ExecuteScalar("SELECT qymc FROM com_base_quyu WHERE Id = 900101"));
            }
        }

        [Fact]
        public void CommittedWorkIsKeptAndRolledBackWorkIsNot()
        {
            using (var rule = new BaseDataSourceRule())
            {
                // Work between LockTransaction and CommitTransaction is kept; the second insert is
                // rolled back. AreaName checks both after the rule is disposed.
                rule.ConnectionObj.LockTransaction();
                rule.ConnectionObj.ExecSQL("INSERT INTO com_base_quyu (Id, qydm, qymc) VALUES (900102, 'T9Q2', 'Kept')");
                rule.ConnectionObj.CommitTransaction();
                rule.ConnectionObj.LockTransaction();
                rule.ConnectionObj.ExecSQL("INSERT INTO com_base_quyu (Id, qydm, qymc) VALUES (900103, 'T9Q3', 'Dropped')");
                rule.ConnectionObj.RollbackTransaction();
            }
            Assert.Equal("Kept", AreaName(900102));
            Assert.Null(AreaName(900103));
        }

        [Fact]
        public void FactoryRegistersSourcesAndCreatesConnections()
        {
            // Uses a separate factory object and an IPOS_Client entry whose MID is changed to T9,
            // so T9 is registered only in this object.
            var factory = new DataAccessFactory();
            var source = new TDataBaseParameter(new SystemDataSourceResolver().GetSystemDBFromXmlByName("IPOS_Client"));
            source.MID = "T9";
            Assert.True(factory.AddDataBaseListItem(source));
            Assert.True(factory.HasConnection("T9"));
            Assert.False(factory.HasConnection("T8"));
            using (IConnection db = factory.CreateDataAccess("T9"))
                Assert.Equal(42L, Convert.ToInt64(db.ExecuteScalar("SELECT 41 + 1")));
            // An entry whose ParameterItem holds only a server must make AddDataBaseListItem
            // throw, and T8 must stay unregistered afterwards.
            var incomplete = new TDataBaseParameter { MID = "T8" };
            incomplete.ParameterItem.Add("127.0.0.1");
            Assert.Throws<Exception>(() => factory.AddDataBaseListItem(incomplete));
            Assert.False(factory.HasConnection("T8"));
        }

        [Fact]
        public void ResolverSavesFindsAndDeletesSources()
        {
            // The resolver's own file is copied to a temp path, and that copy is deleted in
            // finally.
            string path = Path.GetTempFileName();
            File.Copy(new SystemDataSourceResolver().FilePath, path, true);
            try
            {
                var resolver = new SystemDataSourceResolver { FilePath = path };
                var info = new DataBaseConnectionInformation
                {
                    ConnectionID = "9", Name = "T9_Test", CB_DLLName = "AlsaRix.Data.Connection.MYSQL",
                    TB_Server = "db1", TB_Port = "3306", TB_DBName = "shop", TB_UserName = "u", TB_Password = "p"
                };
                // Saving the same ConnectionID twice updates the entry, so the lookup by name
                // returns db2. ParameterItem joins server, port, database, user and password with
                // pipes.
                resolver.Save(info);
                info.TB_Server = "db2";
                resolver.Save(info);
                Dictionary<string, string> found = resolver.GetSystemDBFromXmlByName("T9_Test");
                Assert.Equal("9", found["ConnectionID"]);
                Assert.Equal("db2|3306|shop|u|p", found["ParameterItem"]);
                // Deleting ConnectionID 9 leaves an empty dictionary for its name and keeps the
                // IPOS_Client entry, whose ConnectionID is 1.
                resolver.Delete("9");
                Assert.Empty(resolver.GetSystemDBFromXmlByName("T9_Test"));
                Assert.Equal("1", resolver.GetSystemDBFromXmlByName("IPOS_Client")["ConnectionID"]);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void EncryptedPasswordDecryptsBack()
        {
            // EncryptString returns two-digit hex bytes joined by dashes, and
            // TFormatConnectionString.DecryptString turns that text back into the plain password.
            string encrypted = ComputerParameter.EncryptString("ipos123");
            Assert.Equal("45-C5-27-36-AE-A6-93-5C", encrypted);
            Assert.Equal("ipos123", TFormatConnectionString.DecryptString(encrypted));
        }
    }
}
