/*
 * Adds the chosen word class to the slider settings of an inflection lesson. SelectInflectTimeForm
 * sets it from the button the learner picks.
 */
using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.Arena;

namespace Priderex.MemoduxPlus.BL.Arena
{
	/// <summary>
	/// This container holds the slider parameters of an inflection
	/// lesson together with the selected word class
	/// </summary>

	public class InflectSliderParameterContainer : SliderParameterContainer
	{
		private string m_strSelectedWordclass;

		/// <summary>
		/// No extra parameters are passed to the base, so ParameterArray is an empty array.
		/// </summary>
		public InflectSliderParameterContainer(string strSelectedWordclass, int iMinTime, int iMaxTime, int iDefaultTime, int iMinCount, int iMaxCount, int iDefaultCount, string strLessonTitle, string strTargetForm, bool bVocables) : base(iMinTime, iMaxTime, iDefaultTime, iMinCount, iMaxCount, iDefaultCount, strLessonTitle, strTargetForm, bVocables)
		{
			m_strSelectedWordclass = strSelectedWordclass;
		}

		#region Properties
		public string SelectedWordclass
		{
			get{return m_strSelectedWordclass;}
			set{m_strSelectedWordclass = value;}
		}
		#endregion Properties
	}
}
