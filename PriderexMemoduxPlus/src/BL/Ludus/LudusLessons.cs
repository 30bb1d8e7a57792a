/*
 * Base for the Ludus lesson forms: passes the content control on, turns smoothing off and sets the
 * "Ludus" background.
 */
#region Usings

using Priderex.MemoduxPlus.GUI.Flash;

#endregion

namespace Priderex.MemoduxPlus.BL.Ludus
{
	public abstract class LudusLessons : LessonForms
	{


		public LudusLessons(ContentControl oFlashControl) : base(oFlashControl)
		{
			InitializeComponent();
			SmoothEnabled = false;
		}

		public override void GetBackgroundImage()
		{
			BackgroundFileName = @"Ludus";
		}

		private void InitializeComponent()
		{
            Text = "LudusGames";
		}
	}
}
