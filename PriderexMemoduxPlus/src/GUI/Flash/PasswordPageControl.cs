/*
 * Wraps the password page Flash movie and turns its "close" and "save" calls into events. A save
 * passes the first three parameters from Flash to subscribers; any other action is ignored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.GUI.Flash
{
  /// <summary>
  /// Summary description for PasswordPageControl.
  /// </summary>
  public class PasswordPageControl : ContentControl
  {
    #region Events
    public delegate void FLCloseClickEventHandler(object sender, EventArgs e);
    public event FLCloseClickEventHandler FLCloseClick;

    public delegate void FLSaveClickParameterisedClickEventHandler(object sender, FLParameterisedClickEventArgs e);
    public event FLSaveClickParameterisedClickEventHandler FLSaveClick;
    #endregion
    
    private Container components = null;

    public PasswordPageControl()
    {
      InitializeComponent();

      this.AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "PasswordPage.swf";
    }

    /// <summary>
    /// Actions are matched case-sensitively.
    /// </summary>
    public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList)
    {
      switch (strAction)
      {     
        case "close":
          // The close event carries empty EventArgs, since Flash sends no data with it.
          if (this.FLCloseClick != null)
            this.FLCloseClick(this, new EventArgs());
          break;
        
        case "save":
          // A save needs at least three parameters or indexing throws; any parameters after the
          // third are dropped.
          if (this.FLSaveClick != null)
            this.FLSaveClick(this, new FLParameterisedClickEventArgs(strAreaName, strClassName, strParameterList[0], strParameterList[1], strParameterList[2]));
          break;
      }
    }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
