using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Alviro.Common.DbConnection;
using DataAccess.Classes;

namespace DataAccess.BackupManager.DbBackCompatibility
{
    /// <summary>
    /// Brings a database up to a schema held as XML (a table element per table, a column element
    /// per column with its SQL type, and optional row elements) and creates empty database files.
    /// </summary>
    internal static class DbStructure
    {
        // The password the company databases and AppData are opened with (Alviro.Common.DbConnection).
        private const String DbPassword = "UEqXO0WFE0uBYFP=";

        internal static XElement LoadXml(String name)
        {
            using (Stream stream = typeof(DbStructure).Assembly.GetManifestResourceStream("DataAccess." + name))
            {
                return XElement.Load(stream);
            }
        }

        internal static void CreateFile(String dbPath)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(dbPath));
            using (SqlCeEngine engine = new SqlCeEngine(ConnectionStringBuilder.BuildConnectionString(dbPath, DbPassword)))
            {
                engine.CreateDatabase();
            }
        }

        /// <summary>
        /// Creates each missing table, adds each missing column and inserts each row whose first
        /// value is not yet in its table. progress, if given, gets a line per change.
        /// </summary>
        internal static void Check(IDbConnection connection, XElement schema, Action<String> progress)
        {
            PlainSql sql = PlainSql.ExecuteOn(connection);
            foreach (XElement table in schema.Elements("table"))
            {
                String tableName = table.Attribute("name").Value;
                List<String> existing = GetColumns(connection, tableName);
                var columns = table.Elements("column").Select(c => new { Name = c.Attribute("name").Value, Type = c.Attribute("type").Value });
                List<String> changes = new List<String>();
                if (existing == null)
                    changes.Add(String.Format("CREATE TABLE [{0}] ({1})", tableName,
                                    String.Join(", ", columns.Select(c => String.Format("[{0}] {1}", c.Name, c.Type)))));
                else
                    changes.AddRange(columns.Where(c => !existing.Contains(c.Name, StringComparer.OrdinalIgnoreCase))
                                            .Select(c => String.Format("ALTER TABLE [{0}] ADD [{1}] {2}", tableName, c.Name, c.Type)));
                foreach (String change in changes)
                {
                    sql.Command(change);
                    if (progress != null)
                        progress(change);
                }

                foreach (XElement row in table.Elements("row"))
                {
                    List<XAttribute> values = row.Attributes().ToList();
                    if (sql.Single<int>(String.Format("SELECT COUNT(*) FROM [{0}] WHERE [{1}] = @p0", tableName, values[0].Name), values[0].Value) == 0)
                        sql.Command(String.Format("INSERT INTO [{0}] ({1}) VALUES ({2})", tableName,
                                        String.Join(", ", values.Select(v => "[" + v.Name + "]")),
                                        String.Join(", ", values.Select((v, i) => "@p" + i))),
                                    values.Select(v => (object)v.Value).ToArray());
                }
            }
        }

        /// <summary>
        /// The column names of a table, or null when the table does not exist.
        /// </summary>
        private static List<String> GetColumns(IDbConnection connection, String tableName)
        {
            try
            {
                using (IDbCommand command = connection.CreateCommand())
                {
                    command.CommandText = String.Format("SELECT * FROM [{0}] WHERE 1 = 0", tableName);
                    using (IDataReader reader = command.ExecuteReader())
                    {
                        return Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToList();
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
