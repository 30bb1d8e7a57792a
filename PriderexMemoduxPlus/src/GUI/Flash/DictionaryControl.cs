/*
 * Hosts the dictionary Flash movie and links it to .NET in both directions. The constructor loads
 * the movie. FlashCall turns the movie's "close" and "search" callbacks into the FLCloseClick and
 * FLSearchVocableClick events. DisplayAnswer and SetSearchVocable send data back into the movie as
 * a named action with typed parameters. Any other action, and any action with no subscriber, is
 * dropped without effect.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.GUI.Flash
{
  public class DictionaryControl : ContentControl
  {
    #region Delegates/Events
    public delegate void FLCloseClickEventHandler( object sender , System.EventArgs e );
    public event FLCloseClickEventHandler FLCloseClick = null;

    public delegate void FLSearchVocableClickEventHandler( object sender , SearchVocableEventArgs e );
    public event FLSearchVocableClickEventHandler FLSearchVocableClick = null;
    #endregion Delegates/Events

    private System.ComponentModel.IContainer components = null;

    public DictionaryControl()
    {
      InitializeComponent();
      // The movie path is set after InitializeComponent and is built from the shared FlashFilePath
      // base folder.
      this.AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "Dictionary.swf";
    }

    public override void FlashCall( string strAreaName , string strClassName , string strAction , List<string> strParameterList )
    {
      if( (strAction == "close") && (this.FLCloseClick != null) )
      {
        this.FLCloseClick( this , new System.EventArgs() );
      }
      else if( (strAction == "search") && (this.FLSearchVocableClick != null) )
      {
        // Only the first parameter is used as the search term, so a callback with an empty
        // parameter list throws ArgumentOutOfRangeException.
        this.FLSearchVocableClick( this , new SearchVocableEventArgs( strParameterList [ 0 ] ) );
      }
    }

    public void DisplayAnswer( string[][] oTabArray )
    {
      string strAction = "DisplayAnswer";
      CSharp2FlashParam[] param = new CSharp2FlashParam[1];
      // The whole jagged table goes to the movie as a single parameter tagged STRING.
      param [ 0 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.STRING , oTabArray );

      this.SendComplexFlashCall( strAction , param );
    }

    public void SetSearchVocable( string strVocable )
    {
      string strAction = "SetSearchVocable";
      CSharp2FlashParam[] param = new CSharp2FlashParam[1];
      param[ 0 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.STRING , strVocable );

      this.SendComplexFlashCall( strAction , param );
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    }
  }
}
