/*
 * Hosts the Learning movie of a vocabulary lesson and talks to it in both directions. Clicks in
 * the movie arrive through FlashCall as action strings and are raised as end, next, previous and
 * pause events; only the end event carries the area and class names. The public Display and pause
 * methods go the other way. Each packs its arguments into an ordered array of typed parameters and
 * sends it under a fixed function name, so the order of the array must match what the movie
 * expects.
 */
using System.Collections.Generic;
using System;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.GUI.Flash.Schola
{
    public class LearningControl : ContentControl
    {
        // Delegates
        public delegate void FLLessonEndClickEventHandler(object sender, FLLessonEndClickEventArgs e);

        public delegate void FLLessonNextClickEventHandler(object sender, EventArgs e);

        public delegate void FLLessonPreviousClickEventHandler(object sender, EventArgs e);

        public delegate void FLLessonPauseClickEventHandler(object sender, EventArgs e);


        // Events
        private FLLessonEndClickEventHandler FLLessonEndClickEvent;

        /// <summary>
        /// As in the other Schola controls, each event wraps a private delegate field so FlashCall
        /// can check that field for null before raising it.
        /// </summary>
        public event FLLessonEndClickEventHandler FLLessonEndClick
        {
            add { FLLessonEndClickEvent += value; }
            remove { FLLessonEndClickEvent -= value; }
        }

        private FLLessonNextClickEventHandler FLLessonNextClickEvent;

        public event FLLessonNextClickEventHandler FLLessonNextClick
        {
            add { FLLessonNextClickEvent += value; }
            remove { FLLessonNextClickEvent -= value; }
        }

        private FLLessonPreviousClickEventHandler FLLessonPreviousClickEvent;

        public event FLLessonPreviousClickEventHandler FLLessonPreviousClick
        {
            add { FLLessonPreviousClickEvent += value; }
            remove { FLLessonPreviousClickEvent -= value; }
        }

        private FLLessonPauseClickEventHandler FLLessonPauseClickEvent;

        public event FLLessonPauseClickEventHandler FLLessonPauseClick
        {
            add { FLLessonPauseClickEvent += value; }
            remove { FLLessonPauseClickEvent -= value; }
        }
        
        // Konstruktor
        public LearningControl()
        {
            InitializeComponent();
            // The movie path is appended to FlashFilePath after InitializeComponent has set the
            // window text.
            AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "schola//Learning.swf";
        }

        /// <summary>
        /// swfs Use this method to call virtual methods
        /// </summary>
        /// <param name="strAreaName">The Name of the issuing lession-area</param>
        /// <param name="strClassName">The Name of the source lesson</param>
        /// <param name="strAction">A string specifing the action</param>
        /// <param name="strParameterList">A List of reference Strings containing the parameters</param>
        public override void FlashCall(string strAreaName, string strClassName, string strAction,
                                       List<String> strParameterList)
        {
            // Only the first matching action raises an event. Matching is case-sensitive, and
            // unknown actions or actions without a subscriber are ignored. Next, previous and
            // pause carry plain EventArgs, so their handlers get no area or class names.
            if ((strAction == "end") && (FLLessonEndClickEvent != null))
            {
                FLLessonEndClickEvent(this, new FLLessonEndClickEventArgs(strAreaName, strClassName));
            }
            else if ((strAction == "forward") && (FLLessonNextClickEvent != null))
            {
                FLLessonNextClickEvent(this, new EventArgs());
            }
            else if ((strAction == "back") && (FLLessonPreviousClickEvent != null))
            {
                FLLessonPreviousClickEvent(this, new EventArgs());
            }
            else if ((strAction == "pause") && (FLLessonPauseClickEvent != null))
            {
                FLLessonPauseClickEvent(this, new EventArgs());
            }
        }
        // outgoing calls to swf:

        public void DisplayWord(int iCurrentVocable,
                                int iMaxVocable,
                                int iCurrentCountOfThisVocable,
                                int iMaxCountOfThisVocable,
                                string strWord)
        {
            string strFunction = "DisplayWord";
            // Parameters are positional: four NUMBER values for the vocable counters, then the
            // word as a STRING. For example, DisplayWord(3, 20, 1, 2, word) sends 3, 20, 1, 2 and
            // the word in exactly that order.
            CSharp2FlashParam[] aParameter =
                            {new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iCurrentVocable),
                            new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iMaxVocable),
                            new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iCurrentCountOfThisVocable),
                            new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iMaxCountOfThisVocable),
                            new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strWord)};

            SendFlashCall(strFunction, aParameter);
        }

        public void DisplayTranslation(string strTranslation,
                               string strFormsCave,
                               string strBarbariCol1,
                               string strBarbariCol2,
                               string[] aExemplum)
        {
            string strFunction = "DisplayTranslation";
            // aExemplum is passed whole as one STRING-typed parameter in fifth place, after the
            // four single strings. Unlike DisplayWord, this call goes through
            // SendComplexFlashCall.
            CSharp2FlashParam[] aParameter =
                            {new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strTranslation),
                            new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strFormsCave),
                            new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strBarbariCol1),
                            new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strBarbariCol2),
                            new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, aExemplum)};
            
            SendComplexFlashCall(strFunction, aParameter);
        }

        public void SetAndDisablePause()
        {
            string strFunction = "SetAndDisablePause";
            // An empty parameter array is sent, so the call carries only the function name.
            CSharp2FlashParam[] aParameter = {};

            SendFlashCall(strFunction, aParameter);
        }

        private void InitializeComponent()
        {
            this.Text = "Learning";
        }
    }
}
