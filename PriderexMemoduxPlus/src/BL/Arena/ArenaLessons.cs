/*
 * Base class for Arena game screens: it sets the Arena background and turns smoothing off for
 * every derived form.
 */
using Priderex.MemoduxPlus.GUI.Flash;
using System.Windows.Forms;

namespace Priderex.MemoduxPlus.BL.Arena
{
	/// <summary>
	/// Summary description for ArenaLesions.
	/// </summary>
	public abstract class ArenaLessons : LessonForms
	{
		public ArenaLessons(ContentControl oFlashControl): base (oFlashControl)
		{
			InitializeComponent();
			this.SmoothEnabled = false;
		}

		public override void GetBackgroundImage()
		{
			BackgroundFileName="Arena";
		}

		private void InitializeComponent()
		{
			this.Text = "ArenaGames";
		}
	}
}
