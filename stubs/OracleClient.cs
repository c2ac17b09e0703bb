// Stand-in for Oracle.DataAccess.Client (ODP.NET): the Oracle server cannot be had here.
// It hands every call on to MariaDB in sql_mode='ORACLE' through MySqlConnector and passes the
// program's SQL through as it is, with two exceptions: the names of bound parameters (:NAME) are
// handed on as @NAME, and Oracle's outer-join marker (AND <left> = <alias>.<column>(+)), which
// MariaDB does not know, is turned into LEFT JOIN <source> <alias> ON <left> = <alias>.<column>.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace Oracle.DataAccess.Client
{
    /// <summary>
    /// Unlike ODP.NET's OracleConnection, this class is not IDisposable, and its ConnectionString
    /// cannot be set.
    /// </summary>
    public class OracleConnection
    {
        internal readonly MySqlConnection mcn;

        public OracleConnection(string connectionString)
        {
            mcn = new MySqlConnection(connectionString);
        }

        public string ConnectionString => mcn.ConnectionString;

        public void Open()
        {
            mcn.Open();
            using (var cmd = new MySqlCommand("SET SESSION sql_mode='ORACLE'", mcn))
                cmd.ExecuteNonQuery();
        }

        public void Close() => mcn.Close();
    }

    public class OracleParameterCollection
    {
        internal readonly List<KeyValuePair<string, object>> mlist = new List<KeyValuePair<string, object>>();

        /// <summary>
        /// ODP.NET's Add(string, object) returns the new OracleParameter; here it returns nothing.
        /// </summary>
        public void Add(string name, object value) => mlist.Add(new KeyValuePair<string, object>(name.TrimStart(':'), value));
    }

    /// <summary>
    /// Unlike ODP.NET's OracleCommand, this class is not IDisposable and offers only ExecuteReader,
    /// with no ExecuteNonQuery or ExecuteScalar.
    /// </summary>
    public class OracleCommand
    {
        public string CommandText { get; set; }
        public OracleConnection Connection { get; set; }
        public OracleParameterCollection Parameters { get; } = new OracleParameterCollection();

        public OracleDataReader ExecuteReader()
        {
            var cmd = new MySqlCommand(FncOuterJoin(CommandText), Connection.mcn);
            foreach (var p in Parameters.mlist)
            {
                // Parameters are bound by name here, whereas ODP.NET binds by position unless
                // BindByName is set, so there the order of the Add calls must match the
                // placeholders.
                cmd.CommandText = cmd.CommandText.Replace(":" + p.Key, "@" + p.Key);
                cmd.Parameters.AddWithValue("@" + p.Key, p.Value);
            }
            return new OracleDataReader(cmd.ExecuteReader());
        }

        /// <summary>Moves each (+) condition out of the WHERE and turns its FROM entry ", source alias" into a LEFT JOIN.</summary>
        private static string FncOuterJoin(string sql)
        {
            Match mark;
            while ((mark = Regex.Match(sql, @"\s+AND\s+(\S+)\s*=\s*((\w+)\.\w+)\(\+\)", RegexOptions.IgnoreCase)).Success)
            {
                sql = sql.Remove(mark.Index, mark.Length);
                // ", TABLE alias" or "( ... ) alias": for a subquery, count parentheses back to its opening one.
                Match entry = Regex.Match(sql, @"(?:,\s*(\w+)|\))\s+" + mark.Groups[3].Value + @"\b(?!\.)");
                int start = entry.Groups[1].Success ? entry.Groups[1].Index : entry.Index;
                for (int depth = 0; !entry.Groups[1].Success; start--)
                {
                    depth += sql[start] == ')' ? 1 : sql[start] == '(' ? -1 : 0;
                    if (depth == 0)
                        break;
                }
                int end = entry.Index + entry.Length;
                sql = sql.Substring(0, sql.LastIndexOf(',', start)) + " LEFT JOIN " + sql.Substring(start, end - start)
                    + " ON " + mark.Groups[1].Value + " = " + mark.Groups[2].Value + sql.Substring(end);
            }
            return sql;
        }
    }

    public sealed class OracleDataReader : DbDataReader
    {
        private readonly MySqlDataReader mrd;

        internal OracleDataReader(MySqlDataReader reader)
        {
            mrd = reader;
        }

        public override object this[int ordinal] => mrd[ordinal];
        public override object this[string name] => mrd[name];
        public override int Depth => mrd.Depth;
        public override int FieldCount => mrd.FieldCount;
        public override bool HasRows => mrd.HasRows;
        public override bool IsClosed => mrd.IsClosed;
        public override int RecordsAffected => mrd.RecordsAffected;
        public override bool GetBoolean(int ordinal) => mrd.GetBoolean(ordinal);
        public override byte GetByte(int ordinal) => mrd.GetByte(ordinal);
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => mrd.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override char GetChar(int ordinal) => mrd.GetChar(ordinal);
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => mrd.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        public override string GetDataTypeName(int ordinal) => mrd.GetDataTypeName(ordinal);
        public override DateTime GetDateTime(int ordinal) => mrd.GetDateTime(ordinal);
        public override decimal GetDecimal(int ordinal) => mrd.GetDecimal(ordinal);
        public override double GetDouble(int ordinal) => mrd.GetDouble(ordinal);
        public override IEnumerator GetEnumerator() => mrd.GetEnumerator();
        public override Type GetFieldType(int ordinal) => mrd.GetFieldType(ordinal);
        public override float GetFloat(int ordinal) => mrd.GetFloat(ordinal);
        public override Guid GetGuid(int ordinal) => mrd.GetGuid(ordinal);
        public override short GetInt16(int ordinal) => mrd.GetInt16(ordinal);
        public override int GetInt32(int ordinal) => mrd.GetInt32(ordinal);
        public override long GetInt64(int ordinal) => mrd.GetInt64(ordinal);
        public override string GetName(int ordinal) => mrd.GetName(ordinal);
        public override int GetOrdinal(string name) => mrd.GetOrdinal(name);
        public override DataTable GetSchemaTable() => mrd.GetSchemaTable();
        public override string GetString(int ordinal) => mrd.GetString(ordinal);
        public override object GetValue(int ordinal) => mrd.GetValue(ordinal);
        public override int GetValues(object[] values) => mrd.GetValues(values);
        public override bool IsDBNull(int ordinal) => mrd.IsDBNull(ordinal);
        public override bool NextResult() => mrd.NextResult();
        public override bool Read() => mrd.Read();
        public override void Close() => mrd.Close();
    }
}
