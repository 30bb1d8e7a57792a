/*
 * Hosts the Flash movie in which a learner picks a finite or endless practice session and relays
 * its actions to the application as events. FlashCall maps the action names navForward,
 * selectFinit and selectInfinit onto three events, passing along the area and class names and, for
 * the two selections, the parameters as an array. SetModus and SetShowSelectionVisible push state
 * the other way through SendFlashCall.
 */
using System.Collections.Generic;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.GUI.Flash.Schola
{
    /// <summary>
    /// Steuerelement zur Auswahl entweder der unendlichen Lektion oder einer finiten Lektion
    /// </summary>
    public class SelectFinitInfinitControl : ContentControl
    {
        private System.ComponentModel.IContainer components = null;

        #region Events

        public delegate void FLNavigateForwardClickEventHandler(object sender, FLNavigateForwardClickEventArgs e);

        /// <summary>
        /// Actionscript hat den "Übungseinheit beginnen"-Button geklickt
        /// </summary>
        public event FLNavigateForwardClickEventHandler FLNavigateForwardClick;

        public delegate void FLFinitClickEventHandler(object sender, FLParameterisedClickEventArgs e);

        /// <summary>
        /// Actionscript hat "Finite Übungseinheit auswählen"-Button geklickt
        /// </summary>
        public event FLFinitClickEventHandler FLFinitClick;

        public delegate void FLInfinitClickEventHandler(object sender, FLParameterisedClickEventArgs e);

        /// <summary>
        /// Actionscript hat "Unendliche Übungseinheit auswählen"-Button geklickt
        /// </summary>
        public event FLInfinitClickEventHandler FLInfinitClick;

        #endregion //Events


        public SelectFinitInfinitControl()
        {
            InitializeComponent();
            // The relative path is appended directly to FlashFilePath with no separator added
            // here, so the base path must end with one.
            AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "schola\\SelectFinitInfinit.swf";
        }


        #region Actionscript->CSharp

        /// <summary>
        /// Actions are matched by exact, case-sensitive string comparison, and any other action
        /// name is ignored without an error. The selection events copy the parameter list into a
        /// new array, so the list must not be null for them.
        /// </summary>
        public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList)
        {
            if (strAction == "navForward")
            {
                // Raising an event with no subscribers would throw a NullReferenceException, hence
                // the check before each invocation.
                if (FLNavigateForwardClick != null)
                {
                    FLNavigateForwardClick(this, new FLNavigateForwardClickEventArgs(strAreaName, strClassName));
                }
            }
            else if (strAction == "selectFinit")
            {
                if (FLFinitClick != null)
                {
                    FLFinitClick(this, new FLParameterisedClickEventArgs(strAreaName, strClassName, strParameterList.ToArray()));
                }
            }
            else if (strAction == "selectInfinit")
            {
                if (FLInfinitClick != null)
                {
                    FLInfinitClick(this, new FLParameterisedClickEventArgs(strAreaName, strClassName, strParameterList.ToArray()));
                }
            }
        }

        #endregion //Actionscript->CSharp

        #region CSharp -> Actionscript

        public void SetModus(string strModus)
        {
            SendFlashCall("SetModus", new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strModus));
        }

        public void SetShowSelectionVisible(bool bVisible)
        {
            SendFlashCall("SetShowSelectionVisible", new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, bVisible));
        }
 
        #endregion //CSharp -> Actionscript

        /// <summary>
        /// Components are released only on an explicit dispose with disposing true, not from a
        /// finalizer; the base dispose always runs.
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
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
