/*
 * Shows a list of contrast categories for one exercise type and starts an exercise on two of them.
 * The constructor turns the type name into a CounterCouplesLoader.Types value, wires the start and
 * back events, sets header and instruction, and loads the category strings for the highest
 * selected lesson into m_oSelectionList. On start, the two chosen list positions are turned back
 * into strings and their exercise counts are summed. A new screen is then created by class name
 * with the type, the first parameter, the capped count and both strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Priderex.MemoduxPlus.GUI.Flash.Campus;
using Priderex.MemoduxPlus.GUI.Flash;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.DB.Campus;
using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.DB;

namespace Priderex.MemoduxPlus.BL.Campus
{
	public class SelectCounterCouplesForm : CampusLessons
	{
        private string m_strLessionType;
        private CounterCouplesLoader.Types m_eLessionType;

        /// <summary>
        /// Strings shown in the control, in the same order. The start handler indexes this list
        /// with positions reported by the control, so it must not change between filling and
        /// starting.
        /// </summary>
        private List<String> m_oSelectionList;
		
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components=null;

		public SelectCounterCouplesForm(String strType)
			:base( new SelectCounterCouplesControl())
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();

            m_strLessionType = strType;

            try
            {
                // Enum.Parse is case-sensitive here. A name that is not a member throws
                // ArgumentException and falls back to WORDCLASSDIFFER, so an unknown type opens
                // the word class exercise without any error.
                m_eLessionType = (CounterCouplesLoader.Types)Enum.Parse(typeof(CounterCouplesLoader.Types), strType);
            }
            catch (ArgumentException)
            {
                m_eLessionType = CounterCouplesLoader.Types.WORDCLASSDIFFER;
            }


            ((SelectCounterCouplesControl)EmbeddedGUIControl).FLStartLessonParameterisedClick += new SelectCounterCouplesControl.FLStartLessonParameterisedClickEventHandler( SelectForm_FLStartLessonParameterisedClick);
			((SelectCounterCouplesControl)EmbeddedGUIControl).FLLessonBackClick += new SelectCounterCouplesControl.FLLessonEndClickEventHandler( SelectForm_FLLessonBackClick);
			
           
            SetHeader();
            SetInstruction();
            FillSelectionList();

            MainFrame.SetCursor(Cursors.Default);

            MainFrame.Instance.EnableControls(false, true, true, true, true, true);
        }

		private void SelectForm_FLStartLessonParameterisedClick(object sender, FLParameterisedClickEventArgs e)
		{
			MainFrame.SetCursor(Cursors.WaitCursor);

            int iCount1 = 0, iCount2 = 0;

            // Parameter[1] and Parameter[2] are list positions given as strings. Each chosen
            // category is counted for the highest selected lesson, and a non-numeric or
            // out-of-range position throws.
            iCount1 = CounterCouplesLoader.countExercise(m_eLessionType, m_oSelectionList[int.Parse(e.Parameter[1])], DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1], ResourcesLocations.GetSeriesCode());
            iCount2 = CounterCouplesLoader.countExercise(m_eLessionType, m_oSelectionList[int.Parse(e.Parameter[2])], DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1], ResourcesLocations.GetSeriesCode());

            // The total is capped at 100: 70 and 45 available exercises give 100, while 30 and 20
            // give 50.
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname, new Object[] { m_eLessionType, e.Parameter[0], Math.Min(iCount1 + iCount2, 100), m_oSelectionList[int.Parse(e.Parameter[1])], m_oSelectionList[int.Parse(e.Parameter[2])] }), false);
		}
		
		private void SelectForm_FLLessonBackClick(object sender, FLLessonEndClickEventArgs e)
		{
			MainFrame.Instance.SetLayout(ObjectFactory.GetObject(NavigationHistory.Instance.GetPreviousPage()), false);
		}


		private void FillSelectionList()
		{
			// Sorting puts the highest lesson number last, and an empty selection throws on the
			// index Count - 1. The start handler relies on this sort having happened.
			DataContainer.Instance.SelectedLectionnumbers.Sort();
            m_oSelectionList = CounterCouplesLoader.loadExerciseStrings(m_eLessionType, DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1], ResourcesLocations.GetSeriesCode());
			
			((SelectCounterCouplesControl)EmbeddedGUIControl).FillSelectionList( m_oSelectionList );
		}
		
		
		private void SetHeader()
		{
			// There is no default branch, so a type not listed here gets no header call.
			switch(m_eLessionType) {
			case CounterCouplesLoader.Types.WORDCLASSDIFFER:
				((SelectCounterCouplesControl)EmbeddedGUIControl).SetHeader( "Üben der Wortartunterscheidung" );
				break;
				
			case CounterCouplesLoader.Types.DECLINSIONDIFFER:
				((SelectCounterCouplesControl)EmbeddedGUIControl).SetHeader( "Üben der Deklinationsunterscheidung" );
				break;
				
				case CounterCouplesLoader.Types.CASEDIFFER:
				((SelectCounterCouplesControl)EmbeddedGUIControl).SetHeader( "Üben der Kasusunterscheidung" );
				break;
				
			case CounterCouplesLoader.Types.VERBFORMDIFFER:
				((SelectCounterCouplesControl)EmbeddedGUIControl).SetHeader( "Üben der Verbformunterscheidung" );
				break;
				
			case CounterCouplesLoader.Types.CONJUGATIONDIFFER:
				((SelectCounterCouplesControl)EmbeddedGUIControl).SetHeader( "Üben der Konjugationsunterscheidung" );
				break;
				
			case CounterCouplesLoader.Types.TENSEDIFFER:
				((SelectCounterCouplesControl)EmbeddedGUIControl).SetHeader( "Üben der Tempusunterscheidung" );
				break;
				
			case CounterCouplesLoader.Types.MODEDIFFER:
				((SelectCounterCouplesControl)EmbeddedGUIControl).SetHeader( "Üben der Modusunterscheidung" );
				break;
                case CounterCouplesLoader.Types.GENUSVERBIDIFFER:
                    ((SelectCounterCouplesControl)EmbeddedGUIControl).SetHeader("Üben der Genus-Verbi-Unterscheidung");
                    break;
			}
		}

		/// <summary>
		/// Always asks for two elements, the same two the start handler reads from Parameter[1] and
		/// Parameter[2].
		/// </summary>
		private void SetInstruction()
		{
			((SelectCounterCouplesControl)EmbeddedGUIControl).SetInstruction( "Wähle zwei Elemente der Liste aus.\nKlicke anschließend auf 'Weiter'" );
		}
		public override String getHelpPage()
		{
				return "140";
		}
		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Verwendete Ressourcen bereinigen
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Text = "SelectCounterCouplesForm";
		}
		#endregion
	}
}
