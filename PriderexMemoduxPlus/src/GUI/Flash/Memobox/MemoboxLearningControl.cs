/*
 * Hosts the card-box drill movie: the constructor loads its movie file, FlashCall turns actions
 * sent up from the movie into this control's events, and the public methods push the current word,
 * its translation data and a pause state down to the movie. Each outgoing method builds an ordered
 * array of typed parameters and hands it to the base class's send methods, so the movie's function
 * names and argument order must match exactly.
 */
using System;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.GUI.Flash.Memobox
{
  public class MemoboxLearningControl : ContentControl
  {
    #region Delegates

    /// <summary>
    /// All four handlers share one shape; only the end action carries area and class names, while
    /// next, back and pause send plain EventArgs.
    /// </summary>
    public delegate void FLLessonEndClickEventHandler(object sender, FLLessonEndClickEventArgs e);
    public delegate void FLLessonNextClickEventHandler(object sender, EventArgs e);
    public delegate void FLLessonPreviousClickEventHandler(object sender, EventArgs e);
    public delegate void FLLessonPauseClickEventHandler(object sender, EventArgs e);

    #endregion

    #region EventHandler

    public event FLLessonEndClickEventHandler FLLessonEndClick;
    public event FLLessonNextClickEventHandler FLLessonNextClick;
    public event FLLessonPreviousClickEventHandler FLLessonPreviousClick;
    public event FLLessonPauseClickEventHandler FLLessonPauseClick;

    #endregion

    #region Construction / Destruction

    public MemoboxLearningControl()
      : base()
    {
      InitializeComponent();

      // The movie path is set after InitializeComponent and is appended to the base class's
      // FlashFilePath.
      AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "Memobox//MemoboxLearning.swf";
    }

    private void InitializeComponent()
    {
      this.Text = "MemoboxLearning";
    }

    #endregion

    #region FlashCall-Handler

    /// <summary>
    /// Each action is matched by exact, case-sensitive string comparison. An action with no
    /// subscribers, or any other action, is ignored, and strParameterList is never read here.
    /// </summary>
    public override void FlashCall(string strAreaName, string strClassName, string strAction, System.Collections.Generic.List<string> strParameterList)
    {
      if (strAction == "end" && FLLessonEndClick != null)
      { // Flash ruft END auf
        FLLessonEndClick(this, new FLLessonEndClickEventArgs(strAreaName, strClassName));
      }
      else if (strAction == "forward" && FLLessonNextClick != null)
      { // Flash ruft next auf
        FLLessonNextClick(this, new EventArgs());
      }
      else if (strAction == "back" && FLLessonPreviousClick != null)
      { // Flash ruft previous auf
        FLLessonPreviousClick(this, new EventArgs());
      }
      else if (strAction == "pause" && FLLessonPauseClick != null)
      { // Flash ruft pause auf
        FLLessonPauseClick(this, new EventArgs());
      }
    }

    #endregion

    #region FlashCall

    /// <summary>
    /// Signalisiert Flash, dass er das aktuelle Wort anzeigen soll
    /// </summary>
    public void DisplayWord(int iCurrentVocable, int iMaxVocable, int iCurrentCountOfThisVocable, int iMaxCountOfThisVocable, string strWord)
    {
      string strFunctionName = "DisplayWord";

      // The order is fixed: position in the list, list size, repetition count and its maximum as
      // numbers, then the word. For example, the third of twenty words on its second of three
      // repeats gives 3, 20, 2, 3, word.
      CSharp2FlashParam[] arParameter = new CSharp2FlashParam[]
      {
        new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iCurrentVocable),
        new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iMaxVocable),
        new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iCurrentCountOfThisVocable),
        new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iMaxCountOfThisVocable),
        new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strWord)
      };

      SendFlashCall(strFunctionName, arParameter);
    }

    public void DisplayTranslation(string strTranslation, string strFormsCave, string strBarbariCol1, string strBarbariCol2, string[] aExemplum)
    {
      string strFunctionName = "DisplayTranslation";
      // Four single strings are followed by the examples as one array parameter, cast to object[].
      // Unlike DisplayWord, this call is sent with SendComplexFlashCall.
      CSharp2FlashParam[] arParameter = new CSharp2FlashParam[]
      {
        new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strTranslation),
        new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strFormsCave),
        new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strBarbariCol1),
        new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strBarbariCol2),
        new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, (object[])aExemplum)
      };
      SendComplexFlashCall(strFunctionName, arParameter);
    }

    public void SetAndDisablePause()
    {
      // The call is sent with an empty parameter array, not null.
      this.SendFlashCall("SetAndDisablePause", new CSharp2FlashParam[0]);
    }

    #endregion
  }
}
