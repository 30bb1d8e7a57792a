/*
 * Hosts the subject category selection movie, configures it and relays its actions. The owning
 * form sets it up by calling the Set methods and FillSelectionList, each of which sends one named
 * command with string or boolean parameters. FlashCall turns the movie's startLesson, end and
 * selectList actions into .NET events. Because every setter sends a separate call, the movie only
 * shows the state that has been pushed to it after it loads.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Priderex.MemoduxPlus.BL;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.GUI.Events;
using FlashCall2FSCommand = Priderex.MemoduxPlus.GUI.Flash;

namespace Priderex.MemoduxPlus.GUI.Flash.Campus
{
    public class SelectSubjectControl : ContentControl
    {
        #region Delegates

        public delegate void FLStartLessonParameterisedClickEventHandler(object sender, FLParameterisedClickEventArgs e);

        /// <summary>
        /// Event wird beim Abschluss einer Lektion ausgeführt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void FLLessonEndClickEventHandler(object sender, FLLessonEndClickEventArgs e);

		/// <summary>
		/// Unlike the other delegates, this one takes no sender argument.
		/// </summary>
		public delegate void FLSelectListEventHandler(FLParameterisedClickEventArgs e);

        #endregion

        private System.ComponentModel.IContainer components;

        #region Eventhandlers

        public event FLStartLessonParameterisedClickEventHandler FLStartLessonParameterisedClick;
        public event FLLessonEndClickEventHandler FLLessonBackClick;
        public event FLSelectListEventHandler FLSelectList;

        #endregion

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion

        /// <summary>
        /// Creates a new Flash Wrapper. This Init-Method has to get called whenever
        /// a Flash-Based-Page is showed.
        /// </summary>
        public SelectSubjectControl()
        {
            //
            // Erforderlich für die Unterstützung des Windows Form-Designers
            //
            InitializeComponent();
            // The path is built only after InitializeComponent has set up the designer container.
            AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + @"campus//SelectSubject.swf";
        }

        /// <summary>
        /// startLesson reads six parameters by position, so the movie must send at least six, or
        /// indexing throws. selectList reads one parameter. Unmatched actions, or actions with no
        /// subscriber, are ignored.
        /// </summary>
        public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList)
        {
            if (strAction == "startLesson" && FLStartLessonParameterisedClick != null)
                    FLStartLessonParameterisedClick(this, new FLParameterisedClickEventArgs(strAreaName, strClassName, strParameterList[0], strParameterList[1], strParameterList[2], strParameterList[3], strParameterList[4], strParameterList[5]));
            else if (strAction == "end" && FLLessonBackClick != null)
                FLLessonBackClick(this, new FLLessonEndClickEventArgs(strAreaName, strClassName));
            else if (strAction == "selectList" && FLSelectList != null)
                FLSelectList(new FLParameterisedClickEventArgs("","",strParameterList[0]));
        }

        #region Methods

        /// <summary>
        /// Every item must be a CampusCategorie; any other type throws InvalidCastException at the
        /// cast. Names are sent in list order, one string per item. An empty list sends the call
        /// with no parameters.
        /// </summary>
        public void FillSelectionList(IList oIList)
        {
            FlashCall2FSCommand.CSharp2FlashParam[] oParams = new FlashCall2FSCommand.CSharp2FlashParam[oIList.Count];

            for (int i = 0; i < oParams.Length; ++i)
				oParams[i] = new FlashCall2FSCommand.CSharp2FlashParam(FlashCall2FSCommand.CSharp2FlashParam.ParamType.STRING, ((CampusCategorie)oIList[i]).Name);

            SendFlashCall("FillSelectionList", oParams);
        }

        /// <summary>
        /// The flag is sent as the string "true" or "false", not as a BOOLEAN parameter, so the
        /// movie receives text.
        /// </summary>
        public void SetMultiSelect(bool bIsMultiselect)
        {
            if (bIsMultiselect)
                SendFlashCall("SetMultiSelect", new FlashCall2FSCommand.CSharp2FlashParam(FlashCall2FSCommand.CSharp2FlashParam.ParamType.STRING, "true"));
            else
                SendFlashCall("SetMultiSelect", new FlashCall2FSCommand.CSharp2FlashParam(FlashCall2FSCommand.CSharp2FlashParam.ParamType.STRING, "false"));
        }

        /// <summary>
        /// Like SetMultiSelect, this sends the flag as the text "true" or "false".
        /// </summary>
        public void SetModeSelectable(bool bIsModeSelectable)
        {
            if (bIsModeSelectable)
                SendFlashCall("SetModeSelectable", new FlashCall2FSCommand.CSharp2FlashParam(FlashCall2FSCommand.CSharp2FlashParam.ParamType.STRING, "true"));
            else
                SendFlashCall("SetModeSelectable", new FlashCall2FSCommand.CSharp2FlashParam(FlashCall2FSCommand.CSharp2FlashParam.ParamType.STRING, "false"));
        }

        #endregion

		internal void SetSessiontype(string strSessiontype)
		{
			SendFlashCall("SetSessiontype", new FlashCall2FSCommand.CSharp2FlashParam(FlashCall2FSCommand.CSharp2FlashParam.ParamType.STRING, strSessiontype));
		}

		internal void SetHeader(string strHeader)
		{
			SendFlashCall("SetHeader", new FlashCall2FSCommand.CSharp2FlashParam(FlashCall2FSCommand.CSharp2FlashParam.ParamType.STRING, strHeader));
		}

		internal void SetInstruction(string strInstruction)
		{
			SendFlashCall("SetInstruction", new FlashCall2FSCommand.CSharp2FlashParam(FlashCall2FSCommand.CSharp2FlashParam.ParamType.STRING, strInstruction));
		}

		/// <summary>
		/// Unlike the string setters, this sends three BOOLEAN parameters through
		/// SendComplexFlashCall. They are positional, in P, W, S order, so swapping the arguments
		/// changes which subselection the movie shows.
		/// </summary>
		internal void SetSubselectionVisibility(bool bSubselectionP, bool bSubselectionW, bool bSubselectionS)
		{
			SendComplexFlashCall("SetSubselectionVisibility", 
				new FlashCall2FSCommand.CSharp2FlashParam(FlashCall2FSCommand.CSharp2FlashParam.ParamType.BOOLEAN, bSubselectionP),
				new FlashCall2FSCommand.CSharp2FlashParam(FlashCall2FSCommand.CSharp2FlashParam.ParamType.BOOLEAN, bSubselectionW),
				new FlashCall2FSCommand.CSharp2FlashParam(FlashCall2FSCommand.CSharp2FlashParam.ParamType.BOOLEAN, bSubselectionS));
		}
	}
}
