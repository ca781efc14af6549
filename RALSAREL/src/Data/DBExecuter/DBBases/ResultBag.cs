/*
 * Carries one database call's outcome: a DataSet, an optional reader, and a validity flag with an
 * error message. HasValue is true only when the first table exists and has at least one row;
 * GetTable and FirstTable return null otherwise, even if later tables hold rows.
 */
using System;
using System.Data;

namespace RALSAREL.Data.DBExecuter.DBBases
{
    public class ResultBag : IDisposable
    {
        public string ErrorMessage { get; set; }

        public DataSet ResultTable { get; set; }

        public IDataReader ResultTableReader { get; set; }

        public bool IsValid { get; set; }

        public bool HasValue
        {
            get
            {
                return (ResultTable != null && ResultTable.Tables.Count > 0 && ResultTable.Tables[0] != null && ResultTable.Tables[0].Rows != null && ResultTable.Tables[0].Rows.Count > 0);
            }
        }

        public DataTable GetTable(int tableOrder)
        {
            // Index 1, for example, needs Tables.Count of at least 2.
            if (HasValue && ResultTable.Tables.Count >= (tableOrder + 1))
                return ResultTable.Tables[tableOrder];

            return null;
        }

        public DataTable FirstTable
        {
            get
            {
                if (HasValue)
                    return ResultTable.Tables[0];

                return null;
            }
        }

        public void Dispose()
        {
            // Clear empties only the first table's rows; the DataSet itself is not disposed.
            if (FirstTable != null) FirstTable.Clear();

            if (ResultTableReader != null)
            {
                ResultTableReader.Close();
            }
        }

    }
}
