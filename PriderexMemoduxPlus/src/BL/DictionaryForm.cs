/*
 * Runs the dictionary lookup window around a DictionaryControl. The constructor hands a new
 * control to the base window, sets the size and title, and subscribes to the control's search and
 * close events. On a search, the word from the event is looked up through DictionaryLoader. Each
 * vocable found is flattened into one string array made of seven-string groups, which the control
 * shows through DisplayAnswer. The close event closes the window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Priderex.MemoduxPlus.GUI.Flash;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.Dictionary;
using Priderex.MemoduxPlus.DB.Test.DB.Dictionary;
using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.GUI;

namespace Priderex.MemoduxPlus.BL
{
    public class DictionaryForm : IndependentFlashWindow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Text = "DictionaryForm";
        }
        
        public DictionaryForm()
            : base(new DictionaryControl())
        {
            InitializeComponent();

            FlashSize = new Size(600, 400);

            // Set after InitializeComponent so that it replaces the placeholder title set there.
            Text =  "Wörterbuch";

            ((DictionaryControl)EmbeddedGUIControl).FLCloseClick +=
                new DictionaryControl.FLCloseClickEventHandler(DictionaryForm_FLCloseClick);
            ((DictionaryControl)EmbeddedGUIControl).FLSearchVocableClick +=
                new DictionaryControl.FLSearchVocableClickEventHandler(DictionaryForm_FLSearchVocableClick);

        }

        public void SetSearchVocable(String strVocable)
        {
            ((DictionaryControl)EmbeddedGUIControl).SetSearchVocable(strVocable);
        }

        public void DictionaryForm_FLSearchVocableClick(Object sender, SearchVocableEventArgs e)
        {
            List<DictionaryVocableBean> oVocables = DictionaryLoader.loadVocablesForWord(e.Vocable);

            // Holds one inner array per vocable found; with no matches the outer array is empty,
            // and DisplayAnswer is still called with it.
            String[][] arrVocablesString = new String[oVocables.Count][];

            for (int iVocableIndex = 0; iVocableIndex < oVocables.Count; iVocableIndex++)
            {
                DictionaryVocableBean oVocableBean = oVocables[iVocableIndex];
                List<String> oVocableList = new List<String>();
                // Each displayed text is followed by six more strings, so the list grows in groups
                // of seven. The groups are: the vocable with six empty strings, then the forms,
                // the grammar infos, each translation, an empty text and each grammar form, each
                // with its own six values.
                oVocableList.Add(oVocableBean.getVocable());
                oVocableList.Add("");
                oVocableList.Add("");
                oVocableList.Add("");
                oVocableList.Add("");
                oVocableList.Add("");
                oVocableList.Add("");
                oVocableList.Add(oVocableBean.getForms());
                oVocableList.Add("FelixPalatino");
                oVocableList.Add("20");
                oVocableList.Add("0xFFFFFF");
                oVocableList.Add("false");
                oVocableList.Add("false");
                oVocableList.Add("false");
                oVocableList.Add(oVocableBean.getGrammarInfos());
                oVocableList.Add("FelixPalatino");
                oVocableList.Add("16");
                oVocableList.Add("0xFFFFFF");
                oVocableList.Add("false");
                oVocableList.Add("false");
                oVocableList.Add("false");
                List<TranslationBean> oTranslations = oVocableBean.getTranslations();
                for (int iTransIndex = 0; iTransIndex < oTranslations.Count; iTransIndex++)
                {
                    TranslationBean oTranslation = oTranslations[iTransIndex];
                    // All translations of one TranslationBean go into a single text, passed to
                    // CreateFormattedString with ", " as the separator argument.
                    oVocableList.Add(CollectionServices.CreateFormattedString(oTranslation.getAllExistingTranslations().ToArray(), ", ", false));
                    oVocableList.Add("myFont");
                    oVocableList.Add("16");
                    oVocableList.Add("0xFFFFFF");
                    oVocableList.Add("false");
                    oVocableList.Add("false");
                    oVocableList.Add("false");
                }
                // An empty text group sits between the translations and the grammar forms.
                oVocableList.Add("");
                oVocableList.Add("FelixPalatino");
                oVocableList.Add("16");
                oVocableList.Add("0xFFFFFF");
                oVocableList.Add("false");
                oVocableList.Add("false");
                oVocableList.Add("false");
                List<String> oGrammarForms = oVocableBean.getGrammarForms();
                for (int iFormsIndex = 0; iFormsIndex < oGrammarForms.Count; iFormsIndex++)
                {
                    oVocableList.Add(oGrammarForms[iFormsIndex]);
                    oVocableList.Add("FelixPalatino");
                    oVocableList.Add("16");
                    oVocableList.Add("0xFFFFFF");
                    oVocableList.Add("false");
                    oVocableList.Add("false");
                    oVocableList.Add("false");
                }

                // Each inner array has 7 × (4 + translations + grammar forms) strings: a vocable
                // with 2 translations and 3 grammar forms yields 7 × 9 = 63 strings.
                arrVocablesString[iVocableIndex] = oVocableList.ToArray();
            }
            ((DictionaryControl)EmbeddedGUIControl).DisplayAnswer(arrVocablesString);
        }

        private void DictionaryForm_FLCloseClick(Object sender, EventArgs e)
        {
            Close();
        }

        #region DB getHelpPage

        public override String getHelpPage()
        {
            return "35";
        }
        #endregion
    }
}
