// Stand-in for Devart dotConnect for PostgreSQL (PgSqlDataReader, PgSqlDataAdapter), which is not
// served. Reads through Npgsql; like dotConnect's DataSet fill, array columns come out as their
// PostgreSQL text ("{1,2,3}"), which MappingHelper parses.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Devart.Data.PostgreSql
{
    public class PgSqlDataReader : DbDataReader
    {
        private readonly NpgsqlDataReader reader;

        internal PgSqlDataReader(NpgsqlDataReader reader)
        {
            this.reader = reader;
        }

        private bool IsArray(int ordinal)
        {
            Type type = reader.GetFieldType(ordinal);
            return type == typeof(Array) || type != null && type.IsArray && type != typeof(byte[]);
        }

        public override object GetValue(int ordinal)
        {
            object value = reader.GetValue(ordinal);
            return value is Array && !(value is byte[]) ? PgSqlText.Format(value) : value;
        }

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++)
            {
                values[i] = GetValue(i);
            }
            return count;
        }

        /// <summary>A void function result (typed DBNull by Npgsql) becomes an object column.</summary>
        public override Type GetFieldType(int ordinal)
        {
            Type type = reader.GetFieldType(ordinal);
            return IsArray(ordinal) ? typeof(string) : type == typeof(DBNull) ? typeof(object) : type;
        }
        public override string GetString(int ordinal) => IsArray(ordinal) ? (string)GetValue(ordinal) : reader.GetString(ordinal);
        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));

        public override int Depth => reader.Depth;
        public override int FieldCount => reader.FieldCount;
        public override bool HasRows => reader.HasRows;
        public override bool IsClosed => reader.IsClosed;
        public override int RecordsAffected => reader.RecordsAffected;
        public override bool GetBoolean(int ordinal) => reader.GetBoolean(ordinal);
        public override byte GetByte(int ordinal) => reader.GetByte(ordinal);
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override char GetChar(int ordinal) => reader.GetChar(ordinal);
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        public override string GetDataTypeName(int ordinal) => reader.GetDataTypeName(ordinal);
        public override DateTime GetDateTime(int ordinal) => reader.GetDateTime(ordinal);
        public override decimal GetDecimal(int ordinal) => reader.GetDecimal(ordinal);
        public override double GetDouble(int ordinal) => reader.GetDouble(ordinal);
        public override float GetFloat(int ordinal) => reader.GetFloat(ordinal);
        public override Guid GetGuid(int ordinal) => reader.GetGuid(ordinal);
        public override short GetInt16(int ordinal) => reader.GetInt16(ordinal);
        public override int GetInt32(int ordinal) => reader.GetInt32(ordinal);
        public override long GetInt64(int ordinal) => reader.GetInt64(ordinal);
        public override string GetName(int ordinal) => reader.GetName(ordinal);
        public override int GetOrdinal(string name) => reader.GetOrdinal(name);
        public override bool IsDBNull(int ordinal) => reader.IsDBNull(ordinal);
        public override bool NextResult() => PgSqlException.Run(reader.NextResult);
        public override bool Read() => PgSqlException.Run(reader.Read);
        public override void Close() => reader.Close();
        public override DataTable GetSchemaTable() => reader.GetSchemaTable();
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                reader.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Only a parameterless constructor and one taking the select command exist here; dotConnect's
    /// PgSqlDataAdapter also has constructors that take the command text together with a connection
    /// or a connection string.
    /// </summary>
    public class PgSqlDataAdapter : DbDataAdapter
    {
        public PgSqlDataAdapter()
        {
        }

        public PgSqlDataAdapter(PgSqlCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }
    }
}
