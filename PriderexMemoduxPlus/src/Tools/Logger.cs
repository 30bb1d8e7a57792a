/*
 * Writes level-tagged log messages for one class to the console and to a log file. Each output is
 * turned on separately by a TraceSwitch read from the application configuration. Every public
 * level method goes through trace, which asks the matching switch property whether that level is
 * enabled and then calls writeDebug, writeLog or both.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Priderex.MemoduxPlus.Tools
{
	#region documentation
	/// <summary>
	/// Another logging class...
	/// </summary>
	#endregion documentation

	public class Logger
	{
		private string m_strClassName = "";

		/// <summary>
		/// Levels follow TraceLevel order: a switch set to Warning lets Error and Warning through,
		/// but not Info or Verbose.
		/// </summary>
		private static TraceSwitch s_oDebugSwitch = new TraceSwitch("Debug.Logger", "Debug logging");
		private static TraceSwitch s_oLogFileSwitch = new TraceSwitch("File.Logger", "File logging");
		
		private static string s_ERROR = "ERROR";
		private static string s_WARNING = "WARNING";
		private static string s_INFO = "Info";
		private static string s_VERBOSE = "Verbose";

		private Logger( string strClassName )
		{
			this.m_strClassName = strClassName;
		}

        public static Logger getLogger(object oObject)
		{
            // Names the logger after the runtime type of the given instance.
            return new Logger(oObject.GetType().ToString());
		}

        public static Logger getLogger(Type oType)
        {
            return new Logger(oType.ToString());
        }


		public void Error(string strMessage)
		{
			Error(strMessage, "");
		}

		public void Error(string strMessage, string strMethod)
		{
			trace(strMessage, strMethod, s_ERROR, s_oDebugSwitch.TraceError, s_oLogFileSwitch.TraceError);
		}


		public void Warning(string strMessage)
		{
			Warning(strMessage, "");
		}

		public void Warning(string strMessage, string strMethod)
		{
			trace(strMessage, strMethod, s_WARNING, s_oDebugSwitch.TraceWarning, s_oLogFileSwitch.TraceWarning);
		}

		public void Info(string strMessage)
		{
			Info(strMessage, "");
		}

		public void Info(string strMessage, string strMethod)
		{
			trace(strMessage, strMethod, s_INFO, s_oDebugSwitch.TraceInfo, s_oLogFileSwitch.TraceInfo);
		}

		public void Verbose(string strMessage)
		{
			Verbose(strMessage, "");
		}

		public void Verbose(string strMessage, string strMethod)
		{
			trace(strMessage, strMethod, s_VERBOSE, s_oDebugSwitch.TraceVerbose, s_oLogFileSwitch.TraceVerbose);
		}


		private void trace(string strMessage, string strMethod, string strLevel, bool bDebug, bool bLog)
		{
			if (bDebug)
				writeDebug(strMessage, strMethod, strLevel);

			if (bLog)
				writeLog(strMessage, strMethod, strLevel);
		}

		private void writeDebug(string strMessage, string strMethod, string strErrorLevel)
		{						
			// Console lines carry no timestamp.
			System.Console.WriteLine( getLogInfo(strErrorLevel, strMethod, false) + strMessage);
		}

		private void writeLog(string strMessage, string strMethod, string strErrorLevel)
		{
			try
			{
				// Appends to md.log in the current working directory, opening and closing the file
				// for every message. Any failure is swallowed, so logging never throws to the
				// caller.
				StreamWriter oOut = new StreamWriter(@".\md.log",true);
				oOut.WriteLine(getLogInfo(strErrorLevel, strMethod, true) + strMessage);
				oOut.Flush();
				oOut.Close();
			}
			catch (Exception)
			{
				// Thrown when someone stole my log-file.
				// There is not point in reporting problems while loggin...
			}
		}

		private string getLogInfo( string strErrorLevel, string strMethod, bool bFullInfo)
		{
			String strLogInfo = "";
			if (bFullInfo)
			{
				DateTime oDateTime = DateTime.Now;
				strLogInfo = oDateTime.ToLocalTime() + ":" + oDateTime.Millisecond + "  ";
			}

			// For example, level ERROR with method Load gives "ERROR - Ns.Class - Load:", and a
			// null or empty method gives "ERROR - Ns.Class:". The message follows directly.
			strLogInfo += strErrorLevel + " - " + m_strClassName + (strMethod != null && strMethod.Length > 0 ? " - " + strMethod + ":" : ":");
			return strLogInfo;
		}
	}
}
