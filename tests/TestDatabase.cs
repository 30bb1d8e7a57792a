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

        /// <summary>Runs one statement as Execute does and returns its value as a number (a count).</summary>
        public static int Count(string strPath, string strSql, params object[] oValues)
        {
            return Convert.ToInt32(Execute(strPath, strSql, oValues));
        }

        /// <summary>Adds a user who has the given lessons selected, with bMemobox also a vocable in the memobox, and returns the user's ID.</summary>
        public static int AddUser(string strPath, string strName, string strPassword, bool bMemobox, params int[] iLessons)
        {
            int iUser = Convert.ToInt32(Execute(strPath, "SELECT GEN_ID(USERS_ID_INC, 1) FROM RDB$DATABASE"));
            Execute(strPath, "INSERT INTO USERS (ID, NAME, PASSWD, SCHOLAGRAMMARSHORTCUT) VALUES (@p0, @p1, @p2, 1)", iUser, strName, strPassword);
            foreach (int iLesson in iLessons)
            {
                Execute(strPath, "INSERT INTO SELECTEDLESSON (LESSONID, USERID) SELECT ID, @p0 FROM LESSON WHERE LESSONNUMBER = @p1", iUser, iLesson);
            }
            if (bMemobox)
            {
                Execute(strPath, "INSERT INTO MEMOBOX (USERID, VOCABLEID, LESSONID) SELECT FIRST 1 @p0, T.VOCABLEID, TL.LESSONID FROM TRANSLATION T JOIN TRANS2LES TL ON TL.TRANSLATIONID = T.ID", iUser);
            }
            return iUser;
        }

        /// <summary>A new database (Create) with the sample course and the user Anna (AddUser).</summary>
        public static string CreateWithAnna(string strPassword, bool bMemobox, params int[] iLessons)
        {
            string strPath = Create();
            AddUser(strPath, "Anna", strPassword, bMemobox, iLessons);
            return strPath;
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
