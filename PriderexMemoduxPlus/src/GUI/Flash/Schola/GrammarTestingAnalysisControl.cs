/*
 * Hosts the Flash movie for the analysis screen shown after grammar practice or a grammar test.
 * The constructor loads GrammarTestingAnalysis.swf from the schola folder under FlashFilePath.
 * Calls from the movie arrive in FlashCall, which turns the "navForward" action into the
 * FLNavigateForwardClick event carrying the area and class names and ignores every other action.
 * In the other direction, DisplayAnalysis sends the pensum text and both answer counts to the
 * movie in one call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.GUI.Flash.Schola
{
        /// <summary>
        /// A user control for displaying the learner a feedback about his
        /// grammar practice or grammar testing procedure.
        /// </summary>
        public class GrammarTestingAnalysisControl : Priderex.MemoduxPlus.GUI.Flash.ContentControl
        {
                /// <summary>
                /// Generates a new instance of a GrammarTestingAnalysisControl.
                /// </summary>
                public GrammarTestingAnalysisControl()
                {
                        // The designer setup runs before the movie path is assigned to the Flash
                        // property.
                        InitializeComponent();

                        // Flash-Movie laden
                        AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "schola//" + "GrammarTestingAnalysis.swf";
                }

                /// <summary>
                /// Only the action name decides the outcome; the area and class name are passed on
                /// unchanged so the subscriber can build the next form from them.
                /// </summary>
                public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList)
                {
                        if (strAction == "navForward")
                        {
                                // The null check avoids a NullReferenceException when no handler
                                // has subscribed; in that case the click has no effect.
                                if (FLNavigateForwardClick != null)
                                {
                                        FLNavigateForwardClick(this, new FLNavigateForwardClickEventArgs(strAreaName, strClassName));
                                }
                        }
                }

                #region Events

                #region FLNavigateForwardClick

                /// <summary>
                /// The handler for the FLNavigateForwardClick event.
                /// </summary>
                public delegate void FLNavigateForwardClickEventHandler(
                        object sender, FLNavigateForwardClickEventArgs e);

                /// <summary>
                /// Event to navigate forward from the Flash movie.
                /// </summary>
                public event FLNavigateForwardClickEventHandler FLNavigateForwardClick;

                #endregion

                #endregion

                #region Update Requests

                /// <summary>
                /// Packs the three values into a parameter array, in the order pensum, right
                /// answers, wrong answers, and sends them as one DisplayAnalysis call.
                /// </summary>
                public void DisplayAnalysis(string strPensum, int iRightAnswers, int iWrongAnswers)
                {

                        String strMethodName = "DisplayAnalysis";
                        CSharp2FlashParam[] localCSharp2FlashParam = new CSharp2FlashParam[3];

                        localCSharp2FlashParam[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strPensum);
                        // Both counts are passed as integers but tagged with the STRING parameter
                        // type, like the pensum text.
                        localCSharp2FlashParam[1] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, iRightAnswers);
                        localCSharp2FlashParam[2] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, iWrongAnswers);

                        SendComplexFlashCall(strMethodName, localCSharp2FlashParam);
                }
                #endregion

                #region Designer (no logic or event implementation below!)
                /// <summary>
                /// Required designer variable.
                /// </summary>
                private System.ComponentModel.IContainer components = null;

                /// <summary>
                /// Clean up any resources being used.
                /// </summary>
                protected override void Dispose(bool disposing)
                {
                        // Standard dispose pattern: the designer container is released only on an
                        // explicit Dispose, and the base class is always called so it can release
                        // the Flash host.
                        if (disposing)
                        {
                                if (components != null)
                                {
                                        components.Dispose();
                                }
                        }
                        base.Dispose(disposing);
                }

                #region Component Designer generated code
                /// <summary>
                /// Required method for Designer support - do not modify
                /// the contents of this method with the code editor.
                /// </summary>
                private void InitializeComponent()
                {
                        components = new System.ComponentModel.Container();
                        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                }
                #endregion
                #endregion
        }
}
