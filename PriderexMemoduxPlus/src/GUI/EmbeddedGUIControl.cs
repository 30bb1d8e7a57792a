/*
 * Abstract user control that content forms embed. Subclasses must supply a background setter and a
 * Smooth step, and the control exposes its own MouseMove event.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Priderex.MemoduxPlus.GUI
{
	/// <summary>
	/// Summary description for EmbeddedGUIControl.
	/// </summary>
	public abstract class EmbeddedGUIControl : UserControl 
	{
		private System.ComponentModel.IContainer components;

      #region Constructors
      /// <summary>
      /// Constructor of EmbeddedGUIControl
      /// </summary>
      public EmbeddedGUIControl()
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
      }
      #endregion Constructors

      #region Properties
      #endregion Properties

      #region Methods
      public abstract string SetBGImage(string strBGImgEmbeddedGUI);
      /// <summary>
      /// Called by ContentForm's fade timer with percents from -60 to 120 at the default step;
      /// returning null tells the form the fade is over.
      /// </summary>
      public abstract string Smooth(int iSmoothPercent);
      #endregion Methods

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.AutoScaleMode = AutoScaleMode.Font;
      }

      # region Events
      /// <summary>
      /// Hides UserControl.MouseMove and is raised only by OnMouseMove below, not by the control's
      /// native mouse handling.
      /// </summary>
      public event System.Windows.Forms.MouseEventHandler MouseMove;
      
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// An overload, not an override of Control.OnMouseMove(MouseEventArgs), so derived code must
      /// call it explicitly for ContentForm's forwarding to fire.
      /// </summary>
      public virtual void OnMouseMove(object sender, MouseEventArgs e)
      {
         if (MouseMove != null)
         {
            MouseMove(this, e);
         }
      }
      #endregion Events
   }
}
