/*
 * Hosts the Flash movie for choosing learning groups and exchanges the selection with it. The
 * constructor loads LearnGroupSelection.swf. Callers fill the movie through SetModus,
 * SetWordClass, ShowLearnGroups, SetSelectedLearnGroupIndices and SetShowSelectionVisible, each of
 * which packs its values into CSharp2FlashParam entries and calls SendFlashCall with the matching
 * key. The movie's replies arrive in FlashCall, which turns apply, discard and DependNav into the
 * three events.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.GUI.Flash.Schola
{
	public class LearnGroupSelectionControl : ContentControl
	{
        /// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;
        
        public delegate void FLApplySelectionForwardClickEventHandler(object sender, FLParameterisedClickEventArgs e);
        public delegate void FLDiscardSelectionForwardClickEventHandler(object sender, FLNavigateForwardClickEventArgs e);
        public delegate void FLNavigateBackClickEventHandler(object sender, FLParameterisedClickEventArgs e);
        
        public event FLApplySelectionForwardClickEventHandler FLApplySelectionForwardClick;
	    public event FLDiscardSelectionForwardClickEventHandler FLDiscardSelectionForwardClick;
        public event FLNavigateBackClickEventHandler FLNavigateBackClick;


	    public LearnGroupSelectionControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "schola\\LearnGroupSelection.swf";
        }

        /// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

        /// <summary>
        /// Matching is exact and case-sensitive, and an event without subscribers is skipped. apply
        /// forwards every parameter from the movie as an array, and discard forwards only the area
        /// and class names. DependNav forwards just the first parameter, so it needs at least one,
        /// or the list indexer throws.
        /// </summary>
        public override void FlashCall(string strAreaName, string strClassName, string strAction,
                                       List<string> strParameterList)
        {
            if (strAction == "apply")
                if (FLApplySelectionForwardClick != null)
                    FLApplySelectionForwardClick(this, new FLParameterisedClickEventArgs(strAreaName, strClassName, strParameterList.ToArray()));
            if (strAction == "discard")
                if (FLDiscardSelectionForwardClick != null)
                    FLDiscardSelectionForwardClick(this,
                                                   new FLNavigateForwardClickEventArgs(strAreaName, strClassName));
            if (strAction == "DependNav")
                if (FLNavigateBackClick != null)
                    FLNavigateBackClick(this, new FLParameterisedClickEventArgs(strAreaName, strClassName, new string[] { strParameterList[0] }));
        }
        
        /// <summary>
        /// Sends the mode text unchanged as a single STRING parameter under the SetModus key.
        /// </summary>
        public void SetModus(string strModus)
        {
            const string strFlKey = "SetModus";
            var cParams = new CSharp2FlashParam[1];
            cParams[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strModus);

            SendFlashCall(strFlKey, cParams);
        }

        /// <summary>
        /// Same single-parameter pattern as SetModus, under the SetWordClass key.
        /// </summary>
        public void SetWordClass(string strWordClass)
        {
            const string strFlKey = "SetWordClass";
            var cParams = new CSharp2FlashParam[1];
            cParams[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strWordClass);

            SendFlashCall(strFlKey, cParams);
        }

        /// <summary>
        /// Sends one STRING parameter per group, its title, in list order; an empty list sends the
        /// call with no parameters.
        /// </summary>
        public void ShowLearnGroups(List<LearnGroupBean> oLearnGroups)
        {
            var cParams = new CSharp2FlashParam[oLearnGroups.Count];
            for (int i = 0; i < cParams.Length; i++)
            {
                cParams[i] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, oLearnGroups[i].getLearngroupTitle());
            }

            SendFlashCall("ShowLearnGroups", cParams);
        }

        /// <summary>
        /// Passes the bool with the STRING parameter type, as the grammar control does.
        /// </summary>
        public void SetShowSelectionVisible(bool bVisible)
        {
            const string strFlKey = "SetShowSelectionVisible";
            var cParams = new CSharp2FlashParam[1];
            cParams[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, bVisible);

            SendFlashCall(strFlKey, cParams);
        }
	    
        /// <summary>
        /// Sends each index as a NUMBER parameter, keeping list order; an empty list sends the call
        /// with no parameters.
        /// </summary>
        public void SetSelectedLearnGroupIndices(List<int> oLearnGroupIndices)
        {
            var cParams = new CSharp2FlashParam[oLearnGroupIndices.Count];
            for (int i = 0; i < cParams.Length; i++)
            {
                cParams[i] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, oLearnGroupIndices[i]);
            }

            SendFlashCall("SetSelectedLearnGroupIndices", cParams);
        }
	}
}
