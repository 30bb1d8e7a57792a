/*
 * Collects the inflection entries of one book page and sorts each added entry into three views.
 * Displayable entries are grouped by their written form, learnable entries go into a list, and
 * every entry is filed into a folder by its folder sort name. addGrammar is the single entry point
 * that keeps these views together and links each entry back to the page. The lookup methods read
 * from the form index it builds.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace Priderex.MemoduxPlus.DB.Schola{

	/// <summary>
	/// Diese Klasse verwaltet alle Informationen auf einer Seite der gedruckten Buches.
	/// Hierzu enthält sie alle Grammatikeinträge und Ordner, die auf der entsprechenden Seite geführt sind.
	/// Zusätlich enthält sie das Übersetzungselement, welches in diesem Zusammenhang auch das erste Element ist.
	/// </summary>
	public class FlectionPage{
		#region private members
		private string m_strSortNumber = "";
		private FlectionElement m_oLastLine;
		private List<FlectionFolder> m_oFolders = new List<FlectionFolder>();
		/// <summary>
		/// Holds only entries that are to be learned and are not extended forms, in the order they
		/// were added.
		/// </summary>
		private List<FlectionElement> m_oGrammarList = new List<FlectionElement>();
		// HashTable für schnellen Zugriff auf Flexionselemente mit gleicher
		// flektierter Form.
		private Hashtable m_oFlectionsHash = new Hashtable();
		private FlectionVocable m_oFlectionVocable;
        #endregion

        #region public methods
        public FlectionPage(string strSortNumber, FlectionVocable oFlectionVocable){
            m_strSortNumber = strSortNumber;
            m_oFlectionVocable = oFlectionVocable;
        }

        /// <summary>
        /// Überträgt den Inhalt eines FlectionElements in den ersten Eintrag des Flexionsverzeichnisses.
        /// </summary>
        public void addGrammar(FlectionElement oGE){
			List<FlectionElement> oList;

			// nur anzeigbare Elemente mit einem Wert werden in der Hashtab der gleichen flektierten Formen eingetragen
			if(oGE.IsShowValue){
				// Hashtable returns null for a missing key, so the first entry with a given form
				// creates the list and later entries with that form join it; two entries spelled
				// the same end up in one list of two.
				if(m_oFlectionsHash[oGE.FlectionValue] == null){
					oList = new List<FlectionElement>();
					m_oFlectionsHash.Add(oGE.FlectionValue, oList);
				}else{
					oList = (List<FlectionElement>)m_oFlectionsHash[oGE.FlectionValue];
				}
				oList.Add(oGE);
			}
            
            if(oGE.IsLearnFlection && oGE.IsExtForm == false){
				m_oGrammarList.Add(oGE);
			}

            FlectionFolder oFlectionFolder = null;

			// Linear search for a folder whose sort name equals the entry's folder key. The first
			// entry with a new key founds the folder through its constructor; later ones are added
			// to a column of that folder.
			foreach(FlectionFolder oCurrentFlectionFolder in m_oFolders){
				if(oCurrentFlectionFolder.SortName.Equals(oGE.SortFolder)){
					oFlectionFolder = oCurrentFlectionFolder;
					break;
				}
			}

			if(oFlectionFolder == null){			
				oFlectionFolder = new FlectionFolder(oGE, this);
				m_oFolders.Add(oFlectionFolder);
			}else{
				oFlectionFolder.addToColumn(oGE);
			}

			oGE.Page = this;
        }

        /// <summary>
        /// Gibt alle Einträge zurück, in denen die flektierte Form gleich einer gegebenen ist.
        /// </summary>
		public List<FlectionElement> getSameWrittenElements(string strKey){
			// Returns the stored list itself, not a copy, or null when no displayable entry has
			// that form.
			return (List<FlectionElement>)m_oFlectionsHash[strKey];
		}

		/// <summary>
		/// Gibt alle FlectionFolder zurück, die Elemente mit gleicher flektierter Form wie das gegebene enthalten.
		/// </summary>
		public List<FlectionFolder> getAllFoldersForElement(string strKey){
			List<FlectionFolder> oFolderList = new List<FlectionFolder>();
			List<FlectionElement> oElementList = this.getSameWrittenElements(strKey);

			// Folders are collected in order of first appearance, without duplicates; entries in
			// folders F1, F1, F2 give the list F1, F2.
			foreach(FlectionElement oElement in oElementList){
				if(oFolderList.Contains(oElement.Folder) == false){
					oFolderList.Add(oElement.Folder);
				}
			}

			return oFolderList;
		}
        #endregion

        #region public properties
        public List<FlectionFolder> Folders{
			get{
				return m_oFolders;
			}
			set{
				m_oFolders = value;
			}
		}    

		public List<FlectionElement> GrammarList{
			get{
				return m_oGrammarList;
			}
			set{
				m_oGrammarList = value;
			}
		}

		public string SortNumber{
			get{
				return m_strSortNumber;
			}
			set{
				m_strSortNumber = value;
			}
		}
		public FlectionElement LastLine{
			get{
				return m_oLastLine;
			}
			set{
				m_oLastLine = value;
			}
		}
		public string WordClassName {
			get{
				// Reads the first learnable entry, so the grammar list must not be empty when this
				// is called.
				return (m_oGrammarList[0]).WordClassName;
			}
		}
		public FlectionVocable Vocable {
			get{
				return m_oFlectionVocable;
			}
		}
        #endregion
    }
}
