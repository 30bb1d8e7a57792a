/*
 * Hosts the test-type selection Flash movie and turns its calls into .NET events. FlashCall
 * matches the action string and raises one of four events, each carrying the area and class names
 * that Flash sent. An action with no match does nothing, and an event with no subscribers is
 * skipped. Other code picks the test type by subscribing to the event it needs.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.GUI.Flash.Schola
{
  /// <summary>
  /// Summary description for SelectTestTypeControl.
  /// </summary>
  public class SelectTestTypeControl : ContentControl
  {
    private Container components = null;

    /// <summary>
    /// All four delegates take FLNavigateForwardClickEventArgs, so each handler receives the same
    /// area and class names no matter which button was pressed.
    /// </summary>
    public delegate void FLNavigateForwardClickEventHandler(object sender, FLNavigateForwardClickEventArgs e);
    public event FLNavigateForwardClickEventHandler FLNavigateForwardClick;

    public delegate void FLStartIntellegoClickEventHandler(object sender, FLNavigateForwardClickEventArgs e);
    public event FLStartIntellegoClickEventHandler FLStartIntellegoClick;

    public delegate void FLStartFormoClickEventHandler(object sender, FLNavigateForwardClickEventArgs e);
    public event FLStartFormoClickEventHandler FLStartFormoClick;

    public delegate void FLStartBothClickEventHandler(object sender, FLNavigateForwardClickEventArgs e);
    public event FLStartBothClickEventHandler FLStartBothClick;

    public SelectTestTypeControl()
    {
      InitializeComponent();

      // The movie path is built from the base FlashFilePath plus the schola subfolder and is set
      // after InitializeComponent.
      this.AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "schola\\SelectTestType.swf";
    }

    /// <summary>
    /// Actions are matched case-sensitively and the parameter list is not read, so only the action
    /// string decides which event fires.
    /// </summary>
    public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList)
    {
      switch (strAction)
      {
        case "navForward":
          // The null check skips raising the event when nothing is subscribed.
          if (this.FLNavigateForwardClick != null)
            this.FLNavigateForwardClick(this, new FLNavigateForwardClickEventArgs(strAreaName, strClassName));
          break;

        case "startIntellego":
          if (this.FLStartIntellegoClick != null)
            this.FLStartIntellegoClick(this, new FLNavigateForwardClickEventArgs(strAreaName, strClassName));
          break;

        case "startFormo":
          if (this.FLStartFormoClick != null)
            this.FLStartFormoClick(this, new FLNavigateForwardClickEventArgs(strAreaName, strClassName));
          break;

        case "startBoth":
          if (this.FLStartBothClick != null)
            this.FLStartBothClick(this, new FLNavigateForwardClickEventArgs(strAreaName, strClassName));
          break;
      }
    }
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // The container is disposed only on an explicit dispose and not from a finalizer.
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    }
    #endregion


  }
}
