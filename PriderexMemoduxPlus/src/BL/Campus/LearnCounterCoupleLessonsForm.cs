/*
 * Screen for choosing word distinction exercises (counter couples). On construction it subscribes
 * three Flash handlers, then decides which of eight exercise kinds to show. For each kind it loads
 * the exercise strings for the highest selected lesson number and shows the kind only if at least
 * two strings exist. The results are kept in static fields together with that lesson number, so a
 * later instance for the same highest lesson skips all eight loads and reuses them. Start clicks
 * open the class named by the movie with its first parameter, and the back click pops the
 * navigation history.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Priderex.MemoduxPlus.GUI.Flash;
using Priderex.MemoduxPlus.GUI.Flash.Campus;
using Priderex.MemoduxPlus.DB.Campus;

namespace Priderex.MemoduxPlus.BL.Campus
{
	/// <summary>
	/// Handles events for grammar test selection.
	/// </summary>
	public class LearnCounterCoupleLessonsForm : ContentForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Statische Variablen
		/// <summary>
		/// Cache key for the flags below, shared by all instances; it starts at 0, so if the
		/// highest selected lesson is 0 the loads are skipped and every kind stays hidden.
		/// </summary>
		static int iHighestLectionnumber;
		/// <summary>
		/// The visibility flags are static, so they describe the lesson stored in
		/// iHighestLectionnumber rather than the current instance.
		/// </summary>
		static bool bWortunterscheidungVisible;
		static bool bDeklinirungsunterscheidungVisible;
		static bool bKasusunterscheidungVisible;
		static bool bVerbformenunterscheidungVisible;
		static bool bKonjugationsunterscheidungVisible;
		static bool bTempusunterscheidungVisible;
		static bool bModusunterscheidungVisible;
		static bool bGenusVerbiunterscheidungVisible;
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "LearnCounterCoupleLessonsForm";
		}
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="LearnCounterCoupleLessonsForm"/> class.
		/// </summary>
		public LearnCounterCoupleLessonsForm() : base( new LearnCounterCoupleLessonsControl() )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			((LearnCounterCoupleLessonsControl)EmbeddedGUIControl).FLStartLessonParameterisedClick+=new LearnCounterCoupleLessonsControl.FLStartLessonParameterisedClickEventHandler(LearnCounterCoupleLessonsForm_FLStartLessonParameterisedClick);
			((LearnCounterCoupleLessonsControl)EmbeddedGUIControl).FLNavigateBackClick+=new LearnCounterCoupleLessonsControl.FLNavigateBackClickEventHandler(LearnCounterCoupleLessonsForm_FLNavigateBackClick);
			((LearnCounterCoupleLessonsControl)EmbeddedGUIControl).FLStartLessonSliderClick+=new LearnCounterCoupleLessonsControl.FLStartLessonSliderClickEventHandler(LearnCounterCoupleLessonsForm_FLStartLessonSliderClick);
			
			MainFrame.Instance.EnableControls( false, true, true, true, true, true );
			//Nach DB auslesen ob Kasusunterscheidung existieren
			//Aufsteigend sortieren
			DataContainer.Instance.SelectedLectionnumbers.Sort();
			//Hoechste Lektionsnummer ermitteln
			try
			{
				// IsDoEvents stays true while the loads run and is reset on both the normal and
				// the exception path. Because the list was sorted just before, its last element is
				// the highest lesson, and an empty selection throws inside this try block.
				MainFrame.Instance.IsDoEvents = true;
				// Reloads only when the highest lesson differs from the cached one.
				if (iHighestLectionnumber != DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1])
				{
					iHighestLectionnumber = DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1];
					List<string> strTestWords = CounterCouplesLoader.loadExerciseStrings(CounterCouplesLoader.Types.WORDCLASSDIFFER, iHighestLectionnumber, Tools.ResourcesLocations.GetSeriesCode());
					// A kind needs at least two strings; a lesson that yields only one string for
					// it hides that kind.
					if (strTestWords.Count >= 2)
					{
						bWortunterscheidungVisible = true;
					}
					else
					{
						bWortunterscheidungVisible = false;
					}
					
					strTestWords = CounterCouplesLoader.loadExerciseStrings(CounterCouplesLoader.Types.DECLINSIONDIFFER, iHighestLectionnumber, Tools.ResourcesLocations.GetSeriesCode());
					if (strTestWords.Count >= 2)
					{
						bDeklinirungsunterscheidungVisible = true;
					}
					else
					{
						bDeklinirungsunterscheidungVisible = false;
					}
					// Lets the window process pending messages between the database loads; this
					// repeats after every second load.
					System.Windows.Forms.Application.DoEvents();
					strTestWords = CounterCouplesLoader.loadExerciseStrings(CounterCouplesLoader.Types.CASEDIFFER, iHighestLectionnumber, Tools.ResourcesLocations.GetSeriesCode());
					if (strTestWords.Count >= 2)
					{
						bKasusunterscheidungVisible = true;
					}
					else
					{
						bKasusunterscheidungVisible = false;
					}

					strTestWords = CounterCouplesLoader.loadExerciseStrings(CounterCouplesLoader.Types.VERBFORMDIFFER, iHighestLectionnumber, Tools.ResourcesLocations.GetSeriesCode());
					if (strTestWords.Count >= 2)
					{
						bVerbformenunterscheidungVisible = true;
					}
					else
					{
						bVerbformenunterscheidungVisible = false;
					}
					System.Windows.Forms.Application.DoEvents();
					strTestWords = CounterCouplesLoader.loadExerciseStrings(CounterCouplesLoader.Types.CONJUGATIONDIFFER, iHighestLectionnumber, Tools.ResourcesLocations.GetSeriesCode());
					if (strTestWords.Count >= 2)
					{
						bKonjugationsunterscheidungVisible = true;
					}
					else
					{
						bKonjugationsunterscheidungVisible = false;
					}
					
					strTestWords = CounterCouplesLoader.loadExerciseStrings(CounterCouplesLoader.Types.TENSEDIFFER, iHighestLectionnumber, Tools.ResourcesLocations.GetSeriesCode());
					if (strTestWords.Count >= 2)
					{
						bTempusunterscheidungVisible = true;
					}
					else
					{
						bTempusunterscheidungVisible = false;
					}

					System.Windows.Forms.Application.DoEvents();
					strTestWords = CounterCouplesLoader.loadExerciseStrings(CounterCouplesLoader.Types.MODEDIFFER, iHighestLectionnumber, Tools.ResourcesLocations.GetSeriesCode());
					if (strTestWords.Count >= 2)
					{
						bModusunterscheidungVisible = true;
					}
					else
					{
						bModusunterscheidungVisible = false;
					}

					strTestWords = CounterCouplesLoader.loadExerciseStrings(CounterCouplesLoader.Types.GENUSVERBIDIFFER, iHighestLectionnumber, Tools.ResourcesLocations.GetSeriesCode());
					if (strTestWords.Count >= 2)
					{
						bGenusVerbiunterscheidungVisible = true;
					}
					else
					{
						bGenusVerbiunterscheidungVisible = false;
					}
				}
				MainFrame.Instance.IsDoEvents = false;
			}
			catch (Exception e)
			{
				MainFrame.Instance.IsDoEvents = false;
				iHighestLectionnumber = 0;
				// Rethrows after resetting the flag and the cached lesson, so the form is never
				// built with half-set visibility and the next opening loads again.
				throw e;
			}
			
			((LearnCounterCoupleLessonsControl)EmbeddedGUIControl).SetWortunterscheidungVisible(bWortunterscheidungVisible);
			((LearnCounterCoupleLessonsControl)EmbeddedGUIControl).SetDeklinirungsunterscheidungVisible(bDeklinirungsunterscheidungVisible);
			((LearnCounterCoupleLessonsControl)EmbeddedGUIControl).SetKasusunterscheidungVisible(bKasusunterscheidungVisible);
			((LearnCounterCoupleLessonsControl)EmbeddedGUIControl).SetVerbformenunterscheidungVisible(bVerbformenunterscheidungVisible);
			((LearnCounterCoupleLessonsControl)EmbeddedGUIControl).SetKonjugationsunterscheidungVisible(bKonjugationsunterscheidungVisible);
			((LearnCounterCoupleLessonsControl)EmbeddedGUIControl).SetTempusunterscheidungVisible(bTempusunterscheidungVisible);
			((LearnCounterCoupleLessonsControl)EmbeddedGUIControl).SetModusunterscheidungVisible(bModusunterscheidungVisible);
			((LearnCounterCoupleLessonsControl)EmbeddedGUIControl).SetGenusVerbiunterscheidungVisible(bGenusVerbiunterscheidungVisible);

			// The cursor returns to the default on both the cached and the reloaded path; start
			// clicks set the wait cursor again.
			MainFrame.SetCursor(System.Windows.Forms.Cursors.Default);
		}

		/// <summary>
		/// Gets the background image.
		/// </summary>
		public override void GetBackgroundImage()
		{
			// Selects the background by name.
			base.BackgroundFileName = "Campus";
		}

		#region FlashEventHandler
		/// <summary>
		/// Only the first parameter from the movie becomes the constructor argument of the new
		/// page, and SetLayout gets true here, unlike the back handler.
		/// </summary>
		private void LearnCounterCoupleLessonsForm_FLStartLessonParameterisedClick( object sender, Priderex.MemoduxPlus.GUI.Events.FLParameterisedClickEventArgs e )
		{
			MainFrame.SetCursor(System.Windows.Forms.Cursors.WaitCursor);
			MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname, new object[] {e.Parameter[0]}), true);
		}
		private void LearnCounterCoupleLessonsForm_FLNavigateBackClick( object sender, System.EventArgs e )
		{
			// GetPreviousPage removes the entry it returns and gives null when the history is
			// empty.
			MainFrame.Instance.SetLayout(ObjectFactory.GetObject(NavigationHistory.Instance.GetPreviousPage()),false);
		}
		
		/// <summary>
		/// The slider start behaves exactly like the parameterised start: first parameter only,
		/// wait cursor, SetLayout with true.
		/// </summary>
		private void LearnCounterCoupleLessonsForm_FLStartLessonSliderClick(object sender, Priderex.MemoduxPlus.GUI.Events.FLParameterisedClickEventArgs e)
		{
			MainFrame.SetCursor(System.Windows.Forms.Cursors.WaitCursor);
			MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname, new object[] {e.Parameter[0]}), true);
		}
		#endregion

		/// <summary>
		/// Returns the helppage.
		/// </summary>
		public override string getHelpPage()
		{
			// Returns a fixed help page identifier for this screen.
			return "140";
		}
	}
}
