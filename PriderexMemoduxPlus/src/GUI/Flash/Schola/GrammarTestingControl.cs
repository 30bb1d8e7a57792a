/*
 * Hosts the GrammarTesting movie, which serves the Intellego and Formo exercises. Clicks come in
 * through FlashCall and are raised as forward, check-answer, skip and word-class events. The
 * public Init and Show methods send exercise setups, per-answer feedback and a final solution
 * table to the movie. Each sends an ordered array of typed parameters through
 * SendComplexFlashCall. InitIntellego also keeps the strFlecValue and strForms it sent;
 * ShowIntellegoEndSolution uses them only in its error log, so that log text has empty parts
 * unless InitIntellego ran first.
 */
using System.ComponentModel;
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.GUI.Flash.Schola
{
    public class GrammarTestingControl : ContentControl
    {
        // Logger
        private static Tools.Logger logger =
                    Priderex.MemoduxPlus.Tools.Logger.getLogger(typeof(GrammarTestingControl));

        // Delegates
        public delegate void FLNavigateForwardClickEventHandler(object sender, FLNavigateForwardClickEventArgs e);

        public delegate void FLCheckAnswerClickEventHandler(object sender, FLCheckAnswerEventArgs e);

        public delegate void FLFormSkipClickEventHandler(object sender, EventArgs e);

        public delegate void FLSelectWordclassEventHandler(object sender, FLParameterisedClickEventArgs e);


        // Events

        private FLNavigateForwardClickEventHandler FLNavigateForwardClickEvent;

        /// <summary>
        /// Each event wraps a private delegate field so FlashCall can test it for null before
        /// raising it.
        /// </summary>
        public event FLNavigateForwardClickEventHandler FLNavigateForwardClick
        {
            add { FLNavigateForwardClickEvent += value; }
            remove { FLNavigateForwardClickEvent -= value; }
        }
        private FLCheckAnswerClickEventHandler FLCheckAnswerClickEvent;

        public event FLCheckAnswerClickEventHandler FLCheckAnswerClick
        {
            add { FLCheckAnswerClickEvent += value; }
            remove { FLCheckAnswerClickEvent -= value; }
        }

        private FLFormSkipClickEventHandler FLFormSkipClickEvent;
        public event FLFormSkipClickEventHandler FLFormSkipClick
        {
            add { FLFormSkipClickEvent += value; }
            remove { FLFormSkipClickEvent -= value; }
        }

        private FLSelectWordclassEventHandler FLSelectWordclassEvent;
        public event FLSelectWordclassEventHandler FLSelectWordclass
        {
            add { FLSelectWordclassEvent += value; }
            remove { FLSelectWordclassEvent -= value; }
        }


        // ExtraFields
        private IContainer components;
        /// <summary>
        /// Set only by InitIntellego and read only for the log message in ShowIntellegoEndSolution.
        /// Both stay null until InitIntellego is called, and string concatenation then renders them
        /// as empty text.
        /// </summary>
        private string m_strFlecValue;
        private string m_strForms;

        // Konstruktor
        public GrammarTestingControl()
        {
            InitializeComponent();
            // The movie path is appended to FlashFilePath after InitializeComponent has created
            // the components container.
            AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "schola//GrammarTesting.swf";
        }

        /// <summary>
        /// Disposes the container created in InitializeComponent only when called with disposing
        /// true, then always calls the base implementation.
        /// </summary>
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
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }

        // FlashCallback

        /// <summary>
        /// Swf's use this method to call virtual functions from C#
        /// </summary>
        /// <param name="strAreaName">The Name of the issuing lession-area</param>
        /// <param name="strClassName">The Name of the source lesson</param>
        /// <param name="strAction">A string specifing the action</param>
        /// <param name="strParameterList">A List of reference Strings containing the parameters</param>
        public override void FlashCall(string strAreaName, string strClassName, string strAction,
                                       List<string> strParameterList)
        {

            // Matching is case-sensitive and only the first matching branch runs; unknown actions,
            // or actions without a subscriber, are dropped. The check-answer action is spelled in
            // lowercase as checkanswer.
            if ((strAction == "navForward") && (FLNavigateForwardClickEvent != null))
            {
                FLNavigateForwardClickEvent(this, new FLNavigateForwardClickEventArgs(strAreaName, strClassName));
            }
            else if ((strAction == "checkanswer") && (FLCheckAnswerClickEvent != null))
            {
                // The whole parameter list is copied into an array, so check-answer handlers see
                // every value the movie sent, in the same order.
                FLCheckAnswerClickEvent(this, new FLCheckAnswerEventArgs(strParameterList.ToArray()));
            }
            else if ((strAction == "skip") && (FLFormSkipClickEvent != null))
            {
                FLFormSkipClickEvent(this, new EventArgs());
            }
            else if ((strAction == "selectWordclass") && (FLSelectWordclassEvent != null))
            {
                // Unlike the other parameterised event, the area and class names are passed as
                // empty strings, and only the first parameter is forwarded.
                FLSelectWordclassEvent(this, new FLParameterisedClickEventArgs("", "", new string[] { strParameterList[0] }));
            }
        }

        // outgoing calls to swf:

        // used for intellego
        public void InitIntellego(int iCurrentFormNumber,
                        string strFlecValue,
                        string strForms,
                        bool bSub,
                        bool bAdj,
                        bool bPro,
                        bool bFin,
                        bool bInf,
                        bool bInfInf,
                        bool bInfPar,
                        bool bInfGer, 
                        string[][] aIntellegoSubstButtons,
                        string[][] aIntellegoAdjButtons,
                        string[][] aIntellegoVerbButtons,
                        string[][] aIntellegoInfinitivButtons,
                        string[][] aIntellegoPartGerundButtons,
                        int iNumberOfAnswers,
                        int iMaxFormCount
            )
        {
            // Kept so that a later ShowIntellegoEndSolution can name the current exercise in its
            // error log.
            m_strFlecValue = strFlecValue;
            m_strForms = strForms;

            string strFunction = "InitIntellego";
            // Eighteen positional parameters: the form number, two strings, eight BOOLEAN flags,
            // the five jagged button arrays each sent as one STRING-typed value, then two NUMBER
            // counts. Reordering or dropping one entry moves every later value to a different
            // position.
            CSharp2FlashParam[] aParameter = 
                            {new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iCurrentFormNumber),
                             new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strFlecValue),
                             new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strForms),
                             new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bSub),
                             new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bAdj),
                             new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bPro),
                             new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bFin),
                             new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bInf),
                             new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bInfInf),
                             new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bInfPar),
                             new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bInfGer),
                             new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, aIntellegoSubstButtons),
                             new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, aIntellegoAdjButtons),
                             new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, aIntellegoVerbButtons),
                             new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, aIntellegoInfinitivButtons),
                             new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, aIntellegoPartGerundButtons),
                             new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iNumberOfAnswers),
                             new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iMaxFormCount)};
            SendComplexFlashCall(strFunction, aParameter);
        }

        // used for formo
        public void InitFormo(int iCurrentFormNumber,
                                      string strFlecCode,
                                      string strForms,
                                      int iMaxFormCount)
        {
            string strFunction = "InitFormo";
            // Unlike InitIntellego, nothing is stored here, so the fields used by the end-solution
            // log keep whatever the last InitIntellego call set.
            CSharp2FlashParam[] aParameter =
                            {new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iCurrentFormNumber),
                             new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strFlecCode),
                             new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strForms),
                             new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iMaxFormCount)};

            SendComplexFlashCall(strFunction, aParameter);
        }

        public void ShowFormoAnswerSolution(string strCorrectAnswer,
                                    bool bAnswerRight,
                                    bool bSoundsOn)
        {
            string strFunction = "ShowFormoAnswerSolution";
            // Three positional values: the correct answer as a STRING, then the right-or-wrong
            // flag and the sound switch as BOOLEANs.
            CSharp2FlashParam[] aParameter =
                            {new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strCorrectAnswer),
                             new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bAnswerRight),
                             new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bSoundsOn)};
            SendComplexFlashCall(strFunction, aParameter);
        }

        public void ShowIntellegoAnswerSolution(bool bAnswerRight,
            bool bSoundsOn)
        {
            string strFunction = "ShowIntellegoAnswerSolution";
            // Matches the Formo feedback without the correct-answer string, so only the two
            // BOOLEANs are sent.
            CSharp2FlashParam[] aParameter =
                            {
                             new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bAnswerRight),
                             new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bSoundsOn)};
            SendComplexFlashCall(strFunction, aParameter);
        }

        /// <summary>
        /// Builds a fixed 13-slot parameter array. Slot 0 is bHasTabPages, and from slot 1 on each
        /// tab takes three slots: its cell array, its name and its column widths. Thirteen slots
        /// give room for four tabs, since 1 + 4 × 3 = 13. Slots that are never filled stay null and
        /// are sent as they are.
        /// </summary>
        public void ShowIntellegoEndSolution(bool       bHasTabPages,
                                             List<string[]> oColWidthList,
                                             List<string>   oTabNames,
                                             List<string[][]> oTabArrayList)
        {
            // to be passed to Flash-Object
            CSharp2FlashParam[] oIntellegoEndSolFlParamList = new CSharp2FlashParam[13];
            // default
            oIntellegoEndSolFlParamList[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bHasTabPages);

            // if no tabs exist ...
            if (!bHasTabPages && oTabArrayList.Count > 0)
            {
                // Without tabs, only the first table is sent. Its array, an empty tab name and the
                // first width array fill slots 1 to 3, and slots 4 to 12 stay null.
                oIntellegoEndSolFlParamList[1] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, oTabArrayList[0]);    // 1. array
                oIntellegoEndSolFlParamList[2] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, "");                     // empty string
                oIntellegoEndSolFlParamList[3] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, oColWidthList[0]);       // 1. width-array
            }
            // ... else if tabs do exist
            else
            {
                // Reached when tabs exist, and also when bHasTabPages is false but oTabArrayList
                // is empty. The loop length comes from oTabNames, so with no names nothing beyond
                // slot 0 is set.
                int iCounter = 0;
                // iFlParam is the first of the three slots for the current tab: tab 0 uses slots 1
                // to 3, tab 1 uses 4 to 6, tab 2 uses 7 to 9 and tab 3 uses 10 to 12.
                int iFlParam = 1;
                while (iCounter < oTabNames.Count)
                {
                    // A null tab array is logged instead of sent, and its three slots stay null.
                    if (oTabArrayList[iCounter] != null)
                    {
                        oIntellegoEndSolFlParamList[iFlParam]     = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, oTabArrayList[iCounter]);
                        oIntellegoEndSolFlParamList[iFlParam + 1] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, oTabNames[iCounter]);
                        // The column widths are typed NUMBER, while the cell array and name are
                        // STRING, the same typing as in the no-tab layout.
                        oIntellegoEndSolFlParamList[iFlParam + 2] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, oColWidthList[iCounter]);
                    }
                    else
                    {
                        logger.Error("Der zu erstellende TabReiter ist 'null' für '" + m_strFlecValue + "' von '" +
                                     m_strForms + "'", "ShowIntellegoEndSolution");
                    }
                    ++iCounter;
                    // Advanced even after a null tab, so later tabs keep their fixed slot
                    // positions.
                    iFlParam += 3;
                }
            }

            // All 13 slots are sent, including any that are still null.
            SendComplexFlashCall("ShowIntellegoEndSolution", oIntellegoEndSolFlParamList);
        }
    }
}
