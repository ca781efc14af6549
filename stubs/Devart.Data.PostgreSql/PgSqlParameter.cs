// Stand-in for Devart dotConnect for PostgreSQL (PgSqlType, PgSqlParameter, PgSqlParameterCollection),
// which is not served. Parameters are turned into Npgsql parameters when the command runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Npgsql;
using NpgsqlTypes;

namespace Devart.Data.PostgreSql
{
    /// <summary>
    /// Only nine members are kept, while dotConnect's PgSqlType lists many more PostgreSQL types;
    /// Int and Integer both map to the same Npgsql integer type in ToNpgsqlDbType.
    /// </summary>
    public enum PgSqlType
    {
        Array,
        Boolean,
        Int,
        Integer,
        Numeric,
        Text,
        VarChar,
        TimeStamp,
        TimeStampTZ
    }

    public class PgSqlParameter : DbParameter
    {
        private PgSqlType pgSqlType;
        private bool pgSqlTypeSet;

        public PgSqlParameter()
        {
        }

        public PgSqlParameter(string parameterName, PgSqlType type)
        {
            ParameterName = parameterName;
            PgSqlType = type;
        }

        public PgSqlParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public PgSqlType PgSqlType
        {
            get { return pgSqlType; }
            set { pgSqlType = value; pgSqlTypeSet = true; }
        }

        /// <summary>The provider-specific value (for example a PgSqlArray); the same slot as Value.</summary>
        public object PgSqlValue
        {
            get { return Value; }
            set { Value = value; }
        }

        /// <summary>
        /// DbType is stored but ToNpgsql never reads it, so setting it neither types the parameter
        /// nor changes PgSqlType, unlike ADO.NET providers, where setting DbType also sets the
        /// provider type.
        /// </summary>
        public override DbType DbType { get; set; } = DbType.Object;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; } = "";
        /// <summary>
        /// Size, IsNullable and the source-column settings are only stored; ToNpgsql passes on
        /// nothing but the name, direction, value and PgSqlType.
        /// </summary>
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }

        public override void ResetDbType()
        {
            DbType = DbType.Object;
            pgSqlTypeSet = false;
        }

        /// <summary>
        /// For SQL text: the name loses its ':' or '@' mark, arrays go as their PostgreSQL literal
        /// and the server works out their type; a type given as PgSqlType is kept, other values
        /// are typed by Npgsql from their CLR type.
        /// </summary>
        internal NpgsqlParameter ToNpgsql()
        {
            var result = new NpgsqlParameter { ParameterName = (ParameterName ?? "").TrimStart(':', '@'), Direction = Direction };
            object value = Value ?? DBNull.Value;
            if (value is PgSqlArray || pgSqlTypeSet && pgSqlType == PgSqlType.Array)
            {
                result.NpgsqlDbType = NpgsqlDbType.Unknown;
                value = (object)PgSqlText.Format(value) ?? DBNull.Value;
            }
            else if (pgSqlTypeSet)
            {
                result.NpgsqlDbType = ToNpgsqlDbType(pgSqlType);
            }
            else if (value is Enum)
            {
                value = Convert.ToInt64(value);
            }
            result.Value = value;
            return result;
        }

        internal static NpgsqlDbType ToNpgsqlDbType(PgSqlType type)
        {
            switch (type)
            {
                case PgSqlType.Boolean: return NpgsqlDbType.Boolean;
                case PgSqlType.Int:
                case PgSqlType.Integer: return NpgsqlDbType.Integer;
                case PgSqlType.Numeric: return NpgsqlDbType.Numeric;
                case PgSqlType.Text: return NpgsqlDbType.Text;
                case PgSqlType.VarChar: return NpgsqlDbType.Varchar;
                case PgSqlType.TimeStamp: return NpgsqlDbType.Timestamp;
                case PgSqlType.TimeStampTZ: return NpgsqlDbType.TimestampTz;
                default: return NpgsqlDbType.Unknown;
            }
        }
    }

    public class PgSqlParameterCollection : DbParameterCollection
    {
        private readonly List<PgSqlParameter> items = new List<PgSqlParameter>();

        public PgSqlParameter Add(PgSqlParameter parameter)
        {
            items.Add(parameter);
            return parameter;
        }

        public PgSqlParameter AddWithValue(string parameterName, object value) => Add(new PgSqlParameter(parameterName, value));

        public new PgSqlParameter this[int index] => items[index];

        public override int Count => items.Count;
        public override object SyncRoot => ((ICollection)items).SyncRoot;
        public override int Add(object value) { items.Add((PgSqlParameter)value); return items.Count - 1; }
        public override void AddRange(Array values) { foreach (object value in values) Add(value); }
        public override void Clear() => items.Clear();
        public override bool Contains(object value) => items.Contains(value as PgSqlParameter);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)items).CopyTo(array, index);
        public override IEnumerator GetEnumerator() => items.GetEnumerator();
        public override int IndexOf(object value) => items.IndexOf(value as PgSqlParameter);
        public override int IndexOf(string parameterName) => items.FindIndex(p => p.ParameterName == parameterName);
        public override void Insert(int index, object value) => items.Insert(index, (PgSqlParameter)value);
        public override void Remove(object value) => items.Remove(value as PgSqlParameter);
        public override void RemoveAt(int index) => items.RemoveAt(index);
        public override void RemoveAt(string parameterName) => items.RemoveAt(IndexOf(parameterName));
        protected override DbParameter GetParameter(int index) => items[index];
        protected override DbParameter GetParameter(string parameterName) => items[IndexOf(parameterName)];
        protected override void SetParameter(int index, DbParameter value) => items[index] = (PgSqlParameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => items[IndexOf(parameterName)] = (PgSqlParameter)value;
    }
}
