/*
 * Gathers one vocable and its complete forms for the dictionary. A form is added only when it
 * belongs to the same vocable. getGrammarForms merges forms that differ only in gender, while
 * getForms, getGrammarInfos and getTranslations read the vocable's stored forms, word class, class
 * values and translations.
 */
namespace Priderex.MemoduxPlus.DB.Test.DB.Dictionary
{
    using Priderex.MemoduxPlus.DB.CollectionClasses;
    using Priderex.MemoduxPlus.DB.EntityClasses;
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public class DictionaryVocableBean
    {
        private System.Collections.Generic.List<CompleteformEntity> m_oCompleteformList;
        private VocableEntity m_oVocable;

        /// <summary>
        /// Starts the list with the given form and takes the vocable from that form, so any later
        /// form must carry this vocable's id.
        /// </summary>
        public DictionaryVocableBean(CompleteformEntity oFormEntity)
        {
            this.m_oCompleteformList = new List<CompleteformEntity>();
            this.m_oCompleteformList.Add(oFormEntity);
            this.m_oVocable = oFormEntity.Vocable;
        }

        public DictionaryVocableBean(VocableEntity oVocable)
        {
            this.m_oCompleteformList = new List<CompleteformEntity>();
            this.m_oVocable = oVocable;
        }

        /// <summary>
        /// A form of another vocable is rejected with false and the list stays unchanged; the same
        /// form may be added twice.
        /// </summary>
        public bool addCompleteForm(CompleteformEntity oFormEntity)
        {
            if (this.m_oVocable.Id == oFormEntity.Vocableid)
            {
                this.m_oCompleteformList.Add(oFormEntity);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns B's Genus shortname when both lists have the same length and every non-Genus
        /// value in B has a value of the same name in A, so A {Nominativ, Singular, m} and B
        /// {Nominativ, Singular, f} give "f". The result is null when the counts differ, when a
        /// value is missing from A, or when B holds only Genus values, since flag then stays false.
        /// A's own gender is never compared.
        /// </summary>
        private string getGenderDiffer(FormvalueCollection oListA, FormvalueCollection oListB)
        {
            if (oListA.Count != oListB.Count)
            {
                return null;
            }
            bool flag = false;
            string shortname = null;
            foreach (FormvalueEntity entity2 in oListB)
            {
                if (entity2.Formattribute.Name.Equals("Genus"))
                {
                    shortname = entity2.Shortname;
                    continue;
                }
                flag = false;
                foreach (FormvalueEntity entity3 in oListA)
                {
                    if (entity2.Name.Equals(entity3.Name))
                    {
                        flag = true;
                        break;
                    }
                }
                if (!flag)
                {
                    return null;
                }
            }
            if (flag)
            {
                return shortname;
            }
            return null;
        }

        /// <summary>
        /// For nouns, the first Genus class value is appended as its shortname plus a dot, so Forms
        /// "amicus, -i" with shortname "m" gives "amicus, -i m.". Other word classes return Forms
        /// unchanged.
        /// </summary>
        public string getForms()
        {
            string str = "";
            if (this.m_oVocable.Wordclass.Name.Equals("Substantiv"))
            {
                foreach (ClassvalueEntity entity in this.m_oVocable.Classgroup.ClassvalueCollectionViaCv2Cg)
                {
                    if (entity.Classattribute.Name.Equals("Genus"))
                    {
                        str = " " + entity.Shortname + ".";
                        break;
                    }
                }
            }
            return (this.m_oVocable.Forms + str);
        }

        public List<TranslationBean> getTranslations()
        {
            List<TranslationBean> list = new List<TranslationBean>();
            IEnumerator enumerator = this.m_oVocable.Translation.GetEnumerator();
            while (enumerator.MoveNext())
            {
                TranslationEntity current = (TranslationEntity) enumerator.Current;
                list.Add(new TranslationBean(current));
            }
            return list;
        }

        public List<string> getGrammarForms()
        {
            List<string> list = new List<string>();
            // Holds the indices of later forms already merged into an earlier one, so those forms
            // are not output again.
            List<int> list2 = new List<int>();
            for (int i = 0; i < this.m_oCompleteformList.Count; i++)
            {
                if (!list2.Contains(i))
                {
                    CompleteformEntity oFormEntity = this.m_oCompleteformList[i];
                    string code = oFormEntity.Form.Code;
                    // Only gendered forms look ahead. Each later gendered form that matches apart
                    // from gender has its gender shortname appended and is marked as used, so a
                    // code "X" followed by matching forms with genders f and n becomes "X,f,n".
                    if (this.hasGender(oFormEntity.Form.FormvalueCollectionViaFv2Form))
                    {
                        for (int j = i + 1; j < this.m_oCompleteformList.Count; j++)
                        {
                            CompleteformEntity entity = this.m_oCompleteformList[j];
                            if (this.hasGender(entity.Form.FormvalueCollectionViaFv2Form))
                            {
                                string str2 = this.getGenderDiffer(oFormEntity.Form.FormvalueCollectionViaFv2Form, entity.Form.FormvalueCollectionViaFv2Form);
                                if (str2 != null)
                                {
                                    list2.Add(j);
                                    code = code + "," + str2;
                                }
                            }
                        }
                    }
                    list.Add(code);
                }
            }
            return list;
        }

        public string getGrammarInfos()
        {
            string name = this.m_oVocable.Wordclass.Name;
            // Uninflected and unknown word classes yield an empty string. Every other class gets
            // each Deklination or Konjugation value appended, for example "Substantiv,
            // o-Deklination".
            if (name.Equals("Unflektiert") || name.Equals("Unbekannt"))
            {
                return "";
            }
            foreach (ClassvalueEntity entity in this.m_oVocable.Classgroup.ClassvalueCollectionViaCv2Cg)
            {
                if (entity.Classattribute.Name.Equals("Deklination") || entity.Classattribute.Name.Equals("Konjugation"))
                {
                    name = name + ", " + entity.Name;
                }
            }
            return name;
        }

        private bool hasGender(FormvalueCollection oList)
        {
            foreach (FormvalueEntity entity in oList)
            {
                if (entity.Formattribute.Name.Equals("Genus"))
                {
                    return true;
                }
            }
            return false;
        }

        public string getVocable()
        {
            return this.m_oVocable.Word;
        }

        public int Id
        {
            get
            {
                return this.m_oVocable.Id;
            }
        }
    }
}
