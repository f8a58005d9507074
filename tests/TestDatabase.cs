/*
 * Builds throwaway Firebird databases for tests by piping SQL into the isql-fb command-line tool.
 * Credentials come from environment variables with fallbacks, and script paths are resolved from
 * the repository root found by walking up from the test binaries. Create deletes any old file and
 * issues CREATE DATABASE without connecting. It then runs each script against the new database in
 * the order given and returns a connection string for it.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Tests
{
    // Makes a fresh Firebird database on this machine's server from the shipped scripts (004's sql folder).
    public static class TestDatabase
    {
        public static string User => Environment.GetEnvironmentVariable("ISC_USER") ?? "SYSDBA";

        public static string Password
        {
            get
            {
                string pw = Environment.GetEnvironmentVariable("ISC_PASSWORD");
                if (!string.IsNullOrEmpty(pw)) return pw;
                // As a fallback, the server's password file is read. Substring(13) skips the
                // 13-character ISC_PASSWORD= prefix and surrounding quotes are trimmed, so
                // ISC_PASSWORD="abc" gives abc.
                foreach (string line in File.ReadAllLines("/etc/firebird/3.0/SYSDBA.password"))
                    if (line.StartsWith("ISC_PASSWORD=")) return line.Substring(13).Trim('"');
                return "";
            }
        }

        public static string RepoRoot
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (dir != null && !File.Exists(Path.Combine(dir, "Directory.Build.props")))
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                return dir;
            }
        }

        public static string Folder => Environment.GetEnvironmentVariable("TEST_DB_DIR") ?? "/var/lib/firebird/3.0/data";

        // One file a name and test run, so runs side by side never share a database.
        static string FilePath(string name) => Path.Combine(Folder, "test_" + name + "_" + Process.GetCurrentProcess().Id + ".fdb");

        // Location as Melmeza.config holds it: host:path.
        public static string Location(string name) => "localhost:" + FilePath(name);

        public static string ConnectionString(string name) => "Database=" + Location(name) + ";User=" + User + ";Password=" + Password + ";";

        // Creates (or re-creates) the database and applies the given scripts; no scripts gives an empty database.
        public static string Create(string name, params string[] scripts)
        {
            string file = FilePath(name);
            // The old file is removed first so CREATE DATABASE does not meet an existing file.
            if (File.Exists(file)) File.Delete(file);
            Isql(null, "CREATE DATABASE '" + Location(name) + "' USER '" + User + "' PASSWORD '" + Password + "' DEFAULT CHARACTER SET UTF8;\n");
            foreach (string script in scripts)
                Isql(Location(name), File.ReadAllText(Path.Combine(RepoRoot, script)));
            return ConnectionString(name);
        }

        public static string CreateFromSchema(string name) =>
            Create(name, "004_CreateDatabaseProperties/sql/schema.sql", "004_CreateDatabaseProperties/sql/seed.sql");

        static void Isql(string database, string input)
        {
            // With no database given, isql starts unconnected and the credentials travel in the
            // CREATE statement. -bail makes the first failing statement end the run with a nonzero
            // exit.
            var psi = new ProcessStartInfo("isql-fb", "-q -bail -ch UTF8" + (database == null ? "" : " -user " + User + " -password " + Password + " " + database))
            {
                RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false
            };
            using (Process p = Process.Start(psi))
            {
                p.StandardInput.Write(input);
                // Closing input ends the session so isql exits.
                p.StandardInput.Close();
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new InvalidOperationException("isql-fb failed: " + output);
            }
        }
    }
}
