/*
 * Models one inflection page of a vocable, identified by a sort number, and groups the flection
 * elements added to it into folders keyed by each element's SortFolder. addGrammar is the way in:
 * it finds or creates the matching folder, notes whether any learnable form has arrived, and
 * points the element back at this page. WordClassName is read through the owning vocable.
 */
using System;
using System.Collections.Generic;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.Tools;

namespace Priderex.MemoduxPlus.DB.Arena
{
    public class ArenaFlectionPage
    {
        private string m_strSortNumber = "";
        private bool m_bHasForms = false;
        private List<ArenaFlectionFolder> m_oFolders = new List<ArenaFlectionFolder>();
        private ArenaFlectionVocable m_oFlectionVocable;

        public ArenaFlectionPage(string strSortNumber, ArenaFlectionVocable oFlectionVocable)
        {
            this.m_strSortNumber = strSortNumber;
            this.m_oFlectionVocable = oFlectionVocable;
            this.m_bHasForms = false;
        }

        public void addGrammar(ArenaFlectionElement oGE)
        {
            ArenaFlectionFolder oCol = null;
            // Linear search by sort name; the first folder whose SortName equals the element's
            // SortFolder wins, and folders keep the order in which their first element arrived.
            foreach (ArenaFlectionFolder col in this.m_oFolders)
            {
                if (col.SortName.Equals(oGE.SortFolder))
                {
                    oCol = col;
                    break;
                }
            }
            if (oCol == null)
            {
                // The element is handed to the new folder's constructor, which is why addToColumn
                // is only called for an existing folder.
                oCol = new ArenaFlectionFolder(oGE, this);
                this.m_oFolders.Add(oCol);
            }
            else
            {
                oCol.addToColumn(oGE);
            }
            if (oGE.IsLearnFlection)
            {
                // The flag is only ever set here, never cleared, so one learnable element is
                // enough to mark the page.
                this.m_bHasForms = true;
            }
            oGE.Page = this;
        }

        public List<ArenaFlectionFolder> Folders
        {
            get { return this.m_oFolders; }
            set { this.m_oFolders = value; }
        }

        public string SortNumber
        {
            get { return this.m_strSortNumber; }
            set { this.m_strSortNumber = value; }
        }

        public bool HashForms
        {
            get { return this.m_bHasForms; }
            set { this.m_bHasForms = value; }
        }

        public string WordClassName
        {
            get { return m_oFlectionVocable.getWordClassName(); }
        }

        public ArenaFlectionVocable Vocable
        {
            get { return this.m_oFlectionVocable; }
        }
    }
}
