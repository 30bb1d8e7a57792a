/*
 * Runs a sorting exercise. The constructor loads two vocable lists for values A and B, merges and
 * shuffles them, and shows one inflected form at a time in the embedded control. The control
 * raises drop, remove and end events. A drop moves the held form from m_oDragFlections into bucket
 * A, Both or B, rescores that whole bucket, can play a sound and advances the page counter. A
 * remove moves a form back to the front of m_oDragFlections so the next drop places it again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.Campus;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.GUI.Flash.Campus;

namespace Priderex.MemoduxPlus.BL.Campus
{
	public class ExerciseCounterCouplesForm : CampusLessons
	{          
		private CounterCouplesLoader.Types m_eLessionType;
		private string               m_strTitle="";
		private string               m_strExerciseValue_A="";
		private string               m_strExerciseValue_B="";
		/// <summary>
		/// Set from the loader's isBoth result; when true the middle target is labelled "Beides",
		/// otherwise it gets an empty label.
		/// </summary>
		private bool                 m_bIsBoth= true;
		private List<CounterCouplesVocableBean>  m_oAllVocableList;
		private List<CounterCouplesFlectionBean> m_oFlections_A=new List<CounterCouplesFlectionBean>();
		private List<CounterCouplesFlectionBean> m_oFlections_B=new List<CounterCouplesFlectionBean>();
		private List<CounterCouplesFlectionBean> m_oFlections_Both=new List<CounterCouplesFlectionBean>();
		/// <summary>
		/// Forms waiting to be dropped; every drop takes index 0 and the control shows index 0.
		/// </summary>
		private List<CounterCouplesFlectionBean> m_oDragFlections=new List<CounterCouplesFlectionBean>();
		/// <summary>
		/// Counts shown forms from 1; once it equals m_iNumberOfPages, drops no longer generate a
		/// new form.
		/// </summary>
		private int m_iActualPagenumber;
		private int m_iNumberOfPages=1;
		private IContainer components;

		public ExerciseCounterCouplesForm(CounterCouplesLoader.Types eLessionType, string strTitle, string strExerciseValue_A, string strExerciseValue_B, int iNumberOfPages)
			: base(new ExerciseCounterCouplesControl())
		{		
			this.m_eLessionType       = eLessionType;
			this.m_strTitle           = strTitle;
			this.m_strExerciseValue_A = strExerciseValue_A;
			this.m_strExerciseValue_B = strExerciseValue_B;
			this.m_iNumberOfPages     = iNumberOfPages;

			// Erforderlich für die Unterstützung des Windows Form-Designers
			InitializeComponent();

			((ExerciseCounterCouplesControl)EmbeddedGUIControl).FLLessonEndClick += new ExerciseCounterCouplesControl.FLLessonEndClickEventHandler(ExerciseCounterCouplesForm_FLLessonEndClick);
			((ExerciseCounterCouplesControl)EmbeddedGUIControl).FLDropWord      += new ExerciseCounterCouplesControl.FLDropWordEventHandler(ExerciseCounterCouplesForm_FLDropWord);
			((ExerciseCounterCouplesControl)EmbeddedGUIControl).FLRemoveWord    += new ExerciseCounterCouplesControl.FLRemoveWordEventHandler(ExerciseCounterCouplesForm_FLRemoveWord);

			MainFrame.Instance.EnableControls(false, true, true, false, false, true);           
            
			// Sorting first makes the last entry the highest selected lesson number, and that
			// number is what the loader receives.
			DataContainer.Instance.SelectedLectionnumbers.Sort();   

			List < List < CounterCouplesVocableBean>> oResultList=CounterCouplesLoader.loadExerciseVocables(this.m_eLessionType, m_strExerciseValue_A, m_strExerciseValue_B, DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1], ResourcesLocations.GetSeriesCode());          
			m_bIsBoth = CounterCouplesLoader.isBoth(this.m_eLessionType, m_strExerciseValue_A, m_strExerciseValue_B);			
            
			// Listen mergen
			List<CounterCouplesVocableBean> oMergedList = new List<CounterCouplesVocableBean>();
			// The loader's first two result lists are merged, so forms of both values are mixed
			// before shuffling.
			oMergedList.AddRange(oResultList[0]);
			oMergedList.AddRange(oResultList[1]);
            
			// Liste zufällig anordnen
			m_oAllVocableList = CollectionServices.RandomizeList(oMergedList);
   
			// The page number must be set before DisplayVocNumber runs, and the shuffled list must
			// exist before GenerateNewWord reads index 0.
			m_iActualPagenumber = 1;
			FillLessonText();
			FillSubjects();
			DisplayVocNumber();
			GenerateNewWord();            
						
			//Cursor wieder auf Default setzen nachdem die Übung geladen wurde            
			MainFrame.SetCursor(Cursors.Default);
		}

		/// <see cref="ContentForm"/>
		public override void GetBackgroundImage()
		{
			this.BackgroundFileName = "Campus";
		}

		private void FillSubjects()
		{
			if (m_bIsBoth)
			{
				((ExerciseCounterCouplesControl)EmbeddedGUIControl).FillSubjects(m_strExerciseValue_A, "Beides", m_strExerciseValue_B);				
			}
			else
			{
				((ExerciseCounterCouplesControl)EmbeddedGUIControl).FillSubjects(m_strExerciseValue_A, "", m_strExerciseValue_B);				
			}
		}

		private void DisplayVocNumber()
		{                 
			((ExerciseCounterCouplesControl)EmbeddedGUIControl).DisplayVocNumber(m_iActualPagenumber, m_iNumberOfPages);
		}

        
		private void FillLessonText()
		{
			((ExerciseCounterCouplesControl)EmbeddedGUIControl).FillLessonText(m_strTitle);
		}

		/// <summary>
		/// Generates a new word for the Exercise. 
		/// Then, it writes this word to the beamer control and removes it from the m_oAllVocableList.
		/// </summary>
		private void GenerateNewWord()
		{

			// Vocables with no flections are removed from the list for good. A vocable that yields
			// a form is moved to the end so the list rotates, e.g. [v1, v2, v3] becomes [v2, v3,
			// v1] and v1 can come up again.
			CounterCouplesVocableBean oVocableBean=m_oAllVocableList[0];
            
			//Liste der Flexionen randomisieren
			List<CounterCouplesFlectionBean> oFlectionList = CollectionServices.RandomizeList(oVocableBean.getFlections());
			while (oFlectionList.Count == 0)
			{
				m_oAllVocableList.RemoveAt(0);
				oVocableBean = m_oAllVocableList[0];
				oFlectionList = CollectionServices.RandomizeList(oVocableBean.getFlections());
			}
			// The new form is appended, yet index 0 is displayed. The new form is shown only when
			// m_oDragFlections was empty before this Add; otherwise a form put back by
			// FLRemoveWord stays in front.
			m_oDragFlections.Add(oFlectionList[0]);              
			//Flextion des Vokabelpaars an den Beamer Control übergeben
			((ExerciseCounterCouplesControl)EmbeddedGUIControl).DisplayWord(m_oDragFlections[0].Flection);
			//Vokabel aus der Vokabelliste löschen
			oFlectionList.RemoveAt(0);
			//Vokabel von der Liste aller Vokabeln löschen
			m_oAllVocableList.RemoveAt(0);
			//Vokabel wieder ans Ende der Vokabelliste hängen, damit sie evtl. später noch einmal verwendet wird.
			m_oAllVocableList.Add(oVocableBean);
            
		}   

		/// <summary>
		/// Informs the Control about correct or wrong wrote words.
		/// </summary>
		/// <param name="strDropTarget">Target of the drop.</param>
		private void SetAssignmentStatus(string strDropTarget, List<string> oWordList, List<string> oAssignmentStatusList)
		{
			((ExerciseCounterCouplesControl)EmbeddedGUIControl).SetAssignmentStatus(strDropTarget, oWordList, oAssignmentStatusList);
		}
  
		/// <summary>
		/// Ends the lesson by building the page named by the navigation history through
		/// ObjectFactory's parameterless GetObject and showing it.
		/// </summary>
		private void ExerciseCounterCouplesForm_FLLessonEndClick(object sender, FLLessonEndClickEventArgs e)
		{
			NavigationHistory.Instance.GetPreviousPage();
			MainFrame.Instance.SetLayout(ObjectFactory.GetObject(NavigationHistory.Instance.GetPreviousPage()), false);
		}

		private void ExerciseCounterCouplesForm_FLRemoveWord(object sender, FLParameterisedClickEventArgs eventArgs)
		{
			// Parameter[0] names the bucket (1 = A, 2 = Both, 3 = B). Parameter[1] is an index
			// into that bucket, counted in the newest-first order of the word list last sent
			// through SetAssignmentStatus.
			int iWordID = Convert.ToInt32(eventArgs.Parameter[1]);
			switch (eventArgs.Parameter[0])
			{
				case "1"://wordList 1	                    
					// The taken-back form goes to the front of m_oDragFlections, so the next drop
					// places it before any form already held.
					m_oDragFlections.Insert(0, m_oFlections_A[iWordID]); 					
					m_oFlections_A.RemoveAt(iWordID);					
					break;
				case "2"://wordList 2
					m_oDragFlections.Insert(0, m_oFlections_Both[iWordID]);					
					m_oFlections_Both.RemoveAt(iWordID);
					break;
				case "3"://wordList 3
					m_oDragFlections.Insert(0, m_oFlections_B[iWordID]);					
					m_oFlections_B.RemoveAt(iWordID);                    
					break;
			}
		}

		/// <summary>
		/// Handles a drop on target "1" (A), "2" (Both) or "3" (B). Only the target bucket is
		/// rescored and sent to the control; the other buckets keep their last status.
		/// </summary>
		private void ExerciseCounterCouplesForm_FLDropWord(object sender, FLDropWordEventArgs eventArgs)
		{
			//Flexion dem Target hinzufügen
			switch (eventArgs.Target)
			{
				case "1"://A
					// Inserting at 0 keeps each bucket newest-first, and that is the order the
					// indices of FLRemoveWord refer to.
					m_oFlections_A.Insert(0, m_oDragFlections[0]);
					break;
				case "2"://Beides
					m_oFlections_Both.Insert(0, m_oDragFlections[0]);
					break;
				case "3"://B
					m_oFlections_B.Insert(0, m_oDragFlections[0]);
					break;
			}            
			m_oDragFlections.RemoveAt(0);
            
			// These are parallel lists covering the whole target bucket, not just the dropped
			// form. Status entries are the strings Boolean.ToString gives for true and false.
			List<string> oWords = new List<string>();
			List<string> oAssignmentStatus = new List<string>();
            
			switch (eventArgs.Target)
			{
				case "1"://A
					for (int i = 0; i < m_oFlections_A.Count; i++)
					{
						oWords.Add(m_oFlections_A[i].Flection);
						// A form is right in A only when its exercise value equals A and
						// isBoth(true) is false. A form of another value, or one for which
						// isBoth(true) holds, is marked wrong here.
						if (m_oFlections_A[i].ExerciseValue == m_strExerciseValue_A)
						{
							if (m_oFlections_A[i].isBoth(true))
							{
								oAssignmentStatus.Add(false.ToString());
							}
							else
							{
								oAssignmentStatus.Add(true.ToString());
							}
						}
						else
						{
							oAssignmentStatus.Add(false.ToString());
						}
					}
					break;
				case "2"://Beides
					for (int i = 0; i < m_oFlections_Both.Count; i++)
					{
						oWords.Add(m_oFlections_Both[i].Flection);
						// The Both bucket is scored only by isBoth(false), whatever the form's
						// exercise value is.
						if (m_oFlections_Both[i].isBoth(false))
						{
							oAssignmentStatus.Add(true.ToString());
						}
						else
						{
							oAssignmentStatus.Add(false.ToString());
						}
					}
					break;
				case "3"://B
					for (int i = 0; i < m_oFlections_B.Count; i++)
					{
						oWords.Add(m_oFlections_B[i].Flection);
						// This mirrors the A case: the value must equal B and isBoth(true) must be
						// false.
						if (m_oFlections_B[i].ExerciseValue == m_strExerciseValue_B)
						{
							if (m_oFlections_B[i].isBoth(true))
							{
								oAssignmentStatus.Add(false.ToString());
							}
							else
							{
								oAssignmentStatus.Add(true.ToString());
							}
						}
						else
						{
							oAssignmentStatus.Add(false.ToString());
						}
					}
					break;
			}
            
			// The sound reflects only the dropped word. Its text is looked up in oWords, and
			// IndexOf takes the first match, which is index 0 where the new form was just
			// inserted.
			if (DataContainer.Instance.User.Sound)
			{				
				bool b = false;
				if (oAssignmentStatus[oWords.IndexOf(eventArgs.Word)].Equals(true.ToString()))
				{
					b=true;
				}
				((ExerciseCounterCouplesControl)EmbeddedGUIControl).PlayAnswerStateSound(b);
			}

			SetAssignmentStatus(eventArgs.Target, oWords, oAssignmentStatus);
			// New forms stop once the counter reaches the page count. With 10 pages, the drop on
			// page 10 rescores its bucket but shows no further form. eventArgs.NextWord can also
			// hold the counter back.
			if (m_iActualPagenumber < m_iNumberOfPages)
			{
				if (eventArgs.NextWord)
				{
					m_iActualPagenumber++;
					DisplayVocNumber();
                    GenerateNewWord();
				}
			}   

		}
        
		/// <summary>
		/// Returns the Id of the helpsection.
		/// </summary>
		/// <returns>Id of the helpsection.</returns>
		/// <see cref="Priderex.MemoduxPlus.BL.ContentForm.getHelpPage"/>
		public override string getHelpPage()
		{
			// Fixed ID of this screen's help section.
			return "140";
		}

		private static Logger logger = Logger.getLogger(typeof(ExerciseCounterCouplesForm));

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

		#region Vom Windows Form-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "ExerciseCounterCouplesForm";
		}
		#endregion
	}          
}
