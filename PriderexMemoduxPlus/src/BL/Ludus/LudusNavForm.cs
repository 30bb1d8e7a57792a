/*
 * Shows the games menu in a Flash control and turns its clicks into navigation. A start click
 * opens the page whose class name the click carries; a back click returns to the previous page in
 * the navigation history.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.GUI.Flash;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.GUI.Flash.Ludus;

namespace Priderex.MemoduxPlus.BL.Ludus
{
  /// <summary>
  /// Ludus - the lesson interface.
  /// </summary>
  public class LudusNavForm: ContentForm
  {
    private IContainer components;

    public LudusNavForm() : base(new LudusNavControl())
    {
      InitializeComponent();

      ((LudusNavControl)this.EmbeddedGUIControl).FLStartLessonParameterisedClick+=new LudusNavControl.FLStartLessonParameterisedClickEventHandler(LudusNavForm_FLStartLessonParameterisedClick);
      ((LudusNavControl)this.EmbeddedGUIControl).FLNavigateBackClick+=new LudusNavControl.FLNavigateBackClickEventHandler(LudusNavForm_FLNavigateBackClick);
      // All main frame controls are enabled while this menu is shown.
      MainFrame.Instance.EnableControlsAll(true);
    }

    public override void GetBackgroundImage()
    {
      this.BackgroundFileName = "Ludus";
    }

		private void LudusNavForm_FLStartLessonParameterisedClick(object sender, FLParameterisedClickEventArgs e)
    {
      // The wait cursor is set before the target page is built. BLRelClassname joins area and
      // class name, for example area "Ludus" and class "Quiz" give "Ludus.Quiz".
      MainFrame.SetCursor(Cursors.WaitCursor);
      MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), false);
    }

    private void LudusNavForm_FLNavigateBackClick(object sender, EventArgs e)
    {
      MainFrame.Instance.SetLayout(ObjectFactory.GetObject(NavigationHistory.Instance.GetPreviousPage()), false);
    }

    public override string getHelpPage()
    {
      return "49";
    }
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
			this.components = new System.ComponentModel.Container();
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "LudusNavForm";
    }
  }
}
