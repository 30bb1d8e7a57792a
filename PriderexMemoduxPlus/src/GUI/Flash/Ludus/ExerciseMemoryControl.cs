/*
 * Hosts the memory card movie and relays calls between it and the host program. The constructor
 * points the inherited player at the movie file. FlashCall turns actions sent up by the movie into
 * the two .NET events. The remaining public methods push commands down by method name with typed
 * parameters, through the inherited send helpers. The control keeps no game state of its own, so
 * deciding which cards to turn or mark is left to whoever handles FLCardClicked.
 */
namespace Priderex.MemoduxPlus.GUI.Flash.Ludus {

    /// <summary>
    /// Summary description for ExerciseMemoryControl.
    /// </summary>
    public class ExerciseMemoryControl : ContentControl {

        public delegate void FLNavigateForwardClickEventHandler(object sender, Priderex.MemoduxPlus.GUI.Events.FLNavigateForwardClickEventArgs e);
        public delegate void FLCardClickedEventHandler(object sender, Priderex.MemoduxPlus.GUI.Events.FLParameterisedClickEventArgs e);
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

        public ExerciseMemoryControl():base() {
            InitializeComponent();

            // Wir sind in diesem Control innerhalb von CSharp, das bedeutet: hard-coded den Link angeben!
            AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "Ludus//ExerciseMemory.swf";
        }
        
        public event FLNavigateForwardClickEventHandler FLNavigateForwardClick;
        public event FLCardClickedEventHandler FLCardClicked;
	
        /// <summary>
        /// Actions are matched by exact, case-sensitive string comparison. An unknown action, or a
        /// known one with no subscriber, is dropped without error.
        /// </summary>
        public override void FlashCall(string strAreaName, string strClassName, string strAction, System.Collections.Generic.List<string> strParameterList) {
            if (strAction == "navForward" && FLNavigateForwardClick != null) {
                FLNavigateForwardClick(this, new Priderex.MemoduxPlus.GUI.Events.FLNavigateForwardClickEventArgs(strAreaName, strClassName));
                return;
            }
            // A card click forwards only the first parameter, with empty area and class names. The
            // movie must send at least one parameter, since an empty list makes the index throw
            // ArgumentOutOfRangeException.
            if (strAction == "cardClicked" && FLCardClicked != null) {
                FLCardClicked(this, new Priderex.MemoduxPlus.GUI.Events.FLParameterisedClickEventArgs("", "", new string[] { strParameterList[0] }));
            }
        }

        /// <summary>
        /// Card count and column count travel together in one call, in that order, so swapping the
        /// arguments changes what the movie reads in each slot.
        /// </summary>
        public void GenerateCards(int iNumberOfCards, int iNumberOfColumns) {
            string strMethodName = "GenerateCards";
            SendComplexFlashCall(strMethodName, new Flash.CSharp2FlashParam(Flash.CSharp2FlashParam.ParamType.NUMBER, iNumberOfCards), new Flash.CSharp2FlashParam(Flash.CSharp2FlashParam.ParamType.NUMBER, iNumberOfColumns));
        }

        public void FillStaticTexts(string strLessonText) {
            string strMethodName = "FillStaticTexts";
            SendFlashCall(strMethodName, new Flash.CSharp2FlashParam(Flash.CSharp2FlashParam.ParamType.STRING, strLessonText));
        }

        /// <summary>
        /// A single-parameter command goes through SendFlashCall, while the two-parameter commands
        /// use SendComplexFlashCall.
        /// </summary>
        public void TurnToBack(int iCardNumber) {
            string strMethodName = "TurnToBack";
            SendFlashCall(strMethodName, new Flash.CSharp2FlashParam(Flash.CSharp2FlashParam.ParamType.NUMBER, iCardNumber));
        }
        public void TurnToFront(int iCardNumber, string strCardText) {
            string strMethodName = "TurnToFront";
            SendComplexFlashCall(strMethodName, new Flash.CSharp2FlashParam(Flash.CSharp2FlashParam.ParamType.NUMBER, iCardNumber), new Flash.CSharp2FlashParam(Flash.CSharp2FlashParam.ParamType.STRING, strCardText));
        }

        /// <summary>
        /// The sound setting travels with every SetCorrect call, because the control stores no
        /// sound preference of its own.
        /// </summary>
        public void SetCorrect(int iCardNumber, bool bSoundsOn) {
            string strMethodName = "SetCorrect";
            SendComplexFlashCall(strMethodName, new Flash.CSharp2FlashParam(Flash.CSharp2FlashParam.ParamType.NUMBER, iCardNumber), new Flash.CSharp2FlashParam(Flash.CSharp2FlashParam.ParamType.BOOLEAN, bSoundsOn));
        }
        
    }
}
