/*
 * Hosts the about screen movie. The constructor loads it, and FlashCall turns the movie's close
 * and support actions into events. SetVersion and SetSupportURL each push a single string into the
 * movie.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace Priderex.MemoduxPlus.GUI.Flash
{
    using Priderex.MemoduxPlus.GUI;

    /// <summary>
    /// This is a Flash container class for the about control.<br>
    /// The .cs file contains the flash message reciever and flash control
    /// methods. The .swf file contains the UI (File u/i ->
    /// Flash/AboutControl/AboutControl.swf)
    /// </br>
    /// </summary>
    public class AboutControl : ContentControl
    {
        #region Constructors
        /// <summary>
        /// This delegate is shared by both events below; the about screen's events carry nothing
        /// beyond the sender.
        /// </summary>
        public delegate void FLCloseClickEventHandler(object sender, EventArgs e);
        private IContainer components;


        /// <summary>
        /// The designer container is released only on explicit disposal; the base call always
        /// follows.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
        #endregion

        #region Member

        /// <summary>
        /// Occurs when the user clicks the close button but doesn't logout.
        /// </summary>
        public event FLCloseClickEventHandler FLCloseClick;
        /// <summary>
        /// Occurs when the user goes to the support site.
        /// </summary>
        public event FLCloseClickEventHandler FLSupportClick;
        #endregion

        /// <summary>
        /// Creates a new AboutControl object.
        /// </summary>
        public AboutControl()
        {
            // The container is created before the movie path is assigned; the path is the base
            // FlashFilePath plus the about movie's file name.
            InitializeComponent();
            //About window
            AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "About.swf";
        }

        #region Flash Calls

        /// <summary>
        /// Interpretes a call from the Flash container.
        /// </summary>
        /// <param name="strAreaName"></param>
        /// <param name="strClassName"></param>
        /// <param name="strAction"></param>
        public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList)
        {
            // These are two separate checks, but the action names differ, so at most one event
            // fires per call. Parameters from the movie are ignored, and an unknown or
            // unsubscribed action does nothing.
            if (strAction == "close" && FLCloseClick != null)
            {
                FLCloseClick(this, new EventArgs());
            }
            if (strAction == "support" && FLSupportClick != null)
            {
                FLSupportClick(this, new EventArgs());
            }
        }

        /// <summary>
        /// Sets the Memodux Version.
        /// </summary>
        /// <param name="strVersion">i.e. v0.90</param>
        public void SetVersion(String strVersion)
        {
            // The version text is sent unchanged, for example "v0.90", so the caller must supply
            // any prefix or formatting.
            SendComplexFlashCall("SetVersion", new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strVersion));
        }

        public void SetSupportURL(String strSupportURL)
        {
            SendComplexFlashCall("SetSupportURL", new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strSupportURL));
        }
        #endregion
    }
}
