/*
 * Carries the data for a new user as read-only values fixed at construction. The class has no base
 * type or checks, so a password and a repeat that differ are passed on unchanged.
 */
namespace Priderex.MemoduxPlus.GUI.Events
{
  /// <summary>
  /// username change eventargs
  /// </summary>
  public class FLAddUserEventArgs
  {
    private string m_strBLRelClassname;
    private string m_strUsername;
    private string m_strSerie;
    private string m_strPassword;
    private string m_strPasswordRepeat;

    /// <summary>
    /// The series comes last in the argument list, after the password repeat, although the fields
    /// declare it before the passwords; callers must keep this order.
    /// </summary>
    public FLAddUserEventArgs(string strBLRelClassname, string strUsername, string strPassword, string strPasswordRepeat, string strSerie)
    {
      this.m_strBLRelClassname = strBLRelClassname;
      this.m_strUsername = strUsername;
      this.m_strPassword = strPassword;
      this.m_strPasswordRepeat = strPasswordRepeat;
      this.m_strSerie = strSerie;
    }

    public string BLRelClassname
    {
      get
      {
        return this.m_strBLRelClassname;
      }
    }

    public string Username
    {
      get
      {
        return this.m_strUsername;
      }
    }

    public string Serie
    {
      get
      {
        return this.m_strSerie;
      }
    }

    public string Password
    {
      get
      {
        return this.m_strPassword;
      }
    }

    public string PasswordRepeat
    {
      get
      {
        return this.m_strPasswordRepeat;
      }
    }
  }
}
