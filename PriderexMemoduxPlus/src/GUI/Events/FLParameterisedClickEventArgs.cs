/*
 * Navigation event data that adds an optional list of string parameters. When none are given,
 * Parameter is an empty array.
 */
namespace Priderex.MemoduxPlus.GUI.Events
{
  public class FLParameterisedClickEventArgs : FLNavigateEventArgs
  {
    private string[] m_strParameterArray;

    public FLParameterisedClickEventArgs(string strArea, string strClassname, params string[] strParameterArray) : base(strArea, strClassname)
    {
      m_strParameterArray = strParameterArray;
    }

    public string[] Parameter
    {
      get { return m_strParameterArray; }
    }
  }
}
