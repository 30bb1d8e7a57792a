using System.ComponentModel;
using System.Windows.Forms;
using Priderex.MemoduxPlus.GUI.Events;
using System;
using System.Collections.Generic;
namespace Priderex.MemoduxPlus.GUI.Flash.Campus
{
	/// <summary>
	/// Flash-Steuerelement für die Navigationsleiste in Campus-Bereich Wörter lernen > Lektionen
	/// </summary>
	public class LearnWordmeaningLessonsNavControl : ContentControl
	{
		private System.ComponentModel.IContainer components;

		public delegate void FLNavigateBackClickEventHandler(object sender, EventArgs e);
		/// <summary>
		/// Eventscreateing frame for instanzing a new event handler.
		/// </summary>
		/// <param name="sender">sender object</param>
		/// <param name="e">FLNavigateForwardClickEventArgs</param>
		public delegate void FLNavigateForwardClickEventHandler(object sender, FLNavigateForwardClickEventArgs e);
		public delegate void FLStartLessonParameterisedClickEventHandler(object sender, FLParameterisedClickEventArgs e);
		public event FLStartLessonParameterisedClickEventHandler FLStartLessonParameterisedClick;
		public event FLNavigateForwardClickEventHandler FLNavigateForwardClick;
		public event FLNavigateBackClickEventHandler FLNavigateBackClick;
		public LearnWordmeaningLessonsNavControl()
		{
			InitializeComponent();
			
			//Navigationsleiste laden
			this.AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + @"Campus\LearnWordmeaningLessons.swf";
		}

		public override void FlashCall(string strAreaName, string strClassName, string strAction, List<String> strParameterList)
		{
			switch(strAction)
			{
				case "navForward":
					if (this.FLNavigateForwardClick != null)
					{
						this.FLNavigateForwardClick(this, new FLNavigateForwardClickEventArgs(strAreaName, strClassName));//Forward Event auslösen
						return; // Break from function
					}
					break;
				case "navBack":
					if (this.FLNavigateBackClick != null)
					{
						this.FLNavigateBackClick(this, new EventArgs());
						return; // Break from function
					}
					break;
            case "startLesson":
                if (this.FLStartLessonParameterisedClick != null)
                {
                    this.FLStartLessonParameterisedClick(this, new FLParameterisedClickEventArgs(strAreaName, strClassName, new string[] { strParameterList[0] }));
                    return; // Break from function
                }
                break;
			}
		}
		
		public void SetWortbildungsübungenVisible(bool bVisible)
		{
			SendComplexFlashCall("SetWortbildungsübungenVisible", new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING,bVisible.ToString()));
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Vom Windows Form Designer generierter Code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			//
			// FlashControl
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion
	}
}
