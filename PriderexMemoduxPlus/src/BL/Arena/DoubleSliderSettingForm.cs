/*
 * Lets the learner set a time and a count with two sliders before an Arena game starts. All
 * limits, defaults, the title and the target form come from the SliderParameterContainer passed
 * in. That container also receives every slider change and is handed on to the target form when
 * the game starts. After each change, the total lesson time shown in the movie is read back from
 * the container.
 */
using System;
using Priderex.MemoduxPlus.GUI.Flash.Arena;

namespace Priderex.MemoduxPlus.BL.Arena
{
	/// <summary>
	/// Summary description for DoubleSliderSettingForm.
	/// </summary>
	public class DoubleSliderSettingForm : ArenaLessons
	{
		/// <summary>
		/// This instance is shared with the target form: the start handler passes it on, so values
		/// set here travel with it.
		/// </summary>
		private SliderParameterContainer m_oSliderParameterContainer;
		private System.ComponentModel.IContainer components;

		public DoubleSliderSettingForm(SliderParameterContainer oParameterContainer):base(new DoubleSliderSettingControl())
		{
			InitializeComponent();

			m_oSliderParameterContainer = oParameterContainer;

			((DoubleSliderSettingControl)this.EmbeddedGUIControl).FLNavigateBackClick += new DoubleSliderSettingControl.FLNavigateBackClickEventHandler(this.DoubleSliderSettingForm_FLNavigateBackClick);
			((DoubleSliderSettingControl)this.EmbeddedGUIControl).FLStartLessonParameterisedClick += new DoubleSliderSettingControl.FLStartLessonParameterisedClickEventHandler(this.DoubleSliderSettingForm_FLStartLessonParameterisedClick);
			((DoubleSliderSettingControl)this.EmbeddedGUIControl).FLTimeSliderUpdate += new DoubleSliderSettingControl.FLTimeSliderUpdateEventHandler(this.DoubleSliderSettingForm_FLTimeSliderUpdate);
			((DoubleSliderSettingControl)this.EmbeddedGUIControl).FLCountSliderUpdate += new DoubleSliderSettingControl.FLCountSliderUpdateEventHandler(this.DoubleSliderSettingForm_FLCountSliderUpdate);
			

			((DoubleSliderSettingControl)(this.EmbeddedGUIControl)).InitSliderPage(
				m_oSliderParameterContainer.MinTime, 
				m_oSliderParameterContainer.MaxTime, 
				m_oSliderParameterContainer.DefaultTime, 
				m_oSliderParameterContainer.MinCount, 
				m_oSliderParameterContainer.MaxCount, 
				m_oSliderParameterContainer.DefaultCount, 
				m_oSliderParameterContainer.TotalLessonTime,
				m_oSliderParameterContainer.LessonTitle,
				m_oSliderParameterContainer.TargetForm,
				m_oSliderParameterContainer.ShowVocables);

			// Of the six controls, the first is disabled and the rest are enabled while this
			// screen is visible.
			MainFrame.Instance.EnableControls(false, true, true, true, true, true);
		}

		private void DoubleSliderSettingForm_FLStartLessonParameterisedClick(object sender, GUI.Events.FLParameterisedClickEventArgs e)
		{
			// Parameter[0] carries the chosen time and Parameter[1] the chosen count;
			// Convert.ToInt32 throws if either is not numeric.
			m_oSliderParameterContainer.SelectedTime = Convert.ToInt32(e.Parameter[0]);
			m_oSliderParameterContainer.SelectedCount = Convert.ToInt32(e.Parameter[1]);
		    MainFrame.SetCursor(System.Windows.Forms.Cursors.WaitCursor);
			MainFrame.Instance.SetLayout (ObjectFactory.GetObject(e.BLRelClassname, m_oSliderParameterContainer), false);
		}

		private void DoubleSliderSettingForm_FLNavigateBackClick(object sender, EventArgs e)
		{
			// Goes back to whatever page NavigationHistory reports as the previous one, not to a
			// fixed screen.
			MainFrame.Instance.SetLayout(ObjectFactory.GetObject(NavigationHistory.Instance.GetPreviousPage()), false);
		}

		private void DoubleSliderSettingForm_FLCountSliderUpdate(object sender, GUI.Events.FLUpdateEventArgs e)
		{
			// After each slider move, the total is read back from the container and sent to the
			// movie, so the displayed total follows the current selection.
			m_oSliderParameterContainer.SelectedCount = Convert.ToInt32(e.Parameter[0]);
			((DoubleSliderSettingControl)EmbeddedGUIControl).SetTotalLessonTime(m_oSliderParameterContainer.TotalLessonTime);
		}

		private void DoubleSliderSettingForm_FLTimeSliderUpdate(object sender, GUI.Events.FLUpdateEventArgs e)
		{
			m_oSliderParameterContainer.SelectedTime = Convert.ToInt32(e.Parameter[0]);
			((DoubleSliderSettingControl)EmbeddedGUIControl).SetTotalLessonTime(m_oSliderParameterContainer.TotalLessonTime);
		}

		public override String getHelpPage()
		{
			// Picks the help page according to the game the sliders lead to; any other target form
			// gets an empty string.
			switch (m_oSliderParameterContainer.TargetForm)
			{
				case "OneFromFourForm":
					return "16";
				case "CoinForm":
					return "141";
				case "InflectTimeForm":
					return "18";
			}
			return "";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "DoubleSliderSettingForm";
		}
	}
}
