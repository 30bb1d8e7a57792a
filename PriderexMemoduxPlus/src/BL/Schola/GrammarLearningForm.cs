/*
 * Drills inflected word forms one at a time, each shown with the inflection tables of its vocable.
 * The constructor loads and shuffles the vocables of every selected learn group. It then shows the
 * first question, and a timer advances to the next one unless paused. GenerateGrammarQuestion
 * either replays an earlier question or draws a new one through GenerateNextUsedFlectionElement.
 * That method takes each vocable once, then keeps drawing from each vocable's leftover elements.
 * m_iCurrentFormCount is a 1-based position into the parallel lists m_oFEToLearnList and
 * m_oFVToLearnList. CreateTabPages and CreateColumnArray turn the current vocable's folders into
 * string tables for DisplayTabs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.Schola;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.GUI.Flash;
using Priderex.MemoduxPlus.GUI.Flash.Schola;
using Priderex.MemoduxPlus.Tools;

namespace Priderex.MemoduxPlus.BL.Schola
{
	/// <summary>
	/// Form for learning the flection forms of vocables.
	/// </summary>
	public class GrammarLearningForm : ScholaLessons
	{
		#region Consts / members

		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// currnet form count
		/// </summary>
		private int m_iCurrentFormCount = 1;

		/// <summary>
		/// Number of questions drawn so far. Positions up to this count are replayed from the
		/// history lists instead of drawn again.
		/// </summary>
		private int m_iGeneratedFormCount;

		/// <summary>
		///  indicates wheather the time is started
		/// </summary>
		private bool m_bTimerRuns;

		/// <summary>
		/// Determines if the pause is active
		/// </summary>
		private bool m_bPause;

		/// <summary>
		/// Whether the tables show variant forms. Each question starts from its element's
		/// IsExtForm, and the ext-form button toggles it.
		/// </summary>
		private bool m_bShowExtForm;

		/// <summary>
		/// list of current flection of all flectionvocables (for all learngroups)
		/// </summary>
		private List<FlectionVocable> m_oFVToLearnList;

		/// <summary>
		/// list of current flection of all flectionvocables (for all learngroups)
		/// </summary>
		private List<FlectionElement> m_oFEToLearnList;

		/// <summary>
		/// Vocable, page and element of the question on screen. They are kept in step with the
		/// current position.
		/// </summary>
		private FlectionVocable m_oCurrentVocable;

		private FlectionPage m_oCurrentPage;

		private FlectionElement m_oCurrentElement;

		/// <summary>
		/// list of folder for the task
		/// </summary>
		private List<FlectionFolder> m_oFlectionFolderList;

		/// <summary>
		/// contains the fixed tabelle
		/// </summary>
		private List<string[][]> m_oTabArrayList;

		/// <summary>
		/// list of names which where shown in the tabpages
		/// </summary>
		private List<string> m_oTabNames;

		/// <summary>
		/// list of column width of the tabelles for all tabpages
		/// </summary>
		private List<string[]> m_oTabColumnsWidth;

		/// <summary>
		/// puffer for all flection vocables
		/// </summary>
		private List<FlectionVocable> m_oFVPuffer;

		/// <summary>
		/// puffer for all flection elements of a flection vocable
		/// </summary>
		private List<List<FlectionElement>> m_oFEPuffer;

		/// <summary>
		/// list of all FlectionVocables for all learngroups with the exportattribute
		/// </summary>
		private List<FlectionVocable> m_oFVForAllLGList;

		/// <summary>
		/// True when the question has more than one folder, so the tables are shown as tabs.
		/// </summary>
		private bool m_bHasTabPages;

		/// <summary>
		/// Set by CreateColumnArray when any shown element has a variant. It is passed to
		/// DisplayQuestion, so CreateTabPages must run first.
		/// </summary>
		private bool m_bHasExtForm;

		/// <summary>
		/// color for the normal writing
		/// </summary>
		private string m_strStandardColor = "0x000000";

		/// <summary>
		/// color for the main trans in the question string
		/// </summary>
		private string m_strFlectionValueColor = "0x007700";

		/// <summary>
		/// color for the extformTrans
		/// </summary>
		private string m_strExtFormColor = "0x3A3AFF";

		// For the timer
		private System.Windows.Forms.Timer m_oQuestionTimer;

		/// <summary>
		/// logger object
		/// </summary>
		private static Logger logger = Logger.getLogger(typeof(GrammarLearningForm));

		/// <summary>
		/// to indicates if the waitcursor should be shown
		/// </summary>
		private bool m_bWaitCursorActiv = true;
		#endregion Consts / members

		#region functioncall
		/// <summary>
		/// Handlers and lists are set up before the first GenerateGrammarQuestion call, which needs
		/// the timer, the history lists and the buffers.
		/// </summary>
		public GrammarLearningForm() : base(new GrammarLearningControl())
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Einstellungen in BL Navigation 
			((GrammarLearningControl)EmbeddedGUIControl).FLNavigateForwardClick += new GrammarLearningControl.FLNavigateForwardClickEventHandler(GrammarLearningForm_FLNavigateForwardClick);
			// Change BL Navigation settings
			MainFrame.Instance.EnableControls(
				false,
				true,
				true,
				false,
				false,
				true);


			#region Get all flection vocables as a list

			// Vocables of all learn groups are concatenated into one pool, then shuffled.
			// GenerateNextUsedFlectionElement removes entries from this pool as it draws.
			m_oFVForAllLGList = new List<FlectionVocable>();
			List<FlectionVocable> oFVList;
			foreach (LearnGroupSelectionWrapper oLGSelection in LearnGroupSelection.Instance.AllSelectionWrapper)
			{
				oFVList = ObjectLoader.loadVocablesForLearnGroups(oLGSelection, ResourcesLocations.GetSeriesCode());
				foreach (FlectionVocable oFV in oFVList)
				{
					m_oFVForAllLGList.Add(oFV);
				}
			}
			// random the list
			m_oFVForAllLGList = CollectionServices.RandomizeList<FlectionVocable>(m_oFVForAllLGList);

			logger.Info("Es wurden insgesamt: " + m_oFVForAllLGList.Count + " FlectionVocables geladen", "GrammarLearningForm");

			#endregion Get all flection vocables as a list

			// History lists of asked elements and their vocables. They always grow together, so
			// index n holds question n+1.
			m_oFEToLearnList = new List<FlectionElement>();
			m_oFVToLearnList = new List<FlectionVocable>();

			// Buffers of vocables that still have unasked elements. Both lists share indices and
			// are added to and removed from together.
			m_oFVPuffer = new List<FlectionVocable>();
			m_oFEPuffer = new List<List<FlectionElement>>();

			#region Timer for question
			// The interval is in milliseconds, so each question stays 10 seconds unless the
			// student pauses or navigates.
			m_oQuestionTimer = new System.Windows.Forms.Timer();
			m_oQuestionTimer.Interval = 10000;
			m_oQuestionTimer.Tick += new EventHandler(m_oQuestionTimer_Tick);
			#endregion Timer for question

			((GrammarLearningControl)EmbeddedGUIControl).FLLessonNextClick += new GrammarLearningControl.FLLessonNextClickEventHandler(GrammarLearningForm_FLLessonNextClick);
			((GrammarLearningControl)EmbeddedGUIControl).FLLessonPauseClick += new GrammarLearningControl.FLLessonPauseClickEventHandler(GrammarLearningForm_FLLessonPauseClick);
			((GrammarLearningControl)EmbeddedGUIControl).FLLessonPreviousClick += new GrammarLearningControl.FLLessonPreviousClickEventHandler(GrammarLearningForm_FLLessonPreviousClick);
			((GrammarLearningControl)EmbeddedGUIControl).FLLessonShowExtFormClick += new GrammarLearningControl.FLLessonShowExtFormClickEventHandler(GrammarLearningForm_FLLessonShowExtFormClick);

			// While this flag is true, GenerateGrammarQuestion does not switch to the wait cursor,
			// so the first question is built without it. Later calls show it.
			m_bWaitCursorActiv = true;
			GenerateGrammarQuestion();
			m_bWaitCursorActiv = false;

			this.Disposed += new EventHandler(GrammarLearningForm_Disposed);
		}

		private void GrammarLearningForm_Disposed(object sender, EventArgs e)
		{
		}

		#endregion functioncall

		#region timer events

		/// <summary>
		/// Timed advance. Unlike Next it leaves m_bPause unchanged, so the timer restarts for the
		/// following question.
		/// </summary>
		void m_oQuestionTimer_Tick(object sender, EventArgs e)
		{
			m_bTimerRuns = false;
			m_oQuestionTimer.Stop();

			m_iCurrentFormCount++;
			GenerateGrammarQuestion();
		}

		#endregion timer events

		#region Operation
		/// <summary>
		/// generate random flection element
		/// </summary>
		private int GenerateNextUsedFlectionElement( out Priderex.MemoduxPlus.DB.Schola.FlectionVocable oCurrentVocable, out FlectionPage oCurrentPage, out FlectionElement oCurrentElement)
		{
			// Returns the history index of the newly drawn element, or -1 when none was found.
			// Fresh vocables are used first. Only when the pool is empty are leftovers drawn from
			// the buffers. A vocable without grammar elements is still removed from the pool and
			// gives -1, and the caller retries.
			oCurrentVocable = null;
			oCurrentPage = null;
			oCurrentElement = null;

			if (m_oFVForAllLGList.Count > 0)
			{
				// random the flection vocable
				Int32 iVoc = Randomizer.Instance.Next(m_oFVForAllLGList.Count);
				// Random pick from the pool. Its index iVoc is needed again for RemoveAt below.
				FlectionVocable oVocTemp = m_oFVForAllLGList[iVoc];
				oCurrentVocable = oVocTemp;

				// get pages with the grammarelements
				List<FlectionPage> liPages = oVocTemp.getPages(true);

				// add all GrammarElements from the pages to a List
				List<FlectionElement> liFE = new List<FlectionElement>();
				// All elements of all the vocable's grammar pages are flattened, so the draw is
				// uniform over elements, not pages.
				foreach (FlectionPage oFP in liPages)
				{
					foreach (FlectionElement oFEP in oFP.GrammarList)
					{
						liFE.Add(oFEP);
					}
				}

				// find pages for the flectionelement
				if (liFE.Count != 0)
				{
					// The drawn element and its vocable are appended to both history lists
					// together, keeping their indices aligned.
					Int32 iFE = Randomizer.Instance.Next(liFE.Count);
					oCurrentElement = liFE[iFE];
					// Save the current flection vocable and the current element
					m_oFEToLearnList.Add(oCurrentElement);
					m_oFVToLearnList.Add(oCurrentVocable);

					// remove same written elements
					foreach (FlectionElement oFETemp in oCurrentElement.Page.getSameWrittenElements(oCurrentElement.FlectionValue))
					{
						// Elements written like the drawn one are removed, so the buffer never
						// asks the same spelling again for this vocable. For example, if six
						// elements remain and two are returned here, four go to the buffer.
						liFE.Remove(oFETemp);
					}
					// Only vocables with elements left are buffered, at matching indices in both
					// buffer lists.
					if (liFE.Count > 0)
					{
						m_oFEPuffer.Add(liFE);
						m_oFVPuffer.Add(oCurrentVocable);
					}
				}

				// Each vocable leaves the pool after one draw, so in the first phase every vocable
				// is asked at most once.
				m_oFVForAllLGList.RemoveAt(iVoc);
			}
			// test if there is a content in the puffer
			else if (m_oFVPuffer.Count > 0)
			{
				// Buffer phase. iVoc selects the same entry in m_oFVPuffer and m_oFEPuffer.
				Int32 iVoc = Randomizer.Instance.Next(m_oFVPuffer.Count);
				oCurrentVocable = m_oFVPuffer[iVoc];
				List<FlectionElement> liFE = m_oFEPuffer[iVoc];
				Int32 iFE = Randomizer.Instance.Next(liFE.Count);
				oCurrentElement = liFE[iFE];
				// Save the current flection vocable and the current element
				m_oFEToLearnList.Add(oCurrentElement);
				m_oFVToLearnList.Add(oCurrentVocable);

				// remove same written elements
				foreach (FlectionElement oFETemp in oCurrentElement.Page.getSameWrittenElements(oCurrentElement.FlectionValue))
				{
					// liFE is the list stored in the buffer, so removing from it shrinks the
					// buffered entry in place.
					liFE.Remove(oFETemp);
				}
				// An exhausted entry is dropped from both buffers. The element list is removed by
				// reference.
				if (liFE.Count == 0)
				{
					m_oFVPuffer.Remove(oCurrentVocable);
					m_oFEPuffer.Remove(liFE);
				}
			}

			// The page is taken from the element, so vocable, page and element always belong
			// together.
			if (oCurrentElement != null)
			{
				//Save the current page
				oCurrentPage = oCurrentElement.Page;
				return m_oFEToLearnList.Count - 1;
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// generates the next grammar question from a random flectionvocable
		/// </summary>
		private void GenerateGrammarQuestion()
		{
			// Suppressed only while the constructor builds the first question. The cursor is reset
			// to default at the end in every case.
			if (!m_bWaitCursorActiv)
			{
				MainFrame.SetCursor(Cursors.WaitCursor);
			}

			#region forward
			m_oCurrentElement = null;

			// Replay. For example, after five questions and two steps back to position 3, Next
			// moves to 4. Since 4 is at most 5, the stored fourth question is shown again.
			if (m_iCurrentFormCount <= m_iGeneratedFormCount)
			{
				m_oCurrentElement = m_oFEToLearnList[m_iCurrentFormCount - 1];
				m_oCurrentVocable = m_oFVToLearnList[m_iCurrentFormCount - 1];
				m_oCurrentPage = m_oCurrentElement.Page;
			}

			else if (m_oFEToLearnList.Count < LearnGroupSelection.Instance.NumberOfForms)
			{
				#region generate flectionvocable until flectionelement was found

				// A new question is drawn only while fewer than NumberOfForms have been asked. The
				// loop retries failed draws until one succeeds or the pool and buffers are empty.
				if (m_oFVForAllLGList.Count > 0 || m_oFVPuffer.Count > 0)
				{
					Int32 iReturn = -1;
					while (iReturn == -1 && (m_oFVForAllLGList.Count > 0 || m_oFVPuffer.Count > 0))
					{

						iReturn = GenerateNextUsedFlectionElement(out m_oCurrentVocable, out m_oCurrentPage, out m_oCurrentElement);
						if (iReturn != -1)
						{
							// Counted only on success, so m_iGeneratedFormCount stays equal to the
							// history length.
							m_iGeneratedFormCount++;
						}
						else
						{
							//Debug information: No pages found
							logger.Warning("Zu der Form '" + m_oCurrentVocable.getForm() + "' gibt es keine Page", "GenerateGrammarQuestion");
						}
					}

				}

				#endregion generate flectionvocable until flectionelement was found

			}

			#endregion Vorwärtsgehen
			#region start generating a question

			// found an element?
			if (m_oCurrentElement != null)
			{
				// Search all folders to show
				m_oFlectionFolderList = m_oCurrentVocable.getAllFoldersToShow(m_oCurrentElement.FlectionValue);
				// set if the page has tabpages
				if (m_oFlectionFolderList.Count > 1)
				{
					// More than one folder means tabs.
					m_bHasTabPages = true;
				}
				else
				{
					m_bHasTabPages = false;
				}

				//Im variante alternativ trans zeigen
				m_bShowExtForm = m_oCurrentElement.IsExtForm;

				// fixed tabelle erzeugen
				CreateTabPages(m_bShowExtForm);

				#region check if the value is the frontpage

				// The page's LastLine is shown as a front line of name and value. Without one the
				// text is empty and the control is told there is none.
				string strValue = "";
				FlectionElement oFrontPage = m_oCurrentPage.LastLine;

				#region if there is no front page

				if (oFrontPage == null)
				{
					strValue = "";
				}

				#endregion if there is no front page

				#region is a frontpage

				else
				{
					strValue = oFrontPage.FlectionName + "   " + oFrontPage.FlectionValue;
				}
				#endregion is a frontpage

				string strColor;
				// The highlight colour is used only when the front line's value equals the element's
				// spelling, otherwise the standard colour.
				if (oFrontPage != null && oFrontPage.FlectionValue.Equals(m_oCurrentElement.FlectionValue))
				{
					strColor = m_strFlectionValueColor;
				}
				else
				{
					strColor = m_strStandardColor;
				}

				#endregion check if the value is the frontpage

				// get the form of the flectionvocable
				string strForm = m_oCurrentVocable.getFormString();


				// display data for the question
				((GrammarLearningControl)EmbeddedGUIControl).DisplayQuestion(
					m_oCurrentElement.FlectionValue,
					strForm,
					strValue,
					(oFrontPage != null),
					strColor,
					m_bHasExtForm,
					m_iCurrentFormCount,
					LearnGroupSelection.Instance.NumberOfForms);

				// display tabelle
				((GrammarLearningControl)EmbeddedGUIControl).DisplayTabs(
					m_bHasTabPages,
					m_bShowExtForm,
					m_oTabColumnsWidth,
					m_oTabNames,
					m_oTabArrayList);

				// start timer
				if (!m_bPause)
				{
					// The timer restarts only when not paused. Next, Previous and the ext-form
					// button set the pause, so manual navigation leaves automatic advance off.
					m_bTimerRuns = true;
					m_oQuestionTimer.Start();
				}
			}

			#endregion start generating a question
			#region backward

			// no action is defined, back to the last element
			else
			{
				// No element is available, either because NumberOfForms is reached or the sources
				// are exhausted. The position steps back to the last question, which stays on
				// screen. For example, with 20 forms, Next at 20 gives 21, no draw happens, and
				// the position returns to 20. The pause button is disabled and the timer stopped.
				if (m_iCurrentFormCount > 1)
				{
					m_iCurrentFormCount -= 1;
					m_oCurrentElement = m_oFEToLearnList[m_iCurrentFormCount - 1];
					m_oCurrentVocable = m_oFVToLearnList[m_iCurrentFormCount - 1];
					m_oCurrentPage = m_oCurrentElement.Page;
				}
				((GrammarLearningControl)EmbeddedGUIControl).SetAndDisablePause();

				m_oQuestionTimer.Stop();
			}

			#endregion backward
			// Reset on every path, including the constructor call.
			MainFrame.SetCursor(Cursors.Default);
		}

		/// <summary>
		/// generates the decker structure for the grammar question
		/// </summary>
		private void CreateTabPages(bool bShowExtForm)
		{
			// init variables
			m_bHasExtForm = false;
			// The tables are rebuilt from scratch on each call. m_bHasExtForm is cleared here and
			// set again while columns are built.
			m_oTabArrayList = new List<string[][]>();
			m_oTabNames = new List<string>();
			m_oTabColumnsWidth = new List<string[]>();
			FlectionFolder oFlectFolder;

			int iFolders = m_oFlectionFolderList.Count;
			int iCols;
			int i, j;

			List<FlectionElement> liColumnElements;
			List<string[][]> liTableCols;

			for (i = 0; i < iFolders; i++)
			{
				// Null folders are skipped, so tab names, widths and tables stay aligned among the
				// folders that are present.
				if (m_oFlectionFolderList[i] != null)
				{
					oFlectFolder = m_oFlectionFolderList[i];
					iCols = oFlectFolder.Columns;
					liTableCols = new List<string[][]>();

					for (j = 0; j < iCols; j++)
					{
						// jede spalte zeigt auf ein flection, liste kommt von Vocable klasse
						liColumnElements = oFlectFolder.getColumn(j);
						// Each column adds one six-row array of name, value and colour cells to
						// liTableCols.
						CreateColumnArray(liTableCols, liColumnElements, bShowExtForm);
					}

					// wenn zwei spalten da sind
					string[][] tabParams;
					// Two columns are merged row by row into six cells: name, value and colour of
					// the left column, then of the right. Any other count uses the first column
					// only.
					if (liTableCols.Count == 2)
					{
						tabParams = new string[6][];
						for (int z = 0; z < 6; z++)
						{
							string[] strTemp = new string[6];
							strTemp[0] = liTableCols[0][z][0];
							strTemp[1] = liTableCols[0][z][1];
							strTemp[2] = liTableCols[0][z][2];
							strTemp[3] = liTableCols[1][z][0];
							strTemp[4] = liTableCols[1][z][1];
							strTemp[5] = liTableCols[1][z][2];
							tabParams[z] = strTemp;
						}
						m_oTabArrayList.Add(tabParams);
					}
					// wenn nur eine margin-spalte da ist
					else
					{
						// damit erste margin schon in spalte 1 steht
						m_oTabArrayList.Add(liTableCols[0]);
					}

					// save the name for the tabpage
					m_oTabNames.Add(m_oFlectionFolderList[i].FolderName);

					// save the col width
					List<string> liCurrentTableColWidth = new List<string>();
					// Column widths are measured in pixels from each folder's longest strings in a
					// fixed font at size 15. They are passed on as strings.
					foreach (string strWidth in m_oFlectionFolderList[i].getMaxColumnStrings())
					{
						liCurrentTableColWidth.Add("" + Formatter.GetTextWidthInPixel(strWidth, "FelixPalatino", 15));
					}
					m_oTabColumnsWidth.Add(liCurrentTableColWidth.ToArray());
				}
			}
		}

		/// <summary>
		/// create a new array with columns
		/// </summary>
		private void CreateColumnArray(List<string[][]> oTabArrayList, List<FlectionElement> oColumnElements, bool bShowExtForm)
		{
			// Always six rows. Rows past the column's element count stay null.
			string[][] params1 = new string[6][];
			for (int i = 0; i < oColumnElements.Count; i++)
			{
				string[] strCells = new string[3];

				// A missing element gives a blank row in the standard colour.
				if ((oColumnElements[i]).IsExisting)
				{
					// shows the FE
					if ((oColumnElements[i]).IsShowValue)
					{
						// check if the FE have a extForm to set the bool
						if ((oColumnElements[i]).HasExtForm)
						{
							// Set even when the variant is not shown, so the question knows a
							// variant exists and can offer the toggle.
							m_bHasExtForm = true;
						}

						// The variant's name and value replace the element's and are coloured in
						// the ext-form colour.
						if (bShowExtForm && (oColumnElements[i]).HasExtForm)
						{
							strCells[0] = (oColumnElements[i]).Variant.FlectionName;
							strCells[1] = (oColumnElements[i]).Variant.FlectionValue;
							strCells[2] = m_strExtFormColor;
						}
						else
						{
							strCells[0] = (oColumnElements[i]).FlectionName;
							strCells[1] = (oColumnElements[i]).FlectionValue;
							// Every cell spelled like the current question's element is
							// highlighted, not only the element itself.
							if ((oColumnElements[i]).FlectionValue.Equals(m_oCurrentElement.FlectionValue))
							{
								strCells[2] = m_strFlectionValueColor;
							}
							else
							{
								strCells[2] = m_strStandardColor;
							}
						}
					}
					//Else part for Türkisch -> shows a - in tabelle
					else
					{
						// An element that exists but is not to be shown keeps its name with a dash
						// as value.
						strCells[0] = (oColumnElements[i]).FlectionName;
						strCells[1] = "-";
						strCells[2] = m_strStandardColor;
					}
				}
				else
				{
					strCells[0] = "";
					strCells[1] = "";
					strCells[2] = m_strStandardColor;
				}
				params1[i] = strCells;
			}
			oTabArrayList.Add(params1);
		}

		#endregion Operation

		#region Eventhandling
		/// <summary>
		/// Forward method called by the button "next"/"weiter/ileri" of the GrammarLearningControl
		/// </summary>
		private void GrammarLearningForm_FLNavigateForwardClick(object sender, FLNavigateForwardClickEventArgs e)
		{
			// The timer is stopped before the layout changes, so no tick fires on a form that is
			// being replaced.
			m_oQuestionTimer.Stop();
			// generate the new class
			MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), false);
		}

		/// <summary>
		/// Eventhandling code called by the button "extForm"
		/// </summary>
		private void GrammarLearningForm_FLLessonShowExtFormClick(object sender, EventArgs e)
		{
			// Toggling variants pauses the drill and rebuilds only the tables. The question text
			// is left unchanged.
			m_oQuestionTimer.Stop();
			m_bTimerRuns = false;
			m_bPause = true;

			/* change value */
			this.m_bShowExtForm = !this.m_bShowExtForm;

			CreateTabPages(m_bShowExtForm);
			((GrammarLearningControl)EmbeddedGUIControl).DisplayTabs(
				m_bHasTabPages,
				m_bShowExtForm,
				m_oTabColumnsWidth,
				m_oTabNames,
				m_oTabArrayList);
		}

		/// <summary>
		/// Eventhandling code called by the button "previous"/"zurück"
		/// </summary>
		private void GrammarLearningForm_FLLessonPreviousClick(object sender, EventArgs e)
		{
			// The drill is paused, and going back from the first question does nothing. The lower
			// position is always at most m_iGeneratedFormCount, so GenerateGrammarQuestion replays
			// it.
			m_oQuestionTimer.Stop();
			m_bTimerRuns = false;
			m_bPause = true;

			if (m_iCurrentFormCount > 1)
			{
				m_iCurrentFormCount -= 1;
				GenerateGrammarQuestion();
			}
		}

		/// <summary>
		/// Eventhandling code called by the button "pause"
		/// </summary>
		private void GrammarLearningForm_FLLessonPauseClick(object sender, EventArgs e)
		{
			// The timer and both flags flip together. Windows Forms restarts a stopped timer with
			// its full interval, so resuming gives the current question another 10 seconds.
			if (m_bTimerRuns)
			{
				m_oQuestionTimer.Stop();
			}
			else
			{
				m_oQuestionTimer.Start();
			}

			m_bTimerRuns = !m_bTimerRuns;
			m_bPause = !m_bPause;
		}

		/// <summary>
		/// Forward method called by the button "next"/"weiter/ileri" of the GrammarLearningControl
		/// </summary>
		private void GrammarLearningForm_FLLessonNextClick(object sender, EventArgs e)
		{
			// Manual advance pauses the drill, then either replays a stored question or draws a
			// new one.
			m_oQuestionTimer.Stop();
			m_bTimerRuns = false;
			m_bPause = true;

			m_iCurrentFormCount += 1;
			GenerateGrammarQuestion();
		}
		#endregion Eventhandling

		#region overwritten methods / functions
		/// <summary>
		/// The timer is stopped so that no tick runs after closing. Closing is allowed without
		/// asking.
		/// </summary>
		public override bool ExternalContentClose(bool bCloseApplication, out bool bCloseDlg, bool bNoQuestion)
		{
			//Stop timer!
			m_oQuestionTimer.Stop();
			//Nothing bad can happen
			bCloseDlg = true;

			return true;
		}
		/// <summary>
		/// Fixed help page identifier for this screen.
		/// </summary>
		public override String getHelpPage()
		{
			return "11";
		}
		#endregion


		#region Clean up

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit dispose.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "GrammarLearningForm";
		}

		#endregion
	}
}
