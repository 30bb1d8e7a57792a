/*
 * Wraps the Flash movie for choosing word classes: it turns the movie's callbacks into .NET events
 * and sends settings back into the movie. FlashCall receives each action name from the movie and
 * raises the matching event. The methods under CALLS TO FLASH push the mode, the visible word
 * classes, the selection visibility and the expert mode into the movie.
 */
using System;
using System.Collections.Generic;
using Priderex.MemoduxPlus.GUI.Events;
using System.Windows.Forms;

namespace Priderex.MemoduxPlus.GUI.Flash.Schola
{
    /// <summary>
    /// Summary description for WordClassSelectionControl.
    /// </summary>
    public class WordClassSelectionControl : ContentControl
    {
        #region attributes
        private System.ComponentModel.IContainer components;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        public WordClassSelectionControl()
        {
            InitializeComponent();
            // The movie path is built from FlashFilePath plus a relative path inside it.
            this.AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "schola\\WordClassSelection.swf";
        }

        #region events

        #region FLNavigateParameterisedForwardClick
        /// <summary>
        /// Raised for the action "navForwardParam" and carries the movie's parameters.
        /// </summary>
        public delegate void FLNavigateParameterisedForwardClickEventHandler(System.Object sender, FLParameterisedClickEventArgs e);
        public event FLNavigateParameterisedForwardClickEventHandler FLNavigateParameterisedForwardClick;
        #endregion

        #region FLNavigateDependClick
        /// <summary>
        /// Raised for "DependNav"; it uses the same argument type as the parameterised forward
        /// event.
        /// </summary>
        public delegate void FLNavigateDependClickEventHandler(System.Object sender, FLParameterisedClickEventArgs e);
        public event FLNavigateDependClickEventHandler FLNavigateDependClick;
        #endregion

        #region FLNavigateForwardClik
        /// <summary>
        /// Raised for "navForward" and carries only the area and class name.
        /// </summary>
        public delegate void FLNavigateForwardClickEventHandler(System.Object sender, FLNavigateForwardClickEventArgs e);
        public event FLNavigateForwardClickEventHandler FLNavigateForwardClick;
        #endregion

        #region FLExpertClick
        /// <summary>
        /// Raised for "ExpertSelected"; the area and class name are empty strings, so only the
        /// parameters are passed.
        /// </summary>
        public delegate void FLExpertClickEventHandler(System.Object sender, FLParameterisedClickEventArgs e);
        public event FLExpertClickEventHandler FLExpertClick;
        #endregion

        /// <summary>
        /// Each action is matched against an exact, case-sensitive string. An unknown action raises
        /// nothing, and an event with no subscribers is skipped. For the parameterised events,
        /// strParameterList is converted with ToArray, so it must not be null for those actions.
        /// </summary>
        public override void FlashCall(String strAreaName, String strClassName, String strAction, List<String> strParameterList)
        {
            if (strAction == "navForwardParam")
            {
                if (FLNavigateParameterisedForwardClick != null)
                {
                    FLNavigateParameterisedForwardClick(this, new FLParameterisedClickEventArgs(strAreaName, strClassName, strParameterList.ToArray()));
                }
            }

            if (strAction == "navForward")
            {
                if (FLNavigateForwardClick != null)
                {
                    FLNavigateForwardClick(this, new FLNavigateForwardClickEventArgs(strAreaName, strClassName));
                }
            }

            if (strAction == "DependNav")
            {
                if (FLNavigateDependClick != null)
                {
                    FLNavigateDependClick(this, new FLParameterisedClickEventArgs(strAreaName, strClassName, strParameterList.ToArray()));
                }
            }

            if (strAction == "ExpertSelected")
            {
                if (FLExpertClick != null)
                {
                    FLExpertClick(this, new FLParameterisedClickEventArgs("", "", strParameterList.ToArray()));
                }
            }
        }
        #endregion
        
        #region CALLS TO FLASH

        public void SetModus(String strModus)
        {
            SendFlashCall("SetModus", new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strModus));
        }

        /// <summary>
        /// The four flags are sent in the order adjective, pronoun, substantiv, verb, and each is
        /// typed as STRING.
        /// </summary>
        public void SetVisibleWordClasses(Boolean bAdjectiveVisible, Boolean bPronounVisible, Boolean bSubstantivVisible, Boolean bVerbVisible)
        {
            SendFlashCall("SetVisibleWordClasses",
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, bAdjectiveVisible),
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, bPronounVisible),
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, bSubstantivVisible),
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, bVerbVisible));
        }

        public void SetShowSelectionVisible(Boolean bVisible)
        {
            SendFlashCall("SetShowSelectionVisible",
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, bVisible));
        }

        /// <summary>
        /// Unlike the other calls, this one goes through SendComplexFlashCall and types its flag as
        /// BOOLEAN.
        /// </summary>
        public void SelectExpertMode(bool bExpert)
        {
            SendComplexFlashCall("SelectExpertMode",
                    new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bExpert));
        }
        #endregion
    }
}
