/*
 * Base class of the content screens' Flash controls (the first commit named it but lacked it).
 * It hooks the movie's calls, so every content screen gets them through its FlashCall override.
 */
using f_in_box__lib;

namespace Priderex.MemoduxPlus.GUI.Flash
{
   /// <summary>
   /// Flash-Control einer Inhaltsseite.
   /// </summary>
   public class ContentControl : FlashControl
   {
      #region Constructors
      public ContentControl()
      {
         AXShockwaveFlash.OnFlashCall += new f_in_box__control.OnFlashCallEventHandler(this.FlashCall);
      }
      #endregion Constructors
   }
}
