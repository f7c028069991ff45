using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;

namespace DataAccess.Classes
{
    /// <summary>
    /// Plain SQL on a connection: PlainSql.ExecuteOn(connection).Query&lt;T&gt;(sql), .Single&lt;T&gt;(sql)
    /// or .Command(sql). Values go in as the parameters @p0, @p1, ... in the order given.
    /// </summary>
    public class PlainSql
    {
        private readonly IDbConnection connection;

        private PlainSql(IDbConnection connection)
        {
            this.connection = connection;
        }

        public static PlainSql ExecuteOn(IDbConnection connection)
        {
            return new PlainSql(connection);
        }

        /// <summary>
        /// One T per row; each column fills the property of the same name (case ignored), columns
        /// without one are skipped.
        /// </summary>
        public IEnumerable<T> Query<T>(String sql, params object[] values) where T : new()
        {
            List<T> rows = new List<T>();
            using (IDbCommand command = CreateCommand(sql, values))
            using (IDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    T row = new T();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        PropertyInfo property = typeof(T).GetProperty(reader.GetName(i),
                                                    BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                        if (property != null && property.CanWrite && !reader.IsDBNull(i))
                            property.SetValue(row, ChangeType(reader.GetValue(i), property.PropertyType), null);
                    }
                    rows.Add(row);
                }
            }
            return rows;
        }

        /// <summary>
        /// The first column of the first row, or default(T) when there is none.
        /// </summary>
        public T Single<T>(String sql, params object[] values)
        {
            using (IDbCommand command = CreateCommand(sql, values))
            {
                object value = command.ExecuteScalar();
                return value == null || value is DBNull ? default(T) : (T)ChangeType(value, typeof(T));
            }
        }

        /// <summary>
        /// Runs a statement that returns no rows and gives the number of rows it changed.
        /// </summary>
        public int Command(String sql, params object[] values)
        {
            using (IDbCommand command = CreateCommand(sql, values))
            {
                return command.ExecuteNonQuery();
            }
        }

        private IDbCommand CreateCommand(String sql, object[] values)
        {
            IDbCommand command = connection.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
            {
                IDbDataParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@p" + i;
                parameter.Value = values[i] ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        private static object ChangeType(object value, Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsEnum)
                return Enum.ToObject(type, value);
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
