/*
 * Hosts the user profile selection Flash movie and turns its calls into events. FlashCall matches
 * the action string exactly and raises at most one event, and only when a handler is attached;
 * unknown actions are ignored. In the other direction, FillUserProfilList sends the user names to
 * the movie.
 */
using System;
using System.Collections;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.DB;
using System.Collections.Generic;
using System.ComponentModel;

namespace Priderex.MemoduxPlus.GUI.Flash
{
  public class ChooseUserProfilControl : ContentControl
  {
    private IContainer components;
    public delegate void FLRemoveUserEventHandler(object sender, FLRemoveUserEventArgs e);
    public delegate void FLCloseAppClickEventHandler(object sender, EventArgs e);
    public delegate void FLLoginClickEventHandler(object sender, FLLoginClickEventArgs e);
    public delegate void FLNavigateForwardClickEventHandler(object sender, FLNavigateForwardClickEventArgs e);
    public delegate void FLAboutClickEventHandler(object sender, EventArgs e);

    public event FLRemoveUserEventHandler FLRemoveUser;
    public event FLCloseAppClickEventHandler FLCloseAppClick;
    public event FLLoginClickEventHandler FLLoginClick;
    public event FLNavigateForwardClickEventHandler FLCreateUserProfilClick;
    public event FLAboutClickEventHandler FLAboutClick;

    public ChooseUserProfilControl()
    {
      // Needed for Designer support
      InitializeComponent();
      
      // The movie is loaded from the shared Flash folder at construction.
      AXShockwaveFlash.FlashProperty_Movie = (FlashFilePath + "ChooseUserProfil.swf");
    }

    public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList)
    {
      if (strAction == "navForward")
      {
        if (this.FLCreateUserProfilClick != null)
        {
          this.FLCreateUserProfilClick(this, new FLNavigateForwardClickEventArgs(strAreaName, strClassName));
        }
      }
      else
      {
        if (strAction == "login")
        {
          if (this.FLLoginClick != null)
          {
            // Login passes the class name and the first two parameters in order, so the movie must
            // send at least two.
            this.FLLoginClick(this, new FLLoginClickEventArgs(strClassName, strParameterList[0], strParameterList[1]));
          }
        }
        else
        {
          if (strAction == "removeUser")
          {
            if (this.FLRemoveUser != null)
            {
              // removeUser uses only the first parameter.
              this.FLRemoveUser(this, new FLRemoveUserEventArgs(strParameterList[0]));
            }
          }
          else
          {
            // Matching is case-sensitive, so this action must arrive as "About" with a capital A,
            // unlike the others.
            if (strAction == "About")
            {
              if (this.FLAboutClick != null)
              {
                this.FLAboutClick(this, new EventArgs());
              }
            }
            else
            {
              if (strAction == "closeApp" && this.FLCloseAppClick != null)
              {
                this.FLCloseAppClick(this, new EventArgs());
              }
            }
          }
        }
      }
    }

    public void FillUserProfilList(IList oUsers)
    {
      // One string parameter per user, in list order; an empty list sends a call with no
      // parameters.
      CSharp2FlashParam[] ofParams = new CSharp2FlashParam[oUsers.Count];

      CSharp2FlashParam oParam;
      UserBean oUser;
      for(int i = 0;i < oUsers.Count;i++)
      {
        oUser = (UserBean)oUsers[i];
        oParam = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, oUser.getUserName());
        ofParams[i] = oParam;
      }

      this.SendFlashCall("FillUserProfilList", ofParams);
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

    #region Component Designer generated code
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    }
    #endregion
  }
}
