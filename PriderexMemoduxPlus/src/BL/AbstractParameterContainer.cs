/*
 * Holds the settings a slider page works on: ranges and defaults for time per item and item count,
 * a lesson title, a target form name, a vocable flag, free string parameters and the current
 * selection. AbstractParameterContainer is an empty common base.
 */
using Priderex.MemoduxPlus.Tools;
namespace Priderex.MemoduxPlus.BL
{
	public abstract class AbstractParameterContainer
	{
		public AbstractParameterContainer()
		{
          
		}
	}

	public class SliderParameterContainer : AbstractParameterContainer
	{
		private int m_iMinTime;
		private int m_iMaxTime;
		private int m_iDefaultTime;
		private int m_iMinCount;
		private int m_iMaxCount;
		private int m_iDefaultCount;
		private bool m_bVocables;

		private string m_strLessonTitle;
		private string m_strTargetForm;
		private string[] m_strParameterArray;

		private int m_iSelectedTime;
		private int m_iSelectedCount;

		public SliderParameterContainer(int iMinTime, int iMaxTime, int iDefaultTime, int iMinCount, int iMaxCount, int iDefaultCount, string strLessonTitle, string strTargetForm, bool bVocables, params string[] strParameterArray)
		{
			m_iMinTime = iMinTime;
			m_iMaxTime = iMaxTime;
			// The selection starts at the defaults. Setting a default later does not change the
			// selection.
			m_iSelectedTime = m_iDefaultTime = iDefaultTime;
			m_iMinCount = iMinCount;
			m_iMaxCount = iMaxCount;
			m_iSelectedCount = m_iDefaultCount = iDefaultCount;
			m_strLessonTitle = strLessonTitle;
			m_strTargetForm = strTargetForm;
			m_bVocables = bVocables;
			// When no extra arguments are passed, this is an empty array, not null.
			m_strParameterArray = strParameterArray;
		}

		public int SelectedTime
		{			
			get{return m_iSelectedTime;}
			set{m_iSelectedTime = value;}
		}

		public int SelectedCount
		{			
			get{return m_iSelectedCount;}
			set{m_iSelectedCount = value;}
		}

		#region Properties
		/// <summary>
		/// Setters store values without range checks, so keeping min, selected and max in order is
		/// up to the callers.
		/// </summary>
		public int MinTime
		{
			get{return m_iMinTime;}
			set{m_iMinTime = value;}
		}

		public int MaxTime
		{
			get{return m_iMaxTime;}
			set{m_iMaxTime = value;}
		}

		public int DefaultTime
		{
			get{return m_iDefaultTime;}
			set{m_iDefaultTime = value;}
		}

		public int MinCount
		{
			get{return m_iMinCount;}
			set{m_iMinCount = value;}
		}

		public int MaxCount
		{
			get{return m_iMaxCount;}
			set{m_iMaxCount = value;}
		}

		public int DefaultCount
		{
			get{return m_iDefaultCount;}
			set{m_iDefaultCount = value;}
		}

		public string LessonTitle
		{
			get{return m_strLessonTitle;}
			set{m_strLessonTitle = value;}
		}

		public string TargetForm
		{
			get{return m_strTargetForm;}
			set{m_strTargetForm = value;}
		}

		public string[] ParameterArray
		{
			get{return m_strParameterArray;}
			set{m_strParameterArray = value;}
		}

		public bool ShowVocables
		{
			get{return m_bVocables;}
			set{m_bVocables = value;}
		}

		public string TotalLessonTime
		{
			// Total time is time times count; e.g. 8 and 20 give 160 seconds, which are passed to
			// Formatter.ConvertSecToMMSS.
			get{return Formatter.ConvertSecToMMSS(SelectedTime * SelectedCount);}
		}
		#endregion Properties
	}
}
