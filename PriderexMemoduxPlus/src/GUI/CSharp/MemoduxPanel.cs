/*
 * Panel that turns on user painting, all painting in WM_PAINT and optimized double buffering, so
 * redraws flicker less.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Priderex.MemoduxPlus.GUI.CSharp
{
  internal class MemoduxPanel : System.Windows.Forms.Panel
  {
    public MemoduxPanel()
    {
      this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      this.SetStyle(ControlStyles.UserPaint, true);
      this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
    }
  }
}
