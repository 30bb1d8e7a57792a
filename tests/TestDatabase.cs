/*
 * Test helper: makes a fresh database file from the SQL that ships with the program
 * (schema.sql, then data.sql) in a folder of its own, as the build does, and runs
 * parameterised SQL on it.
 */
using System;
using System.Diagnostics;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Priderex.MemoduxPlus.Tests
{
    public static class TestDatabase
    {
        /// <summary>Creates res/DB/MD-PLUS below a new temporary folder and returns its full path.</summary>
        public static string Create()
        {
            string strFolder = Path.Combine(Path.GetTempPath(), "mdtest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(strFolder, "res", "DB"));
            string strSql = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql");
            foreach (string strScript in new[] { "schema.sql", "data.sql" })
            {
                string strPath = Path.Combine(strSql, strScript);
                if (!File.Exists(strPath)) continue;
                ProcessStartInfo oStart = new ProcessStartInfo("isql-fb", "-q -b -i \"" + strPath + "\"");
                oStart.WorkingDirectory = strFolder;
                oStart.UseShellExecute = false;
                oStart.RedirectStandardOutput = true;
                oStart.RedirectStandardError = true;
                using (Process oProcess = Process.Start(oStart))
                {
                    string strErrors = oProcess.StandardError.ReadToEnd() + oProcess.StandardOutput.ReadToEnd();
                    oProcess.WaitForExit();
                    if (oProcess.ExitCode != 0) throw new InvalidOperationException(strScript + ": " + strErrors);
                }
            }
            return Path.Combine(strFolder, "res", "DB", "MD-PLUS");
        }

        public static string ConnectionString(string strPath)
        {
            return "Database=" + strPath + ";Charset=ISO8859_1;ServerType=1;User=SYSDBA;ClientLibrary=libfbclient.so.2;Pooling=false";
        }

        /// <summary>Runs one statement with its values as parameters @p0, @p1, ... and returns the first column of the first row.</summary>
        public static object Execute(string strPath, string strSql, params object[] oValues)
        {
            using (FbConnection oConnection = new FbConnection(ConnectionString(strPath)))
            {
                oConnection.Open();
                using (FbCommand oCommand = new FbCommand(strSql, oConnection))
                {
                    for (int i = 0; i < oValues.Length; i++) oCommand.Parameters.AddWithValue("@p" + i, oValues[i]);
                    return oCommand.ExecuteScalar();
                }
            }
        }
    }
}
