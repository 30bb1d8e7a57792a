/*
 * Carries the data of a login click: the class name of the screen to open, the username and the
 * password. All three are set once in the constructor and read through get-only properties.
 */
namespace Priderex.MemoduxPlus.GUI.Events
{    
    public class FLLoginClickEventArgs
    {        
		private string m_strBLRelClassname;
		private string m_strUsername;
		private string m_strPassword;

		/// <summary>
		/// Constructor
		/// </summary>
		public FLLoginClickEventArgs(string strBLRelClassname, string strUsername, string strPassword)
		{      
			m_strBLRelClassname = strBLRelClassname;
			m_strUsername       = strUsername;
			m_strPassword       = strPassword;
		}

		public string BLRelClassname
		{
			get { return m_strBLRelClassname; }
		}

		public string Username
		{
			get { return m_strUsername; }
		}

		public string Password
		{
			get { return m_strPassword; }
		}
    }
}
