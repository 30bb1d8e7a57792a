/*
 * Runs a grammar quiz inside an embedded Flash control. The constructor loads and shuffles the
 * vocables of all selected learn groups, and GenerateGrammarQuestion draws one inflected form per
 * question. Each question is shown either as Formo, where the learner types a named form, or as
 * Intellego, where the learner names every grammatical meaning of a given spelling. Control events
 * send answers to CheckFormoAnswer or CheckIntellegoAnswer, which update the counters and start a
 * timer whose tick moves to the next form. Questions are numbered 1 to NumberOfForms in each
 * round; unanswered numbers come back in later rounds, and answered numbers are passed over. When
 * every form is answered or no form can be produced, the timer stops and a results form receives
 * the right and wrong counts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.Schola;
using Priderex.MemoduxPlus.GUI.CSharp;

namespace Priderex.MemoduxPlus.BL.Schola
{
	/// <summary>
	/// Summary description for GrammarTestingForm.
	/// </summary>
	public class GrammarTestingForm : ScholaLessons
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Test type of the question on screen; it decides which check method and which Show method
		/// handle the current form.
		/// </summary>
		private ScholaGrammarTestType m_eCurrentTestType;
		/// <summary>
		/// Flags telling the control which Intellego word-class button groups to offer;
		/// DetectIntellegoWordclasses sets them from the selected learn groups.
		/// </summary>
		private bool m_bLearnWithSubstantiv = false;
		private bool m_bLearnWithAdjectiv = false;
		private bool m_bLearnWithPronoun = false;
		private bool m_bLearnWithVerbFinit = false;
		private bool m_bLearnWithVerbInfinit = false;
		private bool m_bLearnWithInfInf = false;
		private bool m_bLearnWithInfPar = false;
		private bool m_bLearnWithInfGer = false;

		/// <summary>
		/// Button data for the Intellego answer panels, loaded per word class; empty arrays when
		/// that class was not selected.
		/// </summary>
		private string[][] m_aIntellegoAdjButtons;
		private string[][] m_aIntellegoSubstButtons;
		private string[][] m_aIntellegoVerbButtons;
		private string[][] m_aIntellegoInfinitivButtons;
		private string[][] m_aIntellegoPartGerundButtons;

		/// <summary>
		/// Vocable of each generated question, index-aligned with m_oFEToLearnList: entry i belongs
		/// to form number i+1.
		/// </summary>
		List<FlectionVocable> m_oFVToLearnList;

		/// <summary>
		/// Element (name and value of one form) of each generated question, index-aligned with
		/// m_oFVToLearnList.
		/// </summary>
		List<FlectionElement> m_oFEToLearnList;

		/// <summary>
		/// Test type chosen for each form number in the first round, so a repeated form keeps its
		/// type.
		/// </summary>
		List<ScholaGrammarTestType> m_oTestTypeList;

		/// <summary>
		/// Number of questions generated so far; form numbers up to this value are replayed from
		/// the lists instead of generated.
		/// </summary>
		private int m_iGeneratedFormCount;
		private FlectionVocable m_oCurrentVocable;
		private FlectionPage m_oCurrentPage;
		private FlectionElement m_oCurrentElement;
		private List<FlectionFolder> m_oFlectionFolderList;

		/// <summary>
		/// Solution table data built by CreateTabPages: one cell matrix, one tab name and one array
		/// of column widths per folder, all index-aligned.
		/// </summary>
		private List<string[][]> m_oTabArrayList;
		private List<string> m_oTabNames;
		private List<string[]> m_oTabColumnsWidth;

		private string m_strCurrentSelectedWordClass = "";

		/// <summary>
		/// Vocables that still have unused, differently spelled elements, index-aligned with
		/// m_oFEPuffer, which holds those remaining elements.
		/// </summary>
		private List<FlectionVocable> m_oFVPuffer;

		private List<List<FlectionElement>> m_oFEPuffer;

		/// <summary>
		/// Shuffled pool of vocables not yet used for a question; each vocable is removed once it
		/// has been drawn.
		/// </summary>
		private List<FlectionVocable> m_oFVForAllLGList;

		private bool m_bHasTabPages;

		/// <summary>
		/// Form numbers (1-based) already scored; their count ends the quiz when it reaches
		/// NumberOfForms.
		/// </summary>
		private List<int> m_oAnsweredForms;

		private System.Windows.Forms.Timer m_oQuestionTimer;

		private int m_iCorrectAnswers;

		private int m_iWrongAnswers;

		/// <summary>
		/// 1-based number of the form on screen within the current round; it wraps back to 1 after
		/// NumberOfForms.
		/// </summary>
		private int m_iCurrentFormCount = 1;
		/// <summary>
		/// Intellego bookkeeping for one form: attempts made, attempts required (one per meaning of
		/// the spelling), and right and wrong attempts.
		/// </summary>
		private int m_iCurrentAnswerNumber;
		private int m_iAnswerCount;
		private int m_iCorrectFormAnswers;
		private int m_iWrongFormAnswers;

		/// <summary>
		/// Cell colours for the solution table; the second marks cells whose value equals the form
		/// being asked.
		/// </summary>
		private string m_strStandardColor = "0x000000";
		private string m_strFlectionValueColor = "0x007700";

		/// <summary>
		/// Intellego answers already given for the current form, each joined with spaces, so
		/// repeats are not checked twice.
		/// </summary>
		private List<string> m_strAnswers;

		/// <summary>
		/// While true, GenerateGrammarQuestion does not switch to the wait cursor.
		/// </summary>
		private bool m_bWaitCursorActiv = true;

		/// <summary>
		/// Milliseconds between a scored answer and the next question.
		/// </summary>
		int m_iShowNextFormInterval = 2000;

		/// <summary>
		/// Gets a my logger for this logging class
		/// </summary>
		static Tools.Logger logger = Tools.Logger.getLogger(typeof(GrammarTestingForm));
		
		/// <summary>
		/// Wires the control's events to this form, builds the question pool for Formo, Intellego
		/// or both, loads Intellego button data when needed, sets up the timer and shows the first
		/// question.
		/// </summary>
		public GrammarTestingForm() : base(new GUI.Flash.Schola.GrammarTestingControl())
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			MainFrame.Instance.EnableControls(false, true, false, false, false, true);

			// Überschreiben des von ScholaLessons geerbten Navigation Click Events
			((GUI.Flash.Schola.GrammarTestingControl)EmbeddedGUIControl).
				FLNavigateForwardClick += 
				new GUI.Flash.Schola.GrammarTestingControl.
				FLNavigateForwardClickEventHandler(GrammarTestingForm_FLNavigateForwardClick);

			((GUI.Flash.Schola.GrammarTestingControl)EmbeddedGUIControl).
				FLCheckAnswerClick += 
				new GUI.Flash.Schola.GrammarTestingControl.
				FLCheckAnswerClickEventHandler(GrammarTestingForm_FLCheckAnswerClick);

			((GUI.Flash.Schola.GrammarTestingControl)EmbeddedGUIControl).
				FLFormSkipClick += 
				new GUI.Flash.Schola.GrammarTestingControl.
				FLFormSkipClickEventHandler(GrammarTestingForm_FLFormSkipClick);

			((GUI.Flash.Schola.GrammarTestingControl)EmbeddedGUIControl).
				FLSelectWordclass += 
				new GUI.Flash.Schola.GrammarTestingControl.
				FLSelectWordclassEventHandler(GrammarTestingForm_FLSelectWordclass);

			// The lists used by GenerateGrammarQuestion are created only inside this block, so the
			// rest of the class requires TestType to be one of these three.
			if(LearnGroupSelection.Instance.TestType == ScholaGrammarTestType.FORMO 
				|| LearnGroupSelection.Instance.TestType == ScholaGrammarTestType.INTELLEGO 
				|| LearnGroupSelection.Instance.TestType == ScholaGrammarTestType.BOTH)
			{
				m_oFVForAllLGList = new List<FlectionVocable>();

				List<FlectionVocable> oFVList;
				// Collects the vocables of every selected learn group into one list before
				// shuffling, so the draw mixes all groups.
				foreach (LearnGroupSelectionWrapper oOneLG in LearnGroupSelection.Instance.AllSelectionWrapper)
				{
					oFVList = ObjectLoader.loadVocablesForLearnGroups(oOneLG, Tools.ResourcesLocations.GetSeriesCode());
					foreach (FlectionVocable oVocable in oFVList)
					{
						m_oFVForAllLGList.Add(oVocable);
					}
				}

				m_oFVForAllLGList = Tools.CollectionServices.RandomizeList(m_oFVForAllLGList);
			
				logger.Info("Es wurden insgesamt: " + m_oFVForAllLGList.Count + " FlectionVocables geladen", "GrammarTestingForm");

				m_oFEToLearnList = new List<FlectionElement>();

				m_oFVToLearnList = new List<FlectionVocable>();

				m_oFVPuffer = new List<FlectionVocable>();

				m_oFEPuffer = new List<List<FlectionElement>>();

				m_oAnsweredForms = new List<int>();

				m_oTestTypeList = new List<ScholaGrammarTestType>();
			}

			if(LearnGroupSelection.Instance.TestType == ScholaGrammarTestType.BOTH
				|| LearnGroupSelection.Instance.TestType == ScholaGrammarTestType.INTELLEGO)
			{
				DetectIntellegoWordclasses();
			}

			// One-shot timer: each tick stops it and advances, so it fires once per scored answer.
			m_oQuestionTimer = new System.Windows.Forms.Timer();
			m_oQuestionTimer.Interval = this.m_iShowNextFormInterval;
			m_oQuestionTimer.Tick += new EventHandler(m_oQuestionTimer_Tick);

			try
			{
				// IsDoEvents is reset both on success and in the catch before rethrowing, so a
				// failure while generating does not leave it set.
				MainFrame.Instance.IsDoEvents = true;
				System.Windows.Forms.Application.DoEvents();

				m_bWaitCursorActiv = true;

				GenerateGrammarQuestion();

				m_bWaitCursorActiv = false;

				MainFrame.Instance.IsDoEvents = false;
			}
			catch (Exception exp)
			{
				MainFrame.Instance.IsDoEvents = false;
				throw exp;
			}
		}

		/// <summary>
		/// Stops the timer first so it fires only once, then moves to the next form number;
		/// GenerateGrammarQuestion wraps it to 1 when it passes NumberOfForms.
		/// </summary>
		private void m_oQuestionTimer_Tick(object sender, EventArgs e)
		{
			m_oQuestionTimer.Stop();
			m_iCurrentFormCount++;
			GenerateGrammarQuestion();
		}

		/// <summary>
		/// Picks a new question, preferring vocables never used before and falling back to the
		/// remaining elements of the buffer. It returns the index of the new entry in
		/// m_oFEToLearnList, or -1 when the drawn vocable had no elements; in that case the vocable
		/// is still removed from the pool, so repeated calls always make progress.
		/// </summary>
		private int GenerateNextUsedFlectionElement(out FlectionVocable oCurrentVocable, out FlectionPage oCurrentPage, out FlectionElement oCurrentElement)
		{
			oCurrentVocable = null;
			oCurrentPage = null;
			oCurrentElement = null;
			List<FlectionPage> oPageList;
			List<FlectionElement> oFlectionElementList;
			int iRandom;
			int iRandomElement;

			// Es existieren noch Vokabeln für die es nicht
			// für jede Page zur gewählten Wortklasse ein Form-Element gibt
			if (m_oFVForAllLGList.Count > 0)
			{
				iRandom = Tools.Randomizer.Instance.Next(m_oFVForAllLGList.Count);
				oCurrentVocable = m_oFVForAllLGList[iRandom];

				// Gathers the elements of all pages of the vocable into one candidate list for a
				// uniform random pick.
				oPageList = oCurrentVocable.getPages(false);
				oFlectionElementList = new List<FlectionElement>();
				foreach (FlectionPage oPage in oPageList)
				{
					foreach (FlectionElement oEl in oPage.GrammarList)
					{
						oFlectionElementList.Add(oEl);
					}
				}

				if (oFlectionElementList.Count != 0)
				{
					iRandomElement = Tools.Randomizer.Instance.Next(oFlectionElementList.Count);
					oCurrentElement = oFlectionElementList[iRandomElement];
					m_oFEToLearnList.Add(oCurrentElement);
					m_oFVToLearnList.Add(oCurrentVocable);

					// Removes every element spelled like the chosen one, so later questions about
					// this vocable use a different spelling. Example: if the chosen value is
					// shared by two cases, both leave the candidates, and the question asks for
					// every meaning of that spelling.
					for (int i = oFlectionElementList.Count - 1; i >= 0; i--)
					{
						if (oFlectionElementList[i].FlectionValue.Equals(oCurrentElement.FlectionValue))
						{
							oFlectionElementList.RemoveAt(i);
						}
					}

					// Falls weitere Elemente in der Page vorhanden sind werden diese erst
					// eingesetzt, wenn die erste durchprobiert wurde
					if (oFlectionElementList.Count > 0)
					{
						// Remaining candidates go to the buffer with the same index in both buffer
						// lists; they are used only once the pool of fresh vocables is empty.
						m_oFEPuffer.Add(oFlectionElementList);
						m_oFVPuffer.Add(oCurrentVocable);
					}
				}

				m_oFVForAllLGList.RemoveAt(iRandom);
			}
			else if (m_oFVPuffer.Count > 0)
			{
				// Picks the same random index in both buffer lists, which keeps vocable and
				// element list paired.
				iRandom = Tools.Randomizer.Instance.Next(m_oFVPuffer.Count);
				oCurrentVocable = m_oFVPuffer[iRandom];

				oFlectionElementList = m_oFEPuffer[iRandom];
				iRandomElement = Tools.Randomizer.Instance.Next(oFlectionElementList.Count);
				oCurrentElement = oFlectionElementList[iRandomElement];
				m_oFEToLearnList.Add(oCurrentElement);
				m_oFVToLearnList.Add(oCurrentVocable);
			
				foreach (FlectionElement oElement in (oCurrentElement.Page.getSameWrittenElements(oCurrentElement.FlectionValue)))
				{
					oFlectionElementList.Remove(oElement);
				}

				// An emptied entry is removed from both buffer lists together so their indices
				// stay aligned.
				if (oFlectionElementList.Count == 0)
				{
					// Es gibt keine weiteren FlectionElement, daher kann die Vokabel auch aus
					// dem Puffer genommen werden.
					m_oFVPuffer.RemoveAt(iRandom);
					m_oFEPuffer.RemoveAt(iRandom);
				}
			}

			if (oCurrentElement != null)
			{
				oCurrentPage = oCurrentElement.Page;
				// The new entry is the last one, so its index equals the count of generated
				// questions minus one.
				return m_oFEToLearnList.Count-1;
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// Decides which form to show next and displays it, or closes the lesson when none is left.
		/// Form numbers already generated are replayed from the stored lists, with answered numbers
		/// skipped; higher numbers trigger generation of a new element. Example with NumberOfForms
		/// 10: if form 3 was skipped, after form 10 the counter wraps to 1, forms 1 and 2 are
		/// passed over as answered, and form 3 is shown again.
		/// </summary>
		private void GenerateGrammarQuestion()
		{
			if (!m_bWaitCursorActiv)
			{
				MainFrame.SetCursor(System.Windows.Forms.Cursors.WaitCursor);
			}

			if (m_iCurrentFormCount > LearnGroupSelection.Instance.NumberOfForms)
			{
				m_iCurrentFormCount = 1;
			}

			// Cleared first so that a null at the end means no form was found and the lesson ends.
			m_oCurrentElement = null;

			if (m_oAnsweredForms.Count < LearnGroupSelection.Instance.NumberOfForms)
			{
				// The stored list counts too, so replaying can continue after both pool and buffer
				// are empty.
				if ((m_oFVForAllLGList.Count > 0 || m_oFVPuffer.Count > 0 || m_oFEToLearnList.Count > 0))
				{
					if (m_iCurrentFormCount <= m_iGeneratedFormCount)
					{
						// Skips form numbers already scored and wraps to 1 after the last
						// generated form, so only open forms are shown again.
						while (m_oAnsweredForms.Contains(m_iCurrentFormCount))
						{
							// Die Vokabel wurde im ersten Durchlauf bereits sicher beantwortet 
							// und wird daher nicht noch einmal angezeigt.
							m_iCurrentFormCount++;

							if (m_iCurrentFormCount > m_iGeneratedFormCount)
							{
								m_iCurrentFormCount = 1;
							}
						}

						// Die bereits generierten Werte werden ein weiteres Mal dargestellt.
						m_oCurrentElement = m_oFEToLearnList[m_iCurrentFormCount - 1];
						m_oCurrentVocable = m_oFVToLearnList[m_iCurrentFormCount - 1];
						m_oCurrentPage = m_oCurrentElement.Page;
					}
					else
					{
						int iResult = -1;

						// Generiere bisher unbenutzte Werte
						while (iResult == -1 && (m_oFVForAllLGList.Count > 0 || m_oFVPuffer.Count > 0))
						{
							iResult = GenerateNextUsedFlectionElement(out m_oCurrentVocable,
								out m_oCurrentPage, out m_oCurrentElement);

							if (iResult != -1)
							{
								m_iGeneratedFormCount++;
							}
							else
							{
								logger.Warning("Zu der Form '" + m_oCurrentVocable.getForm()
									+ "' gibt es keine Page", "GenerateGrammarQuestion");
							}
						}
					}
				}
			}

			MainFrame.SetCursor(System.Windows.Forms.Cursors.Default);

			if (m_oCurrentElement != null)
			{
				// The test type is chosen before the control is initialised, because the Show
				// method depends on it.
				DetectNextTestType();

				if (m_eCurrentTestType == ScholaGrammarTestType.INTELLEGO)
				{
					ShowIntellego();
				}
				else
				{
					ShowFormo();
				}
			}
			else
			{
				// Abbruchbedingung
				CloseLesson();
			}
		}

		/// <summary>
		/// Creates the results form by class name through ObjectFactory, passing the right and
		/// wrong counts as constructor arguments, and makes it the main layout.
		/// </summary>
		private void OpenAnalysisPage(string strAnalysisForm, int iCorrectAnswers, int iWrongAnswers)
		{
			MainFrame.Instance.SetLayout(ObjectFactory.GetObject(strAnalysisForm,
				new object[] { iCorrectAnswers, iWrongAnswers }), false);
		}

		private void CloseLesson(string strAnalysisForm, bool bShowAnalysePage)
		{
			// Stopped first so that no pending tick generates another question after the lesson
			// has ended.
			m_oQuestionTimer.Stop();

			if (bShowAnalysePage)
			{
				OpenAnalysisPage(strAnalysisForm, m_iCorrectAnswers, m_iWrongAnswers);
			}
		}

		/// <summary>
		/// Overloads fill in defaults: show the results page, and use
		/// Schola.GrammarTestingAnalysisForm when no class name is given.
		/// </summary>
		private void CloseLesson(string strAnalysisForm)
		{
			CloseLesson(strAnalysisForm, true);
		}

		private void CloseLesson(bool bShowAnalysePage)
		{
			CloseLesson("Schola.GrammarTestingAnalysisForm", bShowAnalysePage);
		}

		private void CloseLesson()
		{
			CloseLesson(true);
		}

		/// <summary>
		/// Prepares an Intellego question. The number of answers required is how many elements
		/// share the spelling being asked, and the per-form counters are reset for the new
		/// question.
		/// </summary>
		private void ShowIntellego()
		{
			m_iAnswerCount = this.m_oCurrentVocable.getSameWrittenElementsCount(m_oCurrentElement.FlectionValue);

			// More than six meanings for one spelling are only logged with their names; the
			// question is still shown with the full count.
			if (m_iAnswerCount > 6)
			{
				string strTemp = "";

				foreach (FlectionElement oCurrentButton in this.m_oCurrentPage.getSameWrittenElements(m_oCurrentElement.FlectionValue))
				{
					strTemp += "'" + oCurrentButton.FlectionName + "', ";
				}

				logger.Error("Es sind mehr als sechs Antwortmöglichkeiten für '" + m_oCurrentElement.FlectionValue + "'möglich: " + strTemp, "ShowIntellego");
			}

			this.m_iCurrentAnswerNumber = 0;
			this.m_iCorrectFormAnswers = 0;
			this.m_iWrongFormAnswers = 0;

			m_strAnswers = new List<string>();

			((GUI.Flash.Schola.GrammarTestingControl)EmbeddedGUIControl).InitIntellego(this.m_oAnsweredForms.Count + 1,
				this.m_oCurrentElement.FlectionValue,
				GetFormString(this.m_oCurrentVocable),
				m_bLearnWithSubstantiv,
				m_bLearnWithAdjectiv,
				m_bLearnWithPronoun,
				m_bLearnWithVerbFinit,
				m_bLearnWithVerbInfinit,
				m_bLearnWithInfInf,
				m_bLearnWithInfPar,
				m_bLearnWithInfGer,
				m_aIntellegoSubstButtons,
				m_aIntellegoAdjButtons,
				m_aIntellegoVerbButtons,
				m_aIntellegoInfinitivButtons,
				m_aIntellegoPartGerundButtons,
				m_iAnswerCount,
				LearnGroupSelection.Instance.NumberOfForms);
		}

		/// <summary>
		/// Prepares a Formo question: the control shows the name of the requested form and the
		/// dictionary forms of the vocable.
		/// </summary>
		private void ShowFormo()
		{
			((GUI.Flash.Schola.GrammarTestingControl)EmbeddedGUIControl).InitFormo(this.m_oAnsweredForms.Count + 1,
				this.m_oCurrentElement.FlectionName,
				"von " + GetFormString(this.m_oCurrentVocable), 
				LearnGroupSelection.Instance.NumberOfForms);
		}

		/// <summary>
		/// Builds the vocable's dictionary line, putting the headword in front unless the form
		/// string already starts with it. Example: headword "rosa" and form string "rosae, f, "
		/// give "rosa, rosae, f, "; trimming, cutting trailing commas and trimming again give
		/// "rosa, rosae, f".
		/// </summary>
		private string GetFormString(FlectionVocable oVocable)
		{
			string rv;
			string strFormsDynVocable = "";

			rv = oVocable.getVocable();

			strFormsDynVocable = oVocable.getFormString();

			if (strFormsDynVocable.IndexOf(rv) != 0)
			{
				strFormsDynVocable = rv + ", " + strFormsDynVocable;
			}

			strFormsDynVocable = strFormsDynVocable.Trim();
			strFormsDynVocable = strFormsDynVocable.TrimEnd(',');
			strFormsDynVocable = strFormsDynVocable.Trim();

			return strFormsDynVocable;
		}

		/// <summary>
		/// Turns m_oFlectionFolderList into tab data for the solution page. Each non-null folder
		/// gives one cell matrix, one name and one list of column widths; null folders add nothing
		/// to any of the three lists, so they stay index-aligned. Two-column folders become six
		/// rows of six strings, and other folders use only their first column.
		/// </summary>
		private void CreateTabPages(bool bShowExtForm)
		{
			int iTempColumnCount;
			List<FlectionElement> oTempColumnList;
			List<string[][]> oColumnArrayList;

			m_oTabArrayList = new List<string[][]>();
			m_oTabNames = new List<string>();
			m_oTabColumnsWidth = new List<string[]>();
			string[][] oTempTabContentMatrix;
			string[] astrValueAndColor;
			int iRowConter;

			for (int iFolderCounter = 0; iFolderCounter < m_oFlectionFolderList.Count; iFolderCounter++)
			{
				if (m_oFlectionFolderList[iFolderCounter] != null)
				{
					iTempColumnCount = m_oFlectionFolderList[iFolderCounter].Columns;

					oColumnArrayList = new List<string[][]>();
					for (int iColumCounter = 0; iColumCounter < iTempColumnCount; iColumCounter++)
					{
						oTempColumnList = m_oFlectionFolderList[iFolderCounter].getColumn(iColumCounter);

						CreateColumnArray(oColumnArrayList, oTempColumnList, bShowExtForm);
					}

					if (oColumnArrayList.Count == 2)
					{
						// The merge expects both columns to fill all six rows; each row is name,
						// value and colour of the left cell, then the same for the right.
						oTempTabContentMatrix = new string[6][];
						for (iRowConter = 0; iRowConter < 6; iRowConter++)
						{
							astrValueAndColor = new string[6];

							astrValueAndColor[0] = oColumnArrayList[0][iRowConter][0];
							astrValueAndColor[1] = oColumnArrayList[0][iRowConter][1];
							astrValueAndColor[2] = oColumnArrayList[0][iRowConter][2];

							astrValueAndColor[3] = oColumnArrayList[1][iRowConter][0];
							astrValueAndColor[4] = oColumnArrayList[1][iRowConter][1];
							astrValueAndColor[5] = oColumnArrayList[1][iRowConter][2];

							oTempTabContentMatrix[iRowConter] = astrValueAndColor;
						}

						m_oTabArrayList.Add(oTempTabContentMatrix);
					}
					else
					{
						m_oTabArrayList.Add(oColumnArrayList[0]);
					}

					m_oTabNames.Add(m_oFlectionFolderList[iFolderCounter].FolderName);

					List<string> oTempPixelList = new List<string>();
					// Column widths are the pixel widths of each column's longest string in the
					// table font at size 15, passed on as strings.
					foreach (string strMaxColValue in m_oFlectionFolderList[iFolderCounter].getMaxColumnStrings())
					{
						oTempPixelList.Add("" + Tools.Formatter.GetTextWidthInPixel(strMaxColValue, "FelixPalatino", 15));
					}
					m_oTabColumnsWidth.Add(oTempPixelList.ToArray());
				}
			}
		}

		/// <summary>
		/// Appends one six-row matrix for a column; each row holds name, value and colour. Rows
		/// beyond the column's element count stay null, and more than six elements would not fit.
		/// </summary>
		private void CreateColumnArray(List<string[][]> oTabArrayList, List<FlectionElement> oColumnElements, bool bShowExtForm)
		{
			string[][] oTempContentMatrix = new string[6][];
			string[] oTempSingleAnswer;

			for (int i = 0; i < oColumnElements.Count; i++)
			{
				oTempSingleAnswer = new string[3];

				// Missing forms give a blank cell, and hidden values show a dash; only visible
				// values can be highlighted.
				if (oColumnElements[i].IsExisting)
				{
					if (oColumnElements[i].IsShowValue)
					{
						oTempSingleAnswer[0] = oColumnElements[i].FlectionName;
						oTempSingleAnswer[1] = oColumnElements[i].FlectionValue;

						// Case-sensitive match against the asked value, so every cell with the
						// same spelling is highlighted, not only the asked element.
						if (oColumnElements[i].FlectionValue.Equals(m_oCurrentElement.FlectionValue))
						{
							oTempSingleAnswer[2] = m_strFlectionValueColor;
						}
						else
						{
							oTempSingleAnswer[2] = m_strStandardColor;
						}
					}
					else
					{
						oTempSingleAnswer[0] = oColumnElements[i].FlectionName;
						oTempSingleAnswer[1] = "-";
						oTempSingleAnswer[2] = m_strStandardColor;
					}
				}
				else
				{
					oTempSingleAnswer[0] = "";
					oTempSingleAnswer[1] = "";
					oTempSingleAnswer[2] = m_strStandardColor;
				}

				oTempContentMatrix[i] = oTempSingleAnswer;
			}

			oTabArrayList.Add(oTempContentMatrix);
		}

		/// <summary>
		/// In the first round it picks a type for each new form (at random when both types are
		/// selected) and records it. Once NumberOfForms types are stored, it looks the type up by
		/// form number, so a repeated form keeps its type; this relies on the first round recording
		/// forms in order 1 to NumberOfForms.
		/// </summary>
		private void DetectNextTestType()
		{
			if (m_oTestTypeList.Count < LearnGroupSelection.Instance.NumberOfForms)
			{
				if (LearnGroupSelection.Instance.TestType == ScholaGrammarTestType.BOTH)
				{
					if (Tools.Randomizer.Instance.Next(2) == 0)
					{
						m_eCurrentTestType = ScholaGrammarTestType.FORMO;
					}
					else
					{
						m_eCurrentTestType = ScholaGrammarTestType.INTELLEGO;
					}
				}
				else
				{
					m_eCurrentTestType = LearnGroupSelection.Instance.TestType;
				}

				m_oTestTypeList.Add(m_eCurrentTestType);
			}
			else
			{
				m_eCurrentTestType = m_oTestTypeList[m_iCurrentFormCount-1];
			}
		}

		/// <summary>
		/// Scans the word classes of all selected learn groups to set the Intellego button flags.
		/// For each button family it keeps the highest MaxSelectedLections, which picks the set of
		/// buttons to load.
		/// </summary>
		private void DetectIntellegoWordclasses()
		{
			int iMaxSelectedAdjektive = -1;
			int iMaxSelectedSubstantive = -1;
			int iMaxSelectedVerben = -1;
			int iMaxSelectedInfinitive = -1;
			int iMaxSelectedPartGerund = -1;

			foreach (LearnGroupSelectionWrapper oOneLgW in LearnGroupSelection.Instance.AllSelectionWrapper)
			{
				foreach (LearnGroupBean oOneLG in oOneLgW.getAllSelectedLearnGroups())
				{
					switch(oOneLG.getWordClassName())
					{
						case "Adjektiv":
							m_bLearnWithAdjectiv = true;
							if(iMaxSelectedAdjektive < oOneLgW.MaxSelectedLections)
							{
								iMaxSelectedAdjektive = oOneLgW.MaxSelectedLections;
							}
							break;
						case "Verb":
							m_bLearnWithVerbFinit = true;
							if(iMaxSelectedVerben < oOneLgW.MaxSelectedLections)
							{
								iMaxSelectedVerben = oOneLgW.MaxSelectedLections;
							}
							break;
						case "Substantiv":
							m_bLearnWithSubstantiv = true;
							if(iMaxSelectedSubstantive < oOneLgW.MaxSelectedLections)
							{
								iMaxSelectedSubstantive = oOneLgW.MaxSelectedLections;
							}
							break;
						// Pronouns and gerunds only enable their buttons; no button data is loaded
						// for them.
						case "Pronomina":
							m_bLearnWithPronoun = true;
							break;
						case "Infinitiv":
							m_bLearnWithVerbInfinit = true;
							m_bLearnWithInfInf = true;
							if(iMaxSelectedInfinitive < oOneLgW.MaxSelectedLections)
							{
								iMaxSelectedInfinitive = oOneLgW.MaxSelectedLections;
							}
							break;
						case "Partizip":
							m_bLearnWithVerbInfinit = true;
							m_bLearnWithInfPar = true;
							if(iMaxSelectedPartGerund < oOneLgW.MaxSelectedLections)
							{
								iMaxSelectedPartGerund = oOneLgW.MaxSelectedLections;
							}
							break;
						// Gerundive shares the participle button set and its maximum, which is
						// loaded under the name "Partizip".
						case "Gerundivum":
							m_bLearnWithVerbInfinit = true;
							m_bLearnWithInfPar = true;
							if(iMaxSelectedPartGerund < oOneLgW.MaxSelectedLections)
							{
								iMaxSelectedPartGerund = oOneLgW.MaxSelectedLections;
							}
							break;
						case "Gerundium":
							m_bLearnWithVerbInfinit = true;
							m_bLearnWithInfGer = true;
							break;
					}
				}
			}

			// Daten zur Darstellung der Buttons einlesen
			if (iMaxSelectedAdjektive != -1)
			{
				m_aIntellegoAdjButtons = ObjectLoader.loadScholaIntellegoButtons(Tools.ResourcesLocations.GetSeriesCode(), iMaxSelectedAdjektive,
					"Adjektiv");
			}
			else
			{
				// An empty array when the word class is absent, so the control always receives
				// non-null button data.
				m_aIntellegoAdjButtons = new string[0][];
			}

			if (iMaxSelectedSubstantive != -1)
			{
				m_aIntellegoSubstButtons = ObjectLoader.loadScholaIntellegoButtons(Tools.ResourcesLocations.GetSeriesCode(), iMaxSelectedSubstantive,
					"Substantiv");
			}
			else
			{
				m_aIntellegoSubstButtons = new string[0][];
			}

			if (iMaxSelectedVerben != -1)
			{
				m_aIntellegoVerbButtons = ObjectLoader.loadScholaIntellegoButtons(Tools.ResourcesLocations.GetSeriesCode(), iMaxSelectedVerben,
					"Verb");
			}
			else
			{
				m_aIntellegoVerbButtons = new string[0][];
			}

			if (iMaxSelectedInfinitive != -1)
			{
				m_aIntellegoInfinitivButtons = ObjectLoader.loadScholaIntellegoButtons(Tools.ResourcesLocations.GetSeriesCode(), iMaxSelectedInfinitive,
					"Infinitiv");
			}
			else
			{
				m_aIntellegoInfinitivButtons = new string[0][];
			}

			if (iMaxSelectedPartGerund != -1)
			{
				m_aIntellegoPartGerundButtons = ObjectLoader.loadScholaIntellegoButtons(Tools.ResourcesLocations.GetSeriesCode(), iMaxSelectedPartGerund,
					"Partizip");
			}
			else
			{
				m_aIntellegoPartGerundButtons = new string[0][];
			}
		}

		/// <summary>
		/// Loads the folders that contain the asked value and sends them as a table, with tabs when
		/// there is more than one folder; it is called after an Intellego form ends with at least
		/// one wrong answer.
		/// </summary>
		private void ShowIntellegoSolutionPage()
		{
			m_oFlectionFolderList = m_oCurrentVocable.getAllFoldersToShow(m_oCurrentElement.FlectionValue);

			if (m_oFlectionFolderList.Count > 1)
			{
				m_bHasTabPages = true;
			}
			else
			{
				m_bHasTabPages = false;
			}

			CreateTabPages(false);

			((GUI.Flash.Schola.GrammarTestingControl)EmbeddedGUIControl).ShowIntellegoEndSolution(m_bHasTabPages,
				m_oTabColumnsWidth, m_oTabNames, m_oTabArrayList);
		}

		/// <summary>
		/// Scores one Intellego attempt and finishes the form once as many attempts as there are
		/// meanings have been made.
		/// </summary>
		private void CheckIntellegoAnswer(string[] aAnswerArray)
		{
			string strTemp = "";
			// Joins the selected parts with spaces into one key, used to spot repeated answers.
			foreach (string strAnswer in aAnswerArray)
			{
				if (strTemp.Length > 0)
				{
					strTemp += " ";
				}

				strTemp += strAnswer;
			}

			bool bRightAnswer = false; ;

			// An empty answer or one already given is never checked and counts as a wrong attempt.
			if (strTemp.Length > 0)
			{
				if (!m_strAnswers.Contains(strTemp))
				{
					// The word class chosen in the control is passed on, so the same parts may be
					// judged differently per class.
					bRightAnswer = m_oCurrentVocable.isCorrectForm(m_strCurrentSelectedWordClass, aAnswerArray, m_oCurrentElement);
					m_strAnswers.Add(strTemp);
				}
			}

			if (bRightAnswer)
			{
				m_iCorrectFormAnswers++;
			}
			else
			{
				m_iWrongFormAnswers++;
			}

			// Antwort auswerten und anzeigen
			((GUI.Flash.Schola.GrammarTestingControl)EmbeddedGUIControl).ShowIntellegoAnswerSolution(bRightAnswer, DataContainer.Instance.User.Sound);

			m_iCurrentAnswerNumber++;

			// Example: a spelling with two meanings needs two attempts; only two right ones count
			// the form as right and move on by timer. Otherwise the form counts as wrong and the
			// solution page stays open until the learner continues.
			if (m_iCurrentAnswerNumber == m_iAnswerCount)
			{
				m_iCurrentAnswerNumber = 0;

				// The form counts as scored either way, so it is not asked again in later rounds.
				m_oAnsweredForms.Add(m_iCurrentFormCount);

				if (m_iCorrectFormAnswers == m_iAnswerCount)
				{
					m_iCorrectAnswers++;
					m_oQuestionTimer.Start();
				}
				else
				{
					m_iWrongAnswers++;
					// Reset so that the skip that leaves the solution page does not count this
					// form as wrong a second time.
					m_iWrongFormAnswers = 0;
					ShowIntellegoSolutionPage();
				}
			}
		}

		/// <summary>
		/// Scores a Formo answer by comparing the stored value with the learner's trimmed input,
		/// ignoring case; the form is marked as scored, and the timer moves on after either
		/// outcome.
		/// </summary>
		private void CheckFormoAnswer(string strAnswer)
		{
			m_oAnsweredForms.Add(m_iCurrentFormCount);

			if (m_oCurrentElement.FlectionValue.ToUpper().Equals(strAnswer.Trim().ToUpper()))
			{
				((GUI.Flash.Schola.GrammarTestingControl)EmbeddedGUIControl).ShowFormoAnswerSolution(m_oCurrentElement.FlectionValue, true, DataContainer.Instance.User.Sound);

				m_iCorrectAnswers++;
			}
			else
			{
				m_iWrongAnswers++;
				((GUI.Flash.Schola.GrammarTestingControl)EmbeddedGUIControl).ShowFormoAnswerSolution(m_oCurrentElement.FlectionValue, false, DataContainer.Instance.User.Sound);
			}

			m_oQuestionTimer.Start();
		}

		#region Eventhandler

		/// <summary>
		/// Leaving mid-form adds one wrong answer if an Intellego attempt for the form on screen
		/// was wrong, then closes with the results page named by the control. A completed form has
		/// its attempt counter back at 0, so it adds nothing.
		/// </summary>
		private void GrammarTestingForm_FLNavigateForwardClick(object sender,
			GUI.Events.FLNavigateForwardClickEventArgs e)
		{
			if(m_eCurrentTestType == ScholaGrammarTestType.INTELLEGO 
				&& m_iCorrectFormAnswers < m_iCurrentAnswerNumber)
			{
				// Der letzte Versuch wurde abgebrochen, daher wird ein wrong Count eingetragen
				m_iWrongAnswers++;
			}

			CloseLesson(e.BLRelClassname);
		}

		private void GrammarTestingForm_FLSelectWordclass(object sender,
			GUI.Events.FLParameterisedClickEventArgs e)
		{
			// Maps the control's word-class names to the names used for checking answers; for
			// example "Pronomen" becomes "Pronomina", and unknown names become an empty string.
			switch(e.Parameter[0])
			{
				case "Substantiv":
					m_strCurrentSelectedWordClass = "Substantiv";
					break;
				case "Adjektiv":
					m_strCurrentSelectedWordClass = "Adjektiv";
					break;
				case "Pronomen":
					m_strCurrentSelectedWordClass = "Pronomina";
					break;
				case "VerbFinit":
					m_strCurrentSelectedWordClass = "Verb";
					break;
				case "VerbInfinitiv":
					m_strCurrentSelectedWordClass = "Infinitiv";
					break;
				case "VerbPartizip":
					m_strCurrentSelectedWordClass = "Partizip";
					break;
				case "VerbGerund":
					m_strCurrentSelectedWordClass = "Gerundium";
					break;
				default:
					m_strCurrentSelectedWordClass = "";
					break;
			}
		}

		/// <summary>
		/// A skip after a wrong Intellego attempt scores the form as wrong. Otherwise the form
		/// stays open and returns in a later round. The lesson closes once all forms are scored.
		/// </summary>
		private void GrammarTestingForm_FLFormSkipClick(object sender, EventArgs e)
		{
			if (m_eCurrentTestType == ScholaGrammarTestType.INTELLEGO && m_iWrongFormAnswers > 0)
			{
				m_iWrongAnswers++;
				m_oAnsweredForms.Add(m_iCurrentFormCount);
			}

			if (m_oAnsweredForms.Count == LearnGroupSelection.Instance.NumberOfForms)
			{
				CloseLesson();
			}
			else
			{
				m_iCurrentFormCount++;
				GenerateGrammarQuestion();
			}
		}

		/// <summary>
		/// The Formo check reads only the first answer; Intellego receives all answer parts.
		/// </summary>
		private void GrammarTestingForm_FLCheckAnswerClick(object sender,
			GUI.Events.FLCheckAnswerEventArgs e)
		{
			if (this.m_eCurrentTestType == ScholaGrammarTestType.FORMO)
			{
				CheckFormoAnswer(e.Answers[0]);
			}
			else
			{
				CheckIntellegoAnswer(e.Answers);
			}
		}

		#endregion

		/// <summary>
		/// Asks for confirmation unless bNoQuestion is set, with a different message for exiting
		/// the program and for returning to the start page. On No nothing changes; otherwise the
		/// lesson stops without a results page and bCloseDlg is set. The return value is false
		/// either way.
		/// </summary>
		public override bool ExternalContentClose(bool bCloseApplication,
			out bool bCloseDlg, bool bNoQuestion)
		{
			bCloseDlg = false;
			System.Windows.Forms.DialogResult oResult;

			if (!bNoQuestion)
			{
				if (bCloseApplication)
				{
					oResult = MDMessageBox.Show(this, 
						"Willst du MemoduxPLUS wirklich beenden und somit die Übung vorzeitig abbrechen?",
						"Programmende ?", 
						System.Windows.Forms.MessageBoxButtons.YesNo, 
						System.Windows.Forms.MessageBoxIcon.Question);
				}
				else
				{
					oResult = MDMessageBox.Show(this, 
						"Willst du die Übung vorzeitig abbrechen und zur Startseite wechseln?", 
						"Übung beenden ?", 
						System.Windows.Forms.MessageBoxButtons.YesNo,
						System.Windows.Forms.MessageBoxIcon.Question);
				}
			}
			else
			{
				oResult = System.Windows.Forms.DialogResult.Yes;
			}
			
			if (oResult == System.Windows.Forms.DialogResult.No)
			{
				bCloseDlg = false;
				return false;
			}

			CloseLesson(false);
			bCloseDlg = true;

			return false;
		}

		public override string getHelpPage()
		{
			return "55";
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only on explicit disposal, then lets the base class
			// release its resources.
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}

			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "GrammarTestingForm";

			}
		#endregion
		}
	}
