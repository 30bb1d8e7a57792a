/*
 * Base class for Schola screens (the first commit named it but lacked it): it sets the Schola
 * background and turns smoothing off for every derived form, as its Arena and Campus siblings do.
 */
using Priderex.MemoduxPlus.GUI.Flash;

namespace Priderex.MemoduxPlus.BL.Schola
{
	/// <summary>
	/// Base form for the Schola lessons.
	/// </summary>
	public abstract class ScholaLessons : LessonForms
	{
		public ScholaLessons(ContentControl oFlashControl): base (oFlashControl)
		{
			InitializeComponent();
			this.SmoothEnabled = false;
		}

		public override void GetBackgroundImage()
		{
			BackgroundFileName = "Schola";
		}

		private void InitializeComponent()
		{
			this.Text = "ScholaGames";
		}
	}
}
