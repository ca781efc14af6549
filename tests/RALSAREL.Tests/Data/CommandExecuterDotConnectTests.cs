/*
 * Integration tests run Build's command executer against a real PostgreSQL server whose connection
 * values come from environment variables. Each instance creates a table and an SQL function with
 * random names in its constructor and drops them in Dispose. The tests cover stored-function calls
 * from a ParameterBag, plain queries read from FirstTable, writes, transactions and the error
 * shapes each call raises. The last tests also use unreachable servers, on port 1, for both
 * PostgreSQL and SQL Server.
 */
using System;
using System.Collections.Generic;
using RALSAREL.Data.DBExecuter.DBClasses.CommandExecuters;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using RALSAREL.Data.Exceptions;
using Xunit;

namespace RALSAREL.Tests.Data
{
    /// <summary>
    /// Runs Build.GetCommandExecuter() on PostgreSQL (PGHOST, PGPORT, PGUSER, PGPASSWORD,
    /// PGDATABASE). Each instance makes its own table and function and drops them afterwards.
    /// </summary>
    public class CommandExecuterDotConnectTests : IDisposable
    {
        /// <summary>
        /// The first 8 hex digits of a fresh GUID name the objects. Because xUnit makes one
        /// instance per test, tests never share a table or function.
        /// </summary>
        private readonly string table = "h_test_tbl_" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly string function = "h_test_fn_" + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// An unset or empty variable falls back to the local default.
        /// </summary>
        private static string Env(string name, string fallback)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        public CommandExecuterDotConnectTests()
        {
            // The same dotConnect form the starter's "Main" connection string has.
            Build.SetConnectionString(string.Format("host={0};user id={1};password={2};database={3};port={4}",
                Env("PGHOST", "127.0.0.1"), Env("PGUSER", "postgres"), Env("PGPASSWORD", "postgres"),
                Env("PGDATABASE", "ralsarel"), Env("PGPORT", "5432")));

            // Passing true makes a failure throw, so a test never runs without its objects. The
            // function returns one row: the id as given, the name upper-cased, the date plus one
            // day, the array's element count, and whether the note is null.
            Build.GetCommandExecuter().ExecuteCommandNonReader(
                "create table " + table + " (id serial primary key, ad text not null);" +
                "create function " + function + "(_id integer, _ad text, _tarih date, _kodlar integer[], _not text)" +
                " returns table(id integer, ad text, tarih date, adet integer, not_bos boolean) language sql as" +
                " $$ select _id, upper(_ad), _tarih + 1, cardinality(_kodlar), _not is null $$;", true);
        }

        /// <summary>
        /// "if exists" stops the drop from failing when an object is already gone.
        /// </summary>
        public void Dispose()
        {
            Build.GetCommandExecuter().ExecuteCommandNonReader("drop table if exists " + table + "; drop function if exists " + function + ";", true);
        }

        private long Count(string ad)
        {
            var result = Build.GetCommandExecuter().ExecuteReaderCommand("select count(*) from " + table + " where ad = '" + ad + "'", true);
            // PostgreSQL's count(*) is bigint, so the cell unboxes only as long.
            return (long)result.FirstTable.Rows[0][0];
        }

        /// <summary>
        /// Traced through the function: 7 stays 7, and "aspirin" becomes "ASPİRİN" through the
        /// server's upper, which follows the database locale. 1 May 2024 plus one day gives 2 May,
        /// the three-element list gives 3, and the null note gives true. Parameters reach the
        /// function by position, so they are added in its declared order.
        /// </summary>
        [Fact]
        public void StoredFunctionTakesTheParameterBagInOrderAndFillsTheResultBag()
        {
            var parameters = new ParameterBag();
            parameters.AddNewParameter("_id", 7);
            parameters.AddNewParameter("_ad", "aspirin");
            parameters.AddNewParameter("_tarih", new DateTime(2024, 5, 1));
            parameters.AddNewParameter("_kodlar", new List<int> { 4, 5, 6 });
            parameters.AddNewParameter("_not", null, true);

            var result = Build.GetCommandExecuter().ExecuteSpReader(function, parameters);

            Assert.True(result.HasValue);
            var row = result.FirstTable.Rows[0];
            Assert.Equal(7, row["id"]);
            Assert.Equal("ASPİRİN", row["ad"]);
            Assert.Equal(new DateTime(2024, 5, 2), row["tarih"]);
            Assert.Equal(3, row["adet"]);
            Assert.Equal(true, row["not_bos"]);
        }

        [Fact]
        public void PlainQueryFillsTheFirstTableAndGivesArraysAsText()
        {
            // The second row has a null text and an empty array. An array column comes back as
            // PostgreSQL's text form "{1,2,3}", and a null comes back as DBNull.Value.
            var result = Build.GetCommandExecuter().ExecuteReaderCommand("select 1 as bir, 'iki'::text as iki, array[1,2,3] as dizi union all select 2, null, '{}'", true);

            Assert.True(result.IsValid);
            Assert.Equal(2, result.FirstTable.Rows.Count);
            Assert.Equal(1, result.FirstTable.Rows[0]["bir"]);
            Assert.Equal("iki", result.FirstTable.Rows[0]["iki"]);
            Assert.Equal("{1,2,3}", result.FirstTable.Rows[0]["dizi"]);
            Assert.Equal(DBNull.Value, result.FirstTable.Rows[1]["iki"]);
        }

