/*
 * Gives the tests a fixed set of rows in the PostgreSQL database the web server reads, and a
 * plain-text view of any table. Seed and Rows each open their own connection through Open, which
 * takes the provider part of the configured entity connection string. Seed inserts through Insert,
 * which skips rows that already exist, so seeding can run before every test.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity.Core.EntityClient;
using System.Linq;
using Npgsql;

namespace SL_RadCoverFlow.Tests
{
    /// <summary>The database the web server reads, through the web project's own connection string.</summary>
    internal static class Database
    {
        /// <summary>
        /// Base address that the tests build their service URLs on.
        /// </summary>
        public const string WebServer = "http://127.0.0.1:8080/";

        /// <summary>Customers 1 Ann and 2 Bob; products 10 Pen and 11 Ink of Ann, 12 Cup of Bob.</summary>
        public static void Seed()
        {
            using (NpgsqlConnection connection = Open())
            {
                Insert(connection, "Customers", 1, "Ann");
                Insert(connection, "Customers", 2, "Bob");
                Insert(connection, "Products", 10, "Pen", 1);
                Insert(connection, "Products", 11, "Ink", 1);
                Insert(connection, "Products", 12, "Cup", 2);
            }
        }

        /// <summary>Each row of the table as its values joined by spaces, in key order.</summary>
        public static List<string> Rows(string table)
        {
            using (NpgsqlConnection connection = Open())
            using (var reader = new NpgsqlCommand($"SELECT * FROM dbo.\"{table}\" ORDER BY 1", connection).ExecuteReader())
            {
                var rows = new List<string>();
                while (reader.Read())
                {
                    // A Customers row comes out as "1 Ann", the same shape the web-server tests
                    // build from the service's XML.
                    rows.Add(string.Join(" ", Enumerable.Range(0, reader.FieldCount).Select(reader.GetValue)));
                }
                return rows;
            }
        }

        private static NpgsqlConnection Open()
        {
            // The entity connection string wraps the Npgsql one, and the builder pulls out just
            // that provider part.
            string entities = ConfigurationManager.ConnectionStrings["MyDataBaseEntities"].ConnectionString;
            var connection = new NpgsqlConnection(new EntityConnectionStringBuilder(entities).ProviderConnectionString);
            connection.Open();
            return connection;
        }

        private static void Insert(NpgsqlConnection connection, string table, params object[] values)
        {
            // For Products with 10, "Pen", 1 this gives "@p0, @p1, @p2". With no column list, the
            // values must follow the table's column order.
            string parameters = string.Join(", ", values.Select((value, i) => "@p" + i));
            using (var command = new NpgsqlCommand($"INSERT INTO dbo.\"{table}\" VALUES ({parameters}) ON CONFLICT DO NOTHING", connection))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("p" + i, values[i]);
                }
                command.ExecuteNonQuery();
            }
        }
    }
}
