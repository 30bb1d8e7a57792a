/*
 * Hosts the grammar Flash movie and turns its navigation calls into .NET events for the page that
 * owns it, while SetShowSelectionVisible sends a visibility flag back to the movie.
 */
using System;
using System.Windows.Forms;

using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.BL.Schola;
using Priderex.MemoduxPlus.DB;

using System.Collections.Generic;

using Priderex.MemoduxPlus.BL;

namespace Priderex.MemoduxPlus.GUI.Flash.Schola {
	public class LearnGrammarControl : ContentControl {

		private System.ComponentModel.IContainer components;

		public delegate void FLNavigateParameterisedForwardClickEventHandler(object sender, FLParameterisedClickEventArgs e);
		public delegate void FLNavigateForwardClickEventHandler(object sender, FLNavigateForwardClickEventArgs e);

		public event FLNavigateParameterisedForwardClickEventHandler FLNavigateParameterisedForwardClick; 
		public event FLNavigateForwardClickEventHandler FLNavigateForwardClick;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}

		public LearnGrammarControl() {
			InitializeComponent();
			// The path is built by plain concatenation, so FlashFilePath must end with a path
			// separator.
			this.AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + @"schola\LearnGrammar.swf";
		}


		/// <summary>
		/// Actions without a subscriber, and any other action names, are ignored. For
		/// navForwardParam only the first parameter is passed on, so the list must not be empty.
		/// </summary>
		public override void FlashCall(string strAreaName, string strClassName, string strAction, List<String> strParameterList) {
			if (strAction == "navForwardParam" && this.FLNavigateParameterisedForwardClick != null) {
				this.FLNavigateParameterisedForwardClick(this, new FLParameterisedClickEventArgs(strAreaName, strClassName, new string[] { strParameterList[0] }));
			}
			else if (strAction == "navForward" && this.FLNavigateForwardClick != null) {
				this.FLNavigateForwardClick(this, new FLNavigateForwardClickEventArgs(strAreaName, strClassName));
			}
		}


		///<summary>Sets show selection visible</summary>
		public void SetShowSelectionVisible(bool bVisible) {
			// The bool flag is sent with the STRING parameter type.
			SendFlashCall("SetShowSelectionVisible", new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, bVisible));
		}
	}
}
