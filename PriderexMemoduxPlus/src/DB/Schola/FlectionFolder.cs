/*
 * Groups inflection elements into a folder of one or two columns, each holding at most six sort
 * rows, and pads those columns to a fixed sort sequence for display. The constructor takes the
 * column count and the sort sequence from the first element and then adds that element.
 * addToColumn routes each later element by SortColumn; an element whose SortRow is already taken
 * is merged through getMainFlection and marks the folder as having variant forms. getColumn
 * replaces a stored column with its padded form from fillColumn, so it changes the stored data.
 * getHeadLine builds the tab label from the padded columns, but getMaxColumnStrings reads whatever
 * the columns hold at that moment.
 */
using System;
using System.Collections.Generic;
using Priderex.MemoduxPlus.DB.EntityClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Priderex.MemoduxPlus.DB.Schola
{
    public class FlectionFolder
    {
        /// <summary>
        /// Enthält Sortiertung der Sortierreihen der Pronomen und Adjektive
        /// </summary>
        private static string[] s_aSortListFirst = new string[] { "1", "2", "3", "4", "5", "6" };

        /// <summary>
        /// Enthält Sortiertung der Sortierreihen der Verben
        /// </summary>
        private static string[] s_aSortListSecond = new string[] { "11", "12", "13", "21", "22", "23" };

        /// <summary>
        /// Sortierung der Sortierreihen
        /// </summary>
        private string[] m_aSortList;
        /// <summary>
        /// Ordner enthält Nebenformen
        /// </summary>
        private bool m_bExtensionalForm = false;

        /// <summary>
        /// Set once any added element has IsLearnFlection and never reset afterwards.
        /// </summary>
        private bool m_bIsToLearn = false;

        /// <summary>
        /// Seite des Ordner (Word_1 o. ä.)
        /// </summary>
        private FlectionPage m_oPage;

        /// <summary>
        /// Zwei Dimensinales Array, daß die Elemente des Dokuments hat
        /// </summary>
        private List<List<FlectionElement>> m_oColumnList = new List<List<FlectionElement>>();

        /// <summary>
        /// Name des Ordner
        /// </summary>
        private string m_strSortName = "";

        public FlectionFolder(FlectionElement oGE, FlectionPage oPage)
        {
            // A SortColumn of "-1" gives a single column; any other value gives two.
            int iNumberOfColumns = 0;
            if (oGE.SortColumn.Equals("-1")) // Zeitwörter usw.
            {
                iNumberOfColumns = 1;
            }
            else
            {
                iNumberOfColumns = 2;
            }

            // A one-character SortRow such as "3" selects "1".."6"; any longer one, such as "21"
            // or "-1", selects the two-digit sequence.
            if (oGE.SortRow.Length == 1)
            {
                m_aSortList = s_aSortListFirst;
            }
            else
            {
                m_aSortList = s_aSortListSecond;
            }

            // The columns must exist before addToColumn runs, because it indexes m_oColumnList
            // directly.
            for (int i = 0; i < iNumberOfColumns; i++)
            {
                m_oColumnList.Add(new List<FlectionElement>());
            }
            addToColumn(oGE);
            SortName = oGE.SortFolder;
            m_oPage = oPage;
            // Starts with the short SortName as the tab label.
            ExtendedFolderName = false;
        }

        /// <summary>
        /// Fügt ein Element einer Spalte hinzu; ist die Sortierreihe schon belegt, wird es als Variante dem Hauptelement zugeordnet
        /// </summary>
        public bool addToColumn(FlectionElement oGE)
        {
            // The element is tied to this folder even when the method returns false further down.
            oGE.Folder = this;

            int iColumn = 0;
            // Only a two-column folder uses SortColumn "2" for the second column; every other
            // value, and every element of a one-column folder, lands in the first column.
            if (m_oColumnList.Count > 1)
            {
                if (oGE.SortColumn.Equals("2"))
                {
                    iColumn = 1;
                }
            }
            if (oGE.IsLearnFlection)
            {
                m_bIsToLearn = true;
            }
            bool bElementAlreadyInFolder = false;

            // Two elements share a slot when their SortRow strings are equal.
            foreach (FlectionElement oMainGE in m_oColumnList[iColumn])
            {
                if (oMainGE.SortRow == oGE.SortRow)
                {
                    bElementAlreadyInFolder = true;
                    break;
                }
            }
            if (bElementAlreadyInFolder)
            {
                // The merged element takes the slot of the main element, so the column does not
                // grow.
                this.HasExtensionalForms = true;
                for (int i = 0; i < m_oColumnList[iColumn].Count; i++)
                {
                    FlectionElement oMainGE = m_oColumnList[iColumn][i];
                    if (oMainGE.SortRow == oGE.SortRow)
                    {
                        // getMainFlection receives the new element and returns the entry that
                        // stays in the slot.
                        m_oColumnList[iColumn][i] = oMainGE.getMainFlection(oGE);
                        break;
                    }
                }
            }
            else
            {
                // At most six distinct rows fit in a column, the length of both sort sequences; a
                // seventh returns false and the element is not stored.
                if (m_oColumnList[iColumn].Count < 6)
                {
                    m_oColumnList[iColumn].Add(oGE);
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Liefert eine Spalte, aufgefüllt auf alle Sortierreihen
        /// </summary>
        public List<FlectionElement> getColumn(int iColumn)
        {
            // An index outside the columns returns a fresh empty list that is not stored.
            if (m_oColumnList.Count > iColumn) // Abfangen von Fehlern
            {
                // The padded list is written back, so later calls return it unchanged; a column
                // that is already full is returned as it was stored.
                if (m_oColumnList[iColumn].Count < 6)
                {
                    m_oColumnList[iColumn] = fillColumn(m_oColumnList[iColumn]);
                }
                return m_oColumnList[iColumn];
            }
            return new List<FlectionElement>();
        }

        /// <summary>
        /// Fügt fehlende Elemente ein, wie es die Sortierung vorsieht
        /// </summary>
        private List<FlectionElement> fillColumn(List<FlectionElement> oList)
        {
            // The result always has one entry per sort-list value, six in total. The input list is
            // emptied as its entries move over.
            List<FlectionElement> oNewList = new List<FlectionElement>();

            // When the first entry has SortRow "-1", entries keep their insertion order and only
            // the slots after them get placeholders. For example, two elements fill slots 0 and 1,
            // and slots 2 to 5 get placeholders built from "3" to "6".
            if (oList.Count > 0 && oList[0].SortRow.Equals("-1")) // Verben und Anreden und Endung
            {
                for (int i = 0; i < m_aSortList.Length; i++)
                {
                    if (oList.Count > 0)
                    {
                        oNewList.Add(oList[0]);
                        oList.RemoveAt(0);
                    }
                    else
                    {
                        oNewList.Add(new FlectionElement(m_aSortList[i]));
                    }
                }
            }
            else // Alle Anderen bisher
            {
                for (int i = 0; i < m_aSortList.Length; i++)
                {
                    // Sorting relies on the element's own comparison. The head is taken only if it
                    // matches the current slot. For example, rows "2" and "5" give a placeholder,
                    // "2", two placeholders, "5" and a final placeholder.
                    oList.Sort(); // Sortieren
                    if (oList.Count > 0 && oList[0].SortRow.Equals(m_aSortList[i]))
                    {
                        oNewList.Add(oList[0]);
                        oList.RemoveAt(0);
                    }
                    else
                    {
                        oNewList.Add(new FlectionElement(m_aSortList[i]));
                    }
                }
            }

            // An element whose SortRow matches no slot in sequence is never consumed, and that
            // case ends in this exception.
            if (oList.Count > 0)
            {
                throw new Exception("Still elements left in list.");
            }
            return oNewList;
        }

        /// <summary>
        /// Anzahl der Spalten eines Ordners
        /// </summary>
        public int Columns
        {
            // Either 1 or 2, fixed by the constructor.
            get { return m_oColumnList.Count; }
        }

        public bool HasExtensionalForms
        {
            get { return m_bExtensionalForm; }
            set { m_bExtensionalForm = value; }
        }

        public bool HasFormsToLearn
        {
            get { return m_bIsToLearn; }
        }

        /// <summary>
        /// Kurzform des Name der Ordners, zB. N. für Substantiv
        /// </summary>
        public string SortName
        {
            get { return m_strSortName; }
            set { m_strSortName = value; }
        }

        /// <summary>
        /// Page where Folder is sorted in
        /// </summary>
        public FlectionPage Page
        {
            get { return m_oPage; }
            set { m_oPage = value; }
        }

        /// <summary>
        /// Name des Ordners in Karteireitern
        /// </summary>
        public string FolderName
        {
            get
            {
                if (ExtendedFolderName)
                {
                    return getHeadLine();
                }
                else
                {
                    return m_strSortName;
                }
            }
        }

        public bool ExtendedFolderName { get; set; }

        /// <summary>
        /// Erzeugt die Überschrift aus den Kurznamen der Formwerte des ersten vorhandenen Elements
        /// </summary>
        private string getHeadLine()
        {
            // The adverb folder keeps its short name and builds no headline.
            if (m_strSortName.Equals("Adv."))
            {
                return "Adv.";
            }
            
            string strHead = "";
            List<FlectionElement> oColumnList = new List<FlectionElement>();
            // Calling getColumn pads the stored columns as a side effect.
            oColumnList.AddRange(getColumn(0));
            if (this.Columns > 1)
            {
                oColumnList.AddRange(getColumn(1));
            }
            List<FormvalueEntity> oValueExtract = new List<FormvalueEntity>();
            List<string> oAttributesToExclude = new List<string>();
            oAttributesToExclude.Add("Kasus");
            oAttributesToExclude.Add("Numerus");
            oAttributesToExclude.Add("Person");

            // Only the first element for which IsExisting is true supplies values; the loop stops
            // after it.
            foreach (FlectionElement oElement in oColumnList)
            {
                if (oElement.IsExisting)
                {
                    foreach (FormvalueEntity oValue in oElement.FormValues)
                    {
                        if (!oAttributesToExclude.Contains(oValue.Formattribute.Name))
                        {
                            oValueExtract.Add(oValue);
                        }
                    }
                    break;
                }
            }
            // Sortieren nach Sortnumber
            List<int> oSortNumbers = new List<int>();
            foreach (FormvalueEntity oValue in oValueExtract)
            {
                // Sortnumber.Value throws if an attribute has no sort number.
                oSortNumbers.Add(oValue.Formattribute.Sortnumber.Value);
            }
            oSortNumbers.Sort();
            List<FormvalueEntity> oOutputList = new List<FormvalueEntity>();
            // The values are emitted in ascending attribute sort number. For each number, the
            // first value carrying it is used.
            foreach (int iSortNumber in oSortNumbers)
            {
                foreach (FormvalueEntity oValue in oValueExtract)
                {
                    if (oValue.Formattribute.Sortnumber == iSortNumber)
                    {
                        oOutputList.Add(oValue);
                        break;
                    }
                }
            }
            foreach (FormvalueEntity oValue in oOutputList)
            {
                strHead += oValue.Shortname + " ";
            }
            // Short names are joined with spaces. The result is empty when no element exists or
            // every attribute is excluded.
            return strHead.Trim();
        }

        /// <summary>
        /// Erstellt eine Stringliste über die längsten Stellen innerhalb einer Spalte in einzelnen Zeilen
        /// Dies dient der genauegen Positionierung des Textes
        /// </summary>
        /// <returns>Liste mit dem längsten Flexionsnamen und Flexionswert je Spalte</returns>
        public List<string> getMaxColumnStrings()
        {
            // Returns two strings per column, the longest FlectionName and then the longest
            // FlectionValue, with main elements and their variants compared together. The strict
            // comparison keeps the first string found on a tie.
            List<string> oColumns = new List<string>();
            foreach (List<FlectionElement> oList in m_oColumnList)
            {
                string strMaxFlectionName = ""; // Längste Flexionsendung
                string strMaxFlectionValue = ""; // Längste Flexionsbezeichnung
                foreach (FlectionElement oGE in oList)
                {
                    if (strMaxFlectionName.Length < oGE.FlectionName.Length)
                    {
                        strMaxFlectionName = oGE.FlectionName;
                    }
                    if (strMaxFlectionValue.Length < oGE.FlectionValue.Length)
                    {
                        strMaxFlectionValue = oGE.FlectionValue;
                    }
                    if (oGE.HasExtForm)
                    {
                        FlectionElement oGEV = oGE.Variant;
                        if (strMaxFlectionName.Length < oGEV.FlectionName.Length)
                        {
                            strMaxFlectionName = oGEV.FlectionName;
                        }
                        if (strMaxFlectionValue.Length < oGEV.FlectionValue.Length)
                        {
                            strMaxFlectionValue = oGEV.FlectionValue;
                        }
                    }
                }
                oColumns.Add(strMaxFlectionName);
                oColumns.Add(strMaxFlectionValue);
            }
            return oColumns;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
