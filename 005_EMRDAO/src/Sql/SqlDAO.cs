using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;
using EMR.Database;
using Microsoft.EntityFrameworkCore;
using Npgsql;

namespace EMR.DAO.Sql
{
    /// <summary>Raw SQL reads. A failing query throws to the caller.</summary>
    public class SqlDAO
    {
        /// <summary>
        /// Runs sql as written; args[i] is bound to the named parameter "param{i+1}" (written :param1 or
        /// @param1 in the text). T an EMR entity: the rows as entities. Otherwise T is a scalar: the first
        /// column of each row, converted to T (e.g. a BIGINT column read as decimal or long).
        /// </summary>
        public List<T> GetSql<T>(string sql, params object[] args)
        {
            NpgsqlParameter[] parameters = (args ?? new object[0])
                .Select((arg, i) => new NpgsqlParameter("param" + (i + 1), arg ?? DBNull.Value)).ToArray();
            using (EmrContext db = new EmrContext())
            {
                if (db.Model.FindEntityType(typeof(T)) != null)
                {
                    return (List<T>)typeof(SqlDAO).GetMethod(nameof(Entities), BindingFlags.NonPublic | BindingFlags.Static)
                        .MakeGenericMethod(typeof(T)).Invoke(null, BindingFlags.DoNotWrapExceptions, null, new object[] { db, sql, parameters }, null);
                }
                List<T> result = new List<T>();
                db.Database.OpenConnection();
                using (DbCommand command = db.Database.GetDbConnection().CreateCommand())
                {
                    command.CommandText = sql;
                    command.Parameters.AddRange(parameters);
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            result.Add(reader.IsDBNull(0) ? default(T) : (T)Convert.ChangeType(reader.GetValue(0), typeof(T), CultureInfo.InvariantCulture));
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>The first value GetSql returns (e.g. a Count(*), converted to int), else default.</summary>
        public T GetSqlSingle<T>(string sql)
        {
            return GetSql<T>(sql).FirstOrDefault();
        }

        /// <summary>sql with "%IN_CLAUSE%" replaced by "column IN (id1,id2,…)".</summary>
        public string AddInClause(List<long> ids, string sql, string column)
        {
            return sql.Replace("%IN_CLAUSE%", column + " IN (" + string.Join(",", ids.Select(id => id.ToString(CultureInfo.InvariantCulture))) + ")");
        }

        private static List<E> Entities<E>(EmrContext db, string sql, object[] parameters) where E : class
        {
            return db.Set<E>().FromSqlRaw(sql, parameters).AsNoTracking().ToList();
        }
    }
}
