/*
 * Wraps the option page Flash movie. Calls from the movie are dispatched by action name: close and
 * save are raised as the control's own events, and changepassword opens a modal password dialog.
 * In the other direction, FillDialog pushes the user name and the user's settings into the movie
 * as one typed function call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Priderex.MemoduxPlus.BL;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.GUI;
using Priderex.MemoduxPlus.DB.TypedViewClasses;
using Priderex.MemoduxPlus.Tools;



namespace Priderex.MemoduxPlus.GUI.Flash
{
    /// <summary>
    /// OptionPageControl encapsulates the OptionPage-Dialog which is loaded into the  MainFrame
    /// </summary>
    public class OptionPageControl : ContentControl
    {
        #region FLCloseClick EventHandler
        /// <summary>
        /// Represents the method that handles the FLCloseClick event.
        /// </summary>
        public delegate void FLCloseClickEventHandler(object sender, EventArgs e);
        #endregion

        #region FLCloseClick
        /// <summary>
        /// Occurrs when the flash file has a click on the 'Close'-button
        /// </summary>
        public event FLCloseClickEventHandler FLCloseClick;
        #endregion

        #region FLSaveClick EventHandler, FLSaveClick
        /// <summary>
        /// Represents the method that handles the FLSaveClick event.
        /// </summary>
        public delegate void FLSaveClickParameterisedClickEventHandler(object sender, FLParameterisedClickEventArgs e);
        
        /// <summary>
        /// Occurrs when the flash file has a click on the 'Save'-button
        /// </summary>
        public event FLSaveClickParameterisedClickEventHandler FLSaveClick;
        #endregion

        #region constructor, destructor

        /// <summary>
        /// OptionPageControl-Construktor
        /// </summary>
        public OptionPageControl()
        {
            InitializeComponent();
            
            // Loads the option page movie from the folder given by FlashFilePath once the
            // components exist.
            AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "OptionPage.swf";
        }
        #region InitializeComponent

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Initializes the components of the control
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
        #endregion

        #region implementation of base class OverridesContentControl

        /// <summary>
        /// Called when the flash file has a click on one of the buttons containing 
        /// following parameters: 
        /// area name determines where the new content will be displayed
        /// BLRelClassname the name of the class which shall be loaded
        /// </summary>
        public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList)
        {
            //Close-Button wurde geklickt
            if (strAction == "close" && FLCloseClick != null)
            {
                // The close event carries no data. Returning ends the dispatch, so no other action
                // name is tested.
                FLCloseClick(this, new System.EventArgs());
                return;
            }
            
            //Save-Button wurde geklickt
            if (strAction == "save" && FLSaveClick != null)
            {
                // Save forwards the area name, the class name and the parameter list as an array,
                // in the order the movie sent them.
                FLSaveClick(this, new FLParameterisedClickEventArgs(strAreaName, strClassName, strParameterList.ToArray()));
                return;
            }

            //Change password button clicked
            if (strAction == "changepassword")
            {
                // Opens the password dialog modally with this control as owner; the call blocks
                // until the dialog closes. Any action other than these three is ignored.
                PasswordPageForm oPassword = new PasswordPageForm();
                oPassword.ShowDialog(this);
                oPassword.Dispose();
            }

        }
        #endregion

        #region other macromedia flash interaction methods
        /// <summary>
        /// Übergibt den Benutzernamen und die Benutzereinstellungen an den Dialog
        /// </summary>
        public void FillDialog(string strUserName, int iTranslationdirection, int iArticulation, bool bTalk, bool bSound)
        {
            // The array order is the argument order of the movie function: the user name as a
            // string, translation direction and articulation as numbers, and talk and sound as
            // booleans. Each entry is tagged with its type for the conversion.
            string flashFunctionName = "FillDialog";
            CSharp2FlashParam[] oFlashParams = new CSharp2FlashParam[5];
            oFlashParams[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strUserName);
            oFlashParams[1] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iTranslationdirection);
            oFlashParams[2] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iArticulation);
            oFlashParams[3] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bTalk);
            oFlashParams[4] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bSound);
            
            SendFlashCall(flashFunctionName, oFlashParams);
        }
        #endregion
    }
}
