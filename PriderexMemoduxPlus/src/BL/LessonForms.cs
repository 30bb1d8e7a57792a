/*
 * Base for lesson forms: it passes a ContentControl to ContentForm as the embedded control, then
 * sets its own window title.
 */
using System.Windows.Forms;

using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.GUI.Flash;

namespace Priderex.MemoduxPlus.BL
{
   /// <summary>
   /// Base form for lessons.
   /// </summary>
   public abstract class LessonForms : ContentForm  
   {
      #region Constructors
      /// <summary>
      /// Constructor of LessonForms
      /// </summary>
      /// <param name="oFlashControl">Organizes the controls, which will be displayed.</param>
      public LessonForms(ContentControl oFlashControl) : base(oFlashControl)
      {  
         //
         // Required for Windows Form Designer support
         //
         this.InitializeComponent();
      }
      
      /// <summary>
      /// Runs after ContentForm's constructor has finished, so this title replaces the one set
      /// there.
      /// </summary>
      private void InitializeComponent()
      {
         this.Text = "Games";
      }
      #endregion Constructors
   }
}
