/*
 * Stores the server's reference lists in two SQLite tables. ListItem holds the entries, each
 * tagged with the integer value of its eListName, and ListCheckSum holds one checksum per list
 * name. The constructor creates both tables when missing, so a new instance is ready to use.
 * GetList returns entries in stored order, and GetCheckSumValue returns the stored checksum, null
 * when none, wrapped as a GetListsInput. InsertList and InsertVehicleClass replace a list's rows
 * and checksum inside one transaction through Replace. Each public method opens and disposes its
 * own connection.
 */
using System.Collections.Generic;
using System.IO;
using BRADEBEX.Droid.Model;
using Mono.Data.Sqlite;
using static BRADEBEX.Droid.Model.eNum;

namespace BRADEBEX.Droid.Helpers
{
    /// <summary>
    /// The reference lists kept on the device, one checksum per list, in a SQLite file in the
    /// app's data folder. Every call opens its own connection.
    /// </summary>
    public class Sqlite
    {
        private readonly string connectionString;

        public Sqlite()
        {
            // FilesDir is the app's internal storage, and the path is the same for every instance,
            // so all instances share one database file.
            string path = Path.Combine(Android.App.Application.Context.FilesDir.AbsolutePath, "BRADEBEX.db3");
            connectionString = "Data Source=" + path + ";Version=3";
            using (var connection = Open())
            using (var command = connection.CreateCommand())
            {
                // Both statements run in one command. IF NOT EXISTS makes repeated construction
                // harmless, and the primary key allows only one checksum row per list name.
                command.CommandText = "CREATE TABLE IF NOT EXISTS ListItem (ListName INTEGER NOT NULL, ListId INTEGER NOT NULL, ListValue TEXT, ListText TEXT, ParentId INTEGER NOT NULL);"
                    + "CREATE TABLE IF NOT EXISTS ListCheckSum (ListName INTEGER PRIMARY KEY, CheckSum TEXT)";
                command.ExecuteNonQuery();
            }
        }

        private SqliteConnection Open()
        {
            var connection = new SqliteConnection(connectionString);
            connection.Open();
            return connection;
        }

        /// <summary>
        /// The entries in the order the server sent them; empty until the list is first stored.
        /// </summary>
        public List<cList> GetList(eListName listName)
        {
            var result = new List<cList>();
            using (var connection = Open())
            using (var command = connection.CreateCommand())
            {
                // rowid follows insertion order. Replace inserts items in the order given, so this
                // returns the server's order.
                command.CommandText = "SELECT ListId, ListValue, ListText, ParentId FROM ListItem WHERE ListName = @ListName ORDER BY rowid";
                command.Parameters.AddWithValue("@ListName", (int)listName);
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                        result.Add(new cList
                        {
                            ListId = reader.GetInt32(0),
                            ListValue = reader.IsDBNull(1) ? null : reader.GetString(1),
                            ListText = reader.IsDBNull(2) ? null : reader.GetString(2),
                            ParentId = reader.GetInt32(3)
                        });
            }
            return result;
        }

        public GetListsInput GetCheckSumValue(eListName listName)
        {
            using (var connection = Open())
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "SELECT CheckSum FROM ListCheckSum WHERE ListName = @ListName";
                command.Parameters.AddWithValue("@ListName", (int)listName);
                // ExecuteScalar gives null when the list has no checksum row, and "as string" also
                // turns a stored NULL into null.
                return new GetListsInput { ListName = listName, CheckSum = command.ExecuteScalar() as string };
            }
        }

        /// <summary>
        /// Each list given replaces the stored one with its checksum; lists not given stay as they
        /// are. All of it is stored or none.
        /// </summary>
        public void InsertList(List<GetListResult> lists)
        {
            using (var connection = Open())
            using (var transaction = connection.BeginTransaction())
            {
                foreach (GetListResult list in lists)
                    Replace(connection, list.ListName, list.CheckSum, list.Items);
                // Commits only after every list has been replaced. An exception before this leaves
                // the transaction uncommitted, and disposing it rolls all the changes back.
                transaction.Commit();
            }
        }

        public void InsertVehicleClass(GetVehicleClassResult vehicleClass)
        {
            using (var connection = Open())
            using (var transaction = connection.BeginTransaction())
            {
                Replace(connection, eListName.VehicleClass, vehicleClass.CheckSum, vehicleClass.Items);
                transaction.Commit();
            }
        }

        private void Replace(SqliteConnection connection, eListName listName, string checkSum, List<cList> items)
        {
            using (var command = connection.CreateCommand())
            {
                // The old entries are deleted first. INSERT OR REPLACE then overwrites the
                // existing checksum row for this list name or adds a new one.
                command.CommandText = "DELETE FROM ListItem WHERE ListName = @ListName;"
                    + "INSERT OR REPLACE INTO ListCheckSum (ListName, CheckSum) VALUES (@ListName, @CheckSum)";
                command.Parameters.AddWithValue("@ListName", (int)listName);
                command.Parameters.AddWithValue("@CheckSum", checkSum);
                command.ExecuteNonQuery();
            }
            // Every item gets its own command on the same connection, inside the caller's open
            // transaction.
            foreach (cList item in items)
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "INSERT INTO ListItem (ListName, ListId, ListValue, ListText, ParentId) VALUES (@ListName, @ListId, @ListValue, @ListText, @ParentId)";
                    command.Parameters.AddWithValue("@ListName", (int)listName);
                    command.Parameters.AddWithValue("@ListId", item.ListId);
                    command.Parameters.AddWithValue("@ListValue", item.ListValue);
                    command.Parameters.AddWithValue("@ListText", item.ListText);
                    command.Parameters.AddWithValue("@ParentId", item.ParentId);
                    command.ExecuteNonQuery();
                }
        }
    }
}
