/*
 * Hosts the Schola grammar Flash movie and relays its navigation clicks. The constructor loads
 * ScholaGrammar.swf from the schola folder under FlashFilePath. FlashCall turns the movie's end,
 * navForward and navBack actions into the three events, and SetShowSelectionVisible sends a
 * setting back into the movie through SendFlashCall.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.GUI.Flash;

namespace Priderex.MemoduxPlus.GUI.Flash.Schola
{
	public class ScholaGrammarControl : ContentControl
	{
        public delegate void FLEndClickEventHandler         (object sender, FLNavigateForwardClickEventArgs e);
        public delegate void FLNavigateBackClickEventHandler (object sender, FLNavigateForwardClickEventArgs e);
        public delegate void FLNavigateForwardClickEventHandler (object sender, FLNavigateForwardClickEventArgs e);

        public event FLEndClickEventHandler         FLEndClick;
        public event FLNavigateForwardClickEventHandler FLNavigateForwardClick;
        public event FLNavigateBackClickEventHandler    FLNavigateBackClick;
	    
        /// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;
        
        public ScholaGrammarControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "schola\\ScholaGrammar.swf";
        }

       

        /// <summary>
        /// Matches strAction exactly and case-sensitively; unknown actions are ignored, and an
        /// event without subscribers is skipped. All three events get the area and class names in
        /// FLNavigateForwardClickEventArgs, and strParameterList is not used.
        /// </summary>
        public override void FlashCall(string strAreaName, string strClassName, string strAction,
                                       List<string> strParameterList)
        {
            if (strAction == "end")
                if (FLEndClick != null)
                    FLEndClick(this, new FLNavigateForwardClickEventArgs(strAreaName, strClassName));
            if (strAction == "navForward")
                if (FLNavigateForwardClick != null)
                    FLNavigateForwardClick(this, new FLNavigateForwardClickEventArgs(strAreaName, strClassName));
            if (strAction == "navBack")
                if (FLNavigateBackClick != null)
                    FLNavigateBackClick(this, new FLNavigateForwardClickEventArgs(strAreaName, strClassName));
        }

        /// <summary>
        /// Sends one parameter under the SetShowSelectionVisible key; the bool is passed with the
        /// STRING parameter type.
        /// </summary>
        public void SetShowSelectionVisible(bool bVisible)
        {
            const string strFlKey = "SetShowSelectionVisible";
            var cParams = new CSharp2FlashParam[1];
            cParams[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, bVisible);

            SendFlashCall(strFlKey, cParams);
        }

        protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on explicit disposal; the base class Dispose
			// always runs.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion
	}
}
