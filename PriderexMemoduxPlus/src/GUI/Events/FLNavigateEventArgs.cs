/*
 * Carries the area and class name of a navigation target raised by a Flash click, and builds the
 * combined name used to create the target page; the lesson-end variant adds nothing to it.
 */
using System;

namespace Priderex.MemoduxPlus.GUI.Events
{
  /// <summary>
  /// Describes an abstract wrapper for eventarguments, which are
  /// needed for navigating through the platform. These are:
  /// Classname and area.
  /// </summary>
  public abstract class FLNavigateEventArgs
  {
    private string m_strArea;
    private string m_strClassname;

    public FLNavigateEventArgs(string strArea, string strClassname) : base()
    {
      this.m_strArea = strArea;
      this.m_strClassname = strClassname;
    }

    public string Area
    {
      get
      {
        return this.m_strArea;
      }
    }

    public string Classname
    {
      get
      {
        return this.m_strClassname;
      }
    }

    public string BLRelClassname
    {
      get
      {
        // An empty area yields the bare class name; otherwise area and class are joined with a
        // dot. Area must not be null, because Equals is called on it.
        if (this.Area.Equals(""))
        {
          return this.Classname;
        }
        return this.Area + '.' + this.Classname;
      }
    }
  }

  /// <summary>
  /// Wrapper for lesson end events. After these events the application
  /// returns to another formular.
  /// </summary>
  public class FLLessonEndClickEventArgs : FLNavigateEventArgs
  {
    public FLLessonEndClickEventArgs(string strArea, string strClassname) : base(strArea, strClassname)
    {
    }

  }
}
