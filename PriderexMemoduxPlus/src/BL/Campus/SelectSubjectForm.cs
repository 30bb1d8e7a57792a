/*
 * Shows a selection screen for one vocabulary topic and starts the matching exercise. The
 * constructor receives a session type string, wires three control events, and then sets the
 * header, instruction, mode switch and list from that string. The list comes from an ObjectLoader
 * call for the highest selected lesson number. It is kept in m_oIList and replaced when the
 * control raises FLSelectList. On start, the click parameters plus m_oIList go to a screen that
 * ObjectFactory creates by class name; on back, the page NavigationHistory reports as previous is
 * shown again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using Priderex.MemoduxPlus.GUI.Flash.Campus;
using Priderex.MemoduxPlus.GUI.Flash;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.DB.Campus;
using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.DB;

namespace Priderex.MemoduxPlus.BL.Campus
{
	public class SelectSubjectForm : CampusLessons
	{
		/// <summary>
		/// Session type, such as LearnGenus or Wordmeaning. Header and help page use exact matches,
		/// instruction and mode use its prefix, and list loading uses its suffix, so LearnX and
		/// AttachX share one loader.
		/// </summary>
		private string m_strType;
		/// <summary>
		/// List currently shown in the control. It is passed on as the last argument to the
		/// exercise screen, so it must always be the list the learner picked from.
		/// </summary>
		private IList m_oIList;
		
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components=null;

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

		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Text = "SelectForm";
		}
		#endregion

		public SelectSubjectForm(Object oType)
			:base( new SelectSubjectControl())
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();

			// A non-string argument throws InvalidCastException here, before any handler is
			// attached.
			m_strType = (string)oType;


			((SelectSubjectControl)EmbeddedGUIControl).FLStartLessonParameterisedClick += new SelectSubjectControl.FLStartLessonParameterisedClickEventHandler( SelectForm_FLStartLessonParameterisedClick);
			((SelectSubjectControl)EmbeddedGUIControl).FLLessonBackClick += new SelectSubjectControl.FLLessonEndClickEventHandler( SelectForm_FLLessonBackClick);
			((SelectSubjectControl)EmbeddedGUIControl).FLSelectList += new SelectSubjectControl.FLSelectListEventHandler(SelectForm_FLSelectList);

			// Every setter below reads m_strType, so it must be assigned first. FillSelectionList
			// runs last because it may also toggle the sub-selection buttons.
			SetSessiontype();
			SetHeader();
			SetInstruction();
			SetModeSelectable();
			FillSelectionList();

            MainFrame.SetCursor(Cursors.Default);

			MainFrame.Instance.EnableControls( false, true, true, true, true, true );
		}

		private void SelectForm_FLStartLessonParameterisedClick(object sender, FLParameterisedClickEventArgs e)
		{
			// The wait cursor covers the build of the next screen inside ObjectFactory.GetObject;
			// this constructor shows the matching reset to Default.
			MainFrame.SetCursor(Cursors.WaitCursor);

			// The prefix of Parameter[0] picks the constructor shape: Learn screens take four
			// parameters, and Attach and Word screens take six, each followed by m_oIList. A
			// shorter Parameter array throws IndexOutOfRangeException.
			if( e.Parameter[0].StartsWith("Learn"))
			{
				MainFrame.Instance.SetLayout( ObjectFactory.GetObject( e.BLRelClassname, new Object[]{e.Parameter[0], e.Parameter[1], e.Parameter[2], e.Parameter[3], m_oIList}), true );
			}

			else if( e.Parameter[0].StartsWith("Attach"))
			{
				MainFrame.Instance.SetLayout( ObjectFactory.GetObject( e.BLRelClassname, new Object[]{e.Parameter[0], e.Parameter[1], e.Parameter[2], e.Parameter[3], e.Parameter[4], e.Parameter[5], m_oIList}), true );
			}

			else if( e.Parameter[0].StartsWith("Word"))
			{
				MainFrame.Instance.SetLayout( ObjectFactory.GetObject( e.BLRelClassname, new Object[]{e.Parameter[0], e.Parameter[1], e.Parameter[2], e.Parameter[3], e.Parameter[4], e.Parameter[5], m_oIList}), true );
			}
		}
		
		/// <summary>
		/// Leaves without starting and rebuilds the layout from the previous page, passing false
		/// where the start handler passes true.
		/// </summary>
		private void SelectForm_FLLessonBackClick(object sender, FLLessonEndClickEventArgs e)
		{
			MainFrame.Instance.SetLayout(ObjectFactory.GetObject(NavigationHistory.Instance.GetPreviousPage()), false);
		}


		/// <summary>
		/// Raised when the learner switches between the sub-lists of Wordmeaning and Wordformation:
		/// P loads prefixes, W simplexes and S suffixes. Any other code keeps the current list and
		/// only refills the control with it.
		/// </summary>
		private void SelectForm_FLSelectList( FLParameterisedClickEventArgs eventArgs)
		{
			if( eventArgs.Parameter[0].Equals("P") )
			{
				// Uses the last entry of SelectedLectionnumbers, which FillSelectionList sorted
				// during construction, so this is the highest selected lesson.
				m_oIList = ObjectLoader.loadCampusPrefix( DataContainer.Instance.SelectedLectionnumbers[ DataContainer.Instance.SelectedLectionnumbers.Count - 1 ], ResourcesLocations.GetSeriesCode());
			}

			else if( eventArgs.Parameter[0].Equals("W") )
			{
				m_oIList = ObjectLoader.loadCampusSimplex( DataContainer.Instance.SelectedLectionnumbers[ DataContainer.Instance.SelectedLectionnumbers.Count - 1 ], ResourcesLocations.GetSeriesCode());
			}

			else if( eventArgs.Parameter[0].Equals("S") )
			{
				m_oIList = ObjectLoader.loadCampusSuffix( DataContainer.Instance.SelectedLectionnumbers[ DataContainer.Instance.SelectedLectionnumbers.Count - 1 ], ResourcesLocations.GetSeriesCode());
			}
			
			((SelectSubjectControl)EmbeddedGUIControl).FillSelectionList( m_oIList );
		}

		
		/// <summary>
		/// Loads the list for m_strType from the highest selected lesson and hands it to the
		/// control. Types that match no branch, such as LearnForms, show an empty list.
		/// </summary>
		private void FillSelectionList()
		{
			// Sorting makes the last element the highest lesson number, so for selected lessons 3,
			// 7 and 5 every loader below gets 7. An empty selection throws
			// ArgumentOutOfRangeException on the index Count - 1.
			DataContainer.Instance.SelectedLectionnumbers.Sort();
			m_oIList = new ArrayList();
			// EndsWith lets LearnObjectFields and AttachObjectFields share one loader; their
			// header and instruction differ, but their list does not.
			if( m_strType.EndsWith("ObjectFields"))
			{
				m_oIList = ObjectLoader.loadThingfield( DataContainer.Instance.SelectedLectionnumbers[ DataContainer.Instance.SelectedLectionnumbers.Count - 1 ], ResourcesLocations.GetSeriesCode());
			}
			else if( m_strType.EndsWith("WordFields"))
			{
				m_oIList = ObjectLoader.loadWordfield( DataContainer.Instance.SelectedLectionnumbers[ DataContainer.Instance.SelectedLectionnumbers.Count - 1 ], ResourcesLocations.GetSeriesCode());
			}
			else if( m_strType.EndsWith("WordFamilies"))
			{
				m_oIList = ObjectLoader.loadWordfamily( DataContainer.Instance.SelectedLectionnumbers[ DataContainer.Instance.SelectedLectionnumbers.Count - 1 ], ResourcesLocations.GetSeriesCode());
			}
			else if( m_strType.EndsWith("PartOfSpeech"))
			{
				m_oIList = ObjectLoader.loadCampusWordkind( DataContainer.Instance.SelectedLectionnumbers[ DataContainer.Instance.SelectedLectionnumbers.Count - 1 ], ResourcesLocations.GetSeriesCode());
			}
			else if( m_strType.EndsWith("PerfectCreation"))
			{
				m_oIList = ObjectLoader.loadCampusPerfect( DataContainer.Instance.SelectedLectionnumbers[ DataContainer.Instance.SelectedLectionnumbers.Count - 1 ], ResourcesLocations.GetSeriesCode());
			}
			else if( m_strType.EndsWith("Genus"))
			{
				m_oIList = ObjectLoader.loadCampusGender( DataContainer.Instance.SelectedLectionnumbers[ DataContainer.Instance.SelectedLectionnumbers.Count - 1 ], ResourcesLocations.GetSeriesCode());
			}

			else if( m_strType.Equals("Wordmeaning") || m_strType.Equals("Wordformation"))
			{
				// Wordmeaning and Wordformation both offer three sub-lists. All three are loaded
				// so the control can enable only those worth choosing from.
				IList illPrefix, illSimplex, illSuffix;
				bool bSelectionPrefix, bSelectionSimplex, bSelectionSuffix;

				illPrefix = ObjectLoader.loadCampusPrefix( DataContainer.Instance.SelectedLectionnumbers[ DataContainer.Instance.SelectedLectionnumbers.Count - 1 ], ResourcesLocations.GetSeriesCode());
				illSimplex = ObjectLoader.loadCampusSimplex( DataContainer.Instance.SelectedLectionnumbers[ DataContainer.Instance.SelectedLectionnumbers.Count - 1 ], ResourcesLocations.GetSeriesCode());
				illSuffix = ObjectLoader.loadCampusSuffix( DataContainer.Instance.SelectedLectionnumbers[ DataContainer.Instance.SelectedLectionnumbers.Count - 1 ], ResourcesLocations.GetSeriesCode());

				bSelectionPrefix = false;
				bSelectionSimplex = false;
				bSelectionSuffix = false;

				// A sub-list counts as selectable only with at least three items, since these
				// modes ask for exactly three. The checks run suffix, simplex, prefix, so the last
				// qualifying list is shown first. With 2 prefixes, 5 simplexes and 4 suffixes, the
				// simplex list is shown and the flags are false, true, true. If none qualifies,
				// the empty ArrayList stays.
				if( illSuffix.Count >= 3 )
				{
					bSelectionSuffix = true;
					m_oIList = illSuffix;
				}
				if( illSimplex.Count >= 3 )
				{
					bSelectionSimplex = true;
					m_oIList = illSimplex;
				}
				if( illPrefix.Count >= 3 )
				{
					bSelectionPrefix = true;
					m_oIList = illPrefix;
				}

				((SelectSubjectControl)EmbeddedGUIControl).SetSubselectionVisibility( bSelectionPrefix, bSelectionSimplex, bSelectionSuffix );
			}

			((SelectSubjectControl)EmbeddedGUIControl).FillSelectionList( m_oIList );
		}


		/// <summary>
		/// Only Learn types make the mode selectable. Attach and Word types disable it, and any
		/// other type makes no call.
		/// </summary>
		private void SetModeSelectable()
		{
			if( m_strType.StartsWith("Learn"))
			{
				((SelectSubjectControl)EmbeddedGUIControl).SetModeSelectable(true);
			}
			else if( m_strType.StartsWith("Attach") || m_strType.StartsWith("Word"))
			{
				((SelectSubjectControl)EmbeddedGUIControl).SetModeSelectable(false);
			}
		}

		
		private void SetSessiontype()
		{
			((SelectSubjectControl)EmbeddedGUIControl).SetSessiontype( m_strType );
		}
		
		private void SetHeader()
		{
			if( m_strType.Equals("LearnObjectFields"))
			{
				((SelectSubjectControl)EmbeddedGUIControl).SetHeader( "Üben nach Sachfeldern" );
			}
			else if( m_strType.Equals("AttachObjectFields"))
			{
				((SelectSubjectControl)EmbeddedGUIControl).SetHeader( "Zuordnen von Sachfeldern" );
			}
			else if( m_strType.Equals("LearnWordFields"))
			{
				((SelectSubjectControl)EmbeddedGUIControl).SetHeader( "Üben nach Wortfeldern" );
			}
			else if( m_strType.Equals("AttachWordFields"))
			{
				((SelectSubjectControl)EmbeddedGUIControl).SetHeader( "Zuordnen von Wortfeldern" );
			}
			else if( m_strType.Equals("LearnWordFamilies"))
			{
				((SelectSubjectControl)EmbeddedGUIControl).SetHeader( "Üben nach Wortfamilien" );
			}
			else if( m_strType.Equals("AttachWordFamilies"))
			{
				((SelectSubjectControl)EmbeddedGUIControl).SetHeader( "Zuordnen von Wortfamilien" );
			}
			else if( m_strType.Equals("LearnPartOfSpeech"))
			{
				((SelectSubjectControl)EmbeddedGUIControl).SetHeader( "Üben nach Wortart" );
			}
			else if( m_strType.Equals("AttachPartOfSpeech"))
			{
				((SelectSubjectControl)EmbeddedGUIControl).SetHeader( "Zuordnen von Wortart" );
			}
			else if( m_strType.Equals("LearnPerfectCreation"))
			{
				((SelectSubjectControl)EmbeddedGUIControl).SetHeader( "Üben nach Perfektbildung" );
			}
			else if( m_strType.Equals("AttachPerfectCreation"))
			{
				((SelectSubjectControl)EmbeddedGUIControl).SetHeader( "Zuordnen von Perfektbildung" );
			}
			else if( m_strType.Equals("LearnGenus"))
			{
				((SelectSubjectControl)EmbeddedGUIControl).SetHeader( "Üben nach Genus" );
			}
			else if( m_strType.Equals("AttachGenus"))
			{
				((SelectSubjectControl)EmbeddedGUIControl).SetHeader( "Zuordnen von Genus" );
			}
			else if( m_strType.Equals("LearnForms"))
			{
				((SelectSubjectControl)EmbeddedGUIControl).SetHeader( "Üben nach Formen" );
			}
			else if( m_strType.Equals("Wordmeaning"))
			{
				((SelectSubjectControl)EmbeddedGUIControl).SetHeader( "Erschließen der Wortbedeutung" );
			}
			else if( m_strType.Equals("Wordformation"))
			{
				((SelectSubjectControl)EmbeddedGUIControl).SetHeader( "Wortbildung" );
			}
		}

		/// <summary>
		/// Learn types ask for one element, while Attach and Word types ask for exactly three,
		/// matching the three-item threshold used for the Wordmeaning and Wordformation sub-lists.
		/// </summary>
		private void SetInstruction()
		{
			if( m_strType.StartsWith("Learn"))
			{
				((SelectSubjectControl)EmbeddedGUIControl).SetInstruction( "Wähle ein Element der Liste aus.\nKlicke anschließend auf 'Weiter'" );
			}
			else if( m_strType.StartsWith("Attach") || m_strType.StartsWith("Word"))
			{
				((SelectSubjectControl)EmbeddedGUIControl).SetInstruction( "Wähle genau drei Elemente der Liste aus.\nKlicke anschließend auf 'Weiter'" );

			}
		}
		/// <summary>
		/// Maps the session type to a help page code string. The Learn and Attach variants of one
		/// topic always share a code.
		/// </summary>
		public override String getHelpPage()
		{
			switch(m_strType)
			{
				case "LearnObjectFields":
					return "127";
				case "LearnPartOfSpeech":
					return "128";
                case "LearnWordFields":
					return "127";
				case "LearnPerfectCreation":
					return "128";
				case "LearnGenus" :
					return "128";
				case "LearnWordFamilies":
					return "127";					
				case "AttachObjectFields":
					return "127";
				case "AttachPartOfSpeech" :
					return "128";					
				case "AttachWordFields":
					return "127";
				case "AttachPerfectCreation" :
					return "128";
				case "AttachGenus":
					return "128";
				case "AttachWordFamilies":
					return "127";
				case "Wordmeaning" :
                    return "62";
				case "Wordformation" :
				    return "62";
			}
			// Reached by LearnForms and any unknown type.
			return "";
		}
	}
}
