/*
 * Wraps an embedded Flash movie that summarises the learner's current grammar practice selections
 * and reports the buttons pressed in it. FlashCall turns each action string arriving from the
 * movie into one of five .NET events: modify and remove carry the movie's first parameter, while
 * learn, end and newSelection carry only the area and class names. In the other direction,
 * SetLearnGroups reads every selection held by the LearnGroupSelection singleton. It builds two
 * text blocks for each one with the CreateLearnGroupString overloads and pushes them to the movie
 * in a single call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Priderex.MemoduxPlus.BL;
using Priderex.MemoduxPlus.BL.Schola;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.GUI.Flash.Schola
{
    public class CurrentGrammarSelectionControl : ContentControl
    {
        public delegate void FLEndClickEventHandler(object sender, FLNavigateForwardClickEventArgs e);
        public delegate void FLLearnClickEventHandler(object sender, FLNavigateForwardClickEventArgs e);
        public delegate void FLModifyClickEventHandler(object sender, FLParameterisedClickEventArgs e);
        public delegate void FLNewSelectionClickEventHandler(object sender, FLNavigateForwardClickEventArgs e);
        public delegate void FLRemoveClickEventHandler(object sender, FLParameterisedClickEventArgs e);

        private System.ComponentModel.IContainer components;

        public event FLModifyClickEventHandler FLModifyClick;
        public event FLNewSelectionClickEventHandler FLNewSelectionClick;
        public event FLEndClickEventHandler FLEndClick;
        public event FLLearnClickEventHandler FLLearnClick;
        public event FLRemoveClickEventHandler FLRemoveClick;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
        /// <summary>
        /// Creates a new Flash Wrapper. This Init-Method has to get called whenever
        /// a Flash-Based-Page is showed.
        /// </summary>
        public CurrentGrammarSelectionControl()
        {
            //
            // Erforderlich für die Unterstützung des Windows Form-Designers
            //
            InitializeComponent();
            // The movie path is assigned after InitializeComponent so that the designer container
            // exists before the movie is loaded.
            AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + @"schola\CurrentGrammarSelection.swf";
        }

        /// <summary>
        /// Only the first branch whose action matches and which has a subscriber fires. An unknown
        /// action, or a known one with no handler attached, is silently ignored. The modify and
        /// remove actions read strParameterList[0], so the movie must send at least one parameter
        /// with them.
        /// </summary>
        public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList)
        {
            if (strAction=="modify" && FLModifyClick!=null)
                FLModifyClick(this, new FLParameterisedClickEventArgs(strAreaName, strClassName, strParameterList[0]));
            else if (strAction=="learn" && FLLearnClick != null)
                FLLearnClick(this, new FLNavigateForwardClickEventArgs(strAreaName, strClassName));
            else if (strAction=="end" && FLEndClick != null)
                FLEndClick(this, new FLNavigateForwardClickEventArgs(strAreaName, strClassName));
            else if (strAction == "newSelection" && FLNewSelectionClick != null)
                FLNewSelectionClick(this, new FLNavigateForwardClickEventArgs(strAreaName, strClassName));
            else if (strAction=="remove" && FLRemoveClick != null)
                FLRemoveClick(this, new FLParameterisedClickEventArgs(strAreaName, strClassName, strParameterList[0]));
        }

        #region Methods
        /// <summary>
        /// The parameter array always has twice as many entries as there are selections, in pairs.
        /// Each pair is the full summary followed by the group-only list. For example, two
        /// selections give four strings: summary1, groups1, summary2, groups2.
        /// </summary>
        public void SetLearnGroups()
        {
            List<CSharp2FlashParam> oCSharpList = new List<CSharp2FlashParam>();

            foreach (LearnGroupSelectionWrapper oSelectionWrapper in LearnGroupSelection.Instance.AllSelectionWrapper)
            {
                oCSharpList.Add(new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING,
                    CreateLearnGroupString(
                        oSelectionWrapper.SelectedLections, oSelectionWrapper.SelectionTyp, oSelectionWrapper.getAllSelectedLearnGroups()
                    )
                ));

                oCSharpList.Add(new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING,
                    CreateLearnGroupString(
                        oSelectionWrapper.getAllSelectedLearnGroups()
                    )
                ));
            }
            SendFlashCall("SetLearnGroups", oCSharpList.ToArray());
        }

        /// <summary>
        /// Builds three tab-aligned header lines (lesson state, mode and word class), then appends
        /// the learn group list. The word class is taken from the first learn group only, so
        /// oLearnGroups must not be empty.
        /// </summary>
        private string CreateLearnGroupString(List<int> oSelectedLessons, ScholaGrammarType oType, List<LearnGroupBean> oLearnGroups)
        {
            string strTooltipContentSelection = "Lernstand :\t";
            // For ALLFORMS_ALLWORDS only the last selected lesson is shown, and an empty lesson
            // list would throw here. Every other type lists all the lessons.
            if (oType == ScholaGrammarType.ALLFORMS_ALLWORDS)
                strTooltipContentSelection += oSelectedLessons[oSelectedLessons.Count - 1];
            else
            {
                foreach (int iSelectedLesson in oSelectedLessons)
                    strTooltipContentSelection += iSelectedLesson + ", ";
                // The trailing ", " is removed in two steps. For example, lessons 3 and 5 give "3,
                // 5, ". TrimEnd() drops the space, leaving "3, 5,", and TrimEnd(',') drops the
                // comma, leaving "3, 5". With no lessons, the first TrimEnd also removes the tab
                // after the label.
                strTooltipContentSelection = strTooltipContentSelection.TrimEnd();
                strTooltipContentSelection = strTooltipContentSelection.TrimEnd(',');
            }

            strTooltipContentSelection += "\n";
            strTooltipContentSelection += "Modus :\t\t";
            // The second line of each mode text is indented with tabs so that it lines up under
            // the first, inside the tooltip's column layout.
            switch (oType)
            {
                case ScholaGrammarType.NEWFORMS_NEWWORDS:
                    strTooltipContentSelection += "neue Formen\n\t\t\tneue Wörter";
                    break;
                case ScholaGrammarType.NEWFORMS_ALLWORDS:
                    strTooltipContentSelection += "neue Formen\n\t\t\talle Wörter";
                    break;
                case ScholaGrammarType.ALLFORMS_NEWWORDS:
                    strTooltipContentSelection += "alle Formen\n\t\t\tneue Wörter";
                    break;
                case ScholaGrammarType.ALLFORMS_ALLWORDS:
                    strTooltipContentSelection += "alle Formen\n\t\t\talle Wörter";
                    break;
            }

            strTooltipContentSelection += "\n";
            strTooltipContentSelection += "Wortart :\t\t";
            // Any word class name not listed here, including an unexpected or empty one, falls
            // through to "Verb (infinit)".
            switch (oLearnGroups[0].getWordClassName())
            {
                case "Adjektiv":
                    strTooltipContentSelection += "Adjektiv";
                    break;
                case "Verb":
                    strTooltipContentSelection += "Verb (finit)";
                    break;
                case "Substantiv":
                    strTooltipContentSelection += "Substantiv";
                    break;
                case "Pronomina":
                    strTooltipContentSelection += "Pronomen";
                    break;
                default:
                    strTooltipContentSelection += "Verb (infinit)";
                    break;
            }

            strTooltipContentSelection += "\n";
            strTooltipContentSelection += CreateLearnGroupString(oLearnGroups);
            return strTooltipContentSelection;
        }

        /// <summary>
        /// Emits the "Lerngruppen:" header followed by one bulleted line per group title, in list
        /// order. An empty list yields just the header.
        /// </summary>
        private string CreateLearnGroupString(List<LearnGroupBean> oLearnGroups)
        {
            string strToolTipContentLearnGroup = "Lerngruppen:";
            foreach (LearnGroupBean oLearnGroup in oLearnGroups)
                strToolTipContentLearnGroup += "\n • " + oLearnGroup.getLearngroupTitle();
            return strToolTipContentLearnGroup;
        }
        #endregion
    }
}
