/*
 * Opens connections to the PostgreSQL database named by the "Social" connection string, runs SQL
 * with its values as parameters @p0, @p1 and so on, and reads accounts and posts from the rows.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using Npgsql;
using RalvoTra.Midtier.Data;

namespace RalvoTra.Midtier
{
    public class Util
    {
        /// <summary>
        /// ReadAccount reads these six columns by position, so their order must match the
        /// CreateUserAccount arguments.
        /// </summary>
        internal const string AccountColumns = "a.id, a.firstname, a.lastname, a.aboutme, a.email, a.password";

        internal static NpgsqlConnection Open()
        {
            // A missing "Social" connection string makes the indexer return null and this line
            // throw; the caller owns the opened connection and must dispose it.
            var connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["Social"].ConnectionString);
            connection.Open();
            return connection;
        }

        internal static NpgsqlCommand Command(NpgsqlConnection connection, string sql, params object[] values)
        {
            var command = new NpgsqlCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
            return command;
        }

        internal static List<T> Query<T>(NpgsqlConnection connection, Func<IDataRecord, T> read, string sql, params object[] values)
        {
            var rows = new List<T>();
            // All rows are read into the list and the reader is disposed before returning, leaving
            // the connection free for the next command.
            using (var reader = Command(connection, sql, values).ExecuteReader())
                while (reader.Read())
                    rows.Add(read(reader));
            return rows;
        }

        internal static UserAccount ReadAccount(IDataRecord r, int i)
        {
            // Reads six columns starting at i; GetString throws if any of the text columns is
            // NULL.
            return UserAccount.CreateUserAccount(r.GetInt32(i), r.GetString(i + 1), r.GetString(i + 2), r.GetString(i + 3), r.GetString(i + 4), r.GetString(i + 5));
        }

        internal static List<UserAccount> Accounts(NpgsqlConnection connection, string condition, params object[] values)
        {
            // The condition is spliced into the SQL text, while its values are bound as
            // parameters.
            return Query(connection, r => ReadAccount(r, 0), "SELECT " + AccountColumns + " FROM useraccount a WHERE " + condition + " ORDER BY a.id", values);
        }

        /// <summary>
        /// The posts that meet the condition, newest first, count of them after the first skip.
        /// </summary>
        internal static PostData[] Posts(NpgsqlConnection connection, string condition, int count, int skip, params object[] values)
        {
            // LIMIT and OFFSET take the parameter numbers after the caller's values: with one
            // value, @p0, they become @p1 and @p2.
            int n = values.Length;
            return Query(connection, r => new PostData
                {
                    Id = r.GetInt32(0),
                    Summary = r.GetString(1),
                    Details = r.GetString(2),
                    HasPicture = r.GetBoolean(3),
                    Author = new UserInfo(ReadAccount(r, 4))
                },
                "SELECT p.id, p.summary, p.text, p.picture_data IS NOT NULL, " + AccountColumns + " FROM post p JOIN useraccount a ON a.id = p.userid WHERE "
                    + condition + " ORDER BY p.ts DESC, p.id DESC LIMIT @p" + n + " OFFSET @p" + (n + 1),
                values.Concat(new object[] { count, skip }).ToArray()).ToArray();
        }
    }
}
