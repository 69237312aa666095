/*
 * Opens SQLite connections to database files in the user's personal folder, creating that folder
 * if needed. It runs a given statement against a named database and reads the log table of the
 * default one as text.
 */
using SQLite;

namespace LSRetail.Omni.Infrastructure.Data.SQLite.DB
{
    public static class DB
    {
        public static void CreateTables(string databaseName, string statement)
        {
            using (var connection = Open(databaseName))
                connection.Execute(statement);
        }

        public static string GetLog()
        {
            // Rows sort by date, then by id, both newest first, and each becomes one line "date
            // level type message". A null message leaves the line ending in a space.
            using (var connection = Open(""))
                return string.Join("\n", connection.QueryScalars<string>("SELECT CREATEDATE || ' ' || LOGLEVEL || ' ' || LOGTYPE || ' ' || IFNULL(MESSAGE, '') FROM LOGTABLE ORDER BY CREATEDATE DESC, ID DESC"));
        }

        static SQLiteConnection Open(string databaseName)
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create);
            // An empty name maps to SytaNia.db, the file GetLog reads.
            return new SQLiteConnection(Path.Combine(folder, databaseName == "" ? "SytaNia.db" : databaseName));
        }
    }
}