        [Fact]
        public void NonQueryWritesRows()
        {
            // The table has no unique rule on ad, so the two 'bir' rows both stay.
            Build.GetCommandExecuter().ExecuteCommandNonReader("insert into " + table + " (ad) values ('bir'), ('bir'), ('iki')", true);

            Assert.Equal(2, Count("bir"));
            Assert.Equal(1, Count("iki"));
        }

        [Fact]
        public void TransactionCommitKeepsAndRollbackDropsTheRows()
        {
            // Each executer made with true carries its own transaction. Count opens a separate
            // executer, so it sees only what was committed.
            var committed = Build.GetCommandExecuter(true);
            committed.BeginTransaction();
            committed.ExecuteCommandNonReader("insert into " + table + " (ad) values ('kalici')", true);
            committed.CommitTransaction();

            var rolledBack = Build.GetCommandExecuter(true);
            rolledBack.BeginTransaction();
            rolledBack.ExecuteCommandNonReader("insert into " + table + " (ad) values ('gecici')", true);
            // Inside its own open transaction the executer already sees the uncommitted row.
            Assert.Equal(1, (long)rolledBack.ExecuteReaderCommand("select count(*) from " + table + " where ad = 'gecici'", true).FirstTable.Rows[0][0]);
            rolledBack.RollBackTransaction();

            Assert.Equal(1, Count("kalici"));
            Assert.Equal(0, Count("gecici"));
        }

        [Fact]
        public void ErrorsAreRaisedAsTheExecuterRaisesThem()
        {
            var executer = Build.GetCommandExecuter();

            // Text command: reported in the ResultBag, or thrown as PsqlException when asked.
            var result = executer.ExecuteReaderCommand("select * from " + table + "_yok", false);
            // With false, the error is reported in the ResultBag and nothing is thrown.
            Assert.False(result.IsValid);
            Assert.Contains(table + "_yok", result.ErrorMessage); // the server's text: relation ... does not exist
            // The table's ad column is declared not null, so this insert fails on the server and,
            // with true, is thrown.
            var thrown = Assert.Throws<PsqlException>(() => executer.ExecuteCommandNonReader("insert into " + table + " (ad) values (null)", true));
            Assert.Equal("23502", ((Devart.Data.PostgreSql.PgSqlException)thrown.InnerException).Code); // not_null_violation

            // Stored function: a plain Exception with the server's message in Source and HelpLink.
            var spError = Assert.Throws<Exception>(() => executer.ExecuteSpReader(function + "_yok", new ParameterBag()));
            // A stored-function failure carries the fixed prefix in Source and the server's
            // message in HelpLink.
            Assert.StartsWith("There is an error while connection open or execute operation.", spError.Source);
            Assert.Contains(function + "_yok", spError.HelpLink); // the server's text: function ... does not exist
        }

        /// <summary>A server that is down (nothing listens on the port).</summary>
        private static string DownServer(string password) =>
            string.Format("host=127.0.0.1;user id=postgres;password={0};database=ralsarel;port=1", password);

        [Fact]
        public void AFailedOpenIsRaisedAsTheExecuterRaisesItAndFreesTheExecuter()
        {
            // The executer gets its own connection string, so the shared one set in the
            // constructor stays as it was.
            var executer = Build.GetCommandExecuter(DownServer("postgres"));

            var nonReader = Assert.Throws<Exception>(() => executer.ExecuteSpNonReader(function, new ParameterBag()));
            Assert.StartsWith("There is an error while connection open or execute operation.", nonReader.Source);
            // InUse is cleared after the failed open, and the next call fails with the same open
            // error.
            Assert.False(executer.InUse);
            var reader = Assert.Throws<Exception>(() => executer.ExecuteSpReader(function, new ParameterBag()));
            Assert.StartsWith("There is an error while connection open or execute operation.", reader.Source);
        }

        [Fact]
        public void ASqlServerQueryThatCannotConnectIsReportedAsTheOtherExecutersReportIt()
        {
            // A SQL Server that is down (nothing listens on the port).
            var executer = new CommandExecuterMsSql("Server=127.0.0.1,1;User Id=sa;Password=x;Connect Timeout=2");

            // A 2-second connect timeout keeps the test short. With false, the error lands in
            // ErrorMessage; with true, it is thrown with the same prefix in Source that the
            // PostgreSQL executer uses.
            var result = executer.ExecuteReaderCommand("select 1", false);
            Assert.False(result.IsValid);
            Assert.StartsWith("There is an error while connection open or execute operation.", result.ErrorMessage);
            var thrown = Assert.Throws<Exception>(() => executer.ExecuteReaderCommand("select 1", true));
            Assert.StartsWith("There is an error while connection open or execute operation.", thrown.Source);
        }

        [Fact]
        public void AnEmptyProcedureNameOrCommandIsRefusedAndTheExecuterFreed()
        {
            var executer = Build.GetCommandExecuter();
            // An empty name or command throws before anything runs, and InUse is cleared after
            // each refusal.
            Assert.Throws<Exception>(() => executer.ExecuteSpReader("", null, true));
            Assert.False(executer.InUse);
            Assert.Throws<Exception>(() => executer.ExecuteCommandNonReader("", true));
            Assert.False(executer.InUse);
        }

        [Fact]
        public void AFailedOpenKeepsThePasswordOutOfTheError()
        {
            // The random suffix means the password's absence from the message cannot happen by
            // chance.
            string password = "gizli" + Guid.NewGuid().ToString("N").Substring(0, 8);

            var result = Build.GetCommandExecuter(DownServer(password)).ExecuteReaderCommand("select 1", false);

            Assert.False(result.IsValid);
            Assert.DoesNotContain(password, result.ErrorMessage);
        }
    }
}
