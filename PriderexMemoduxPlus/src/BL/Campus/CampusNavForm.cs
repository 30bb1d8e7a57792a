/*
 * Hosts the campus navigation movie and turns its three navigation events into page changes on the
 * main frame. Forward opens the class the movie names, and back opens the page NavigationHistory
 * reports as previous. Starting a lesson passes the movie's class name to ObjectFactory together
 * with an object array holding the first parameter.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.GUI.Flash.Campus;
using Priderex.MemoduxPlus.GUI;
using Priderex.MemoduxPlus.DB;


namespace Priderex.MemoduxPlus.BL.Campus
{
    /// <summary>
    /// Das Form für das Campus
    /// </summary>
    public class CampusNavForm : ContentForm
    {
        #region constructor, destructor

        private System.ComponentModel.IContainer components;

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
        #endregion

        #region InitializeComponent

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "CampusNavForm";
        }

        #endregion

        #region Konstruktor/Destruktor

        public CampusNavForm()
            : base(new CampusNavControl())
        {
            // The handlers are attached to the control that was passed to the base constructor,
            // once the components exist.
            InitializeComponent();

            (EmbeddedGUIControl as CampusNavControl).FLStartLessonParameterisedClick += new CampusNavControl.FLStartLessonParameterisedClickEventHandler(CampusNavForm_FLStartLessonParameterisedClick);
            (EmbeddedGUIControl as CampusNavControl).FLNavigateForwardClick += new CampusNavControl.FLNavigateForwardClickEventHandler(CampusNavForm_FLNavigateForwardClick);
            (EmbeddedGUIControl as CampusNavControl).FLNavigateBackClick += new CampusNavControl.FLNavigateBackClickEventHandler(CampusNavForm_FLNavigateBackClick);

            // Every main frame control is enabled on this page.
            MainFrame.Instance.EnableControlsAll(true);
            SmoothEnabled = false;
        }
        #endregion

        #region implementation of base class ContentControl
        /// <summary>
        /// Läd die Hintergrundgrafik für das CampusNavForm.
        /// </summary>
        public override void GetBackgroundImage()
        {
            BackgroundFileName = "Campus";
        }
        #endregion

        #region private methods
        /// <summary>
        /// Path through the campus modules
        /// </summary>
        private void CampusNavForm_FLNavigateForwardClick(object sender, FLNavigateForwardClickEventArgs e)
        {
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), true);
        }

        private void CampusNavForm_FLNavigateBackClick(object sender, EventArgs e)
        {  
            // Unlike the other two handlers, back passes false as the second SetLayout argument.
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(NavigationHistory.Instance.GetPreviousPage()), false);
        }

        private void CampusNavForm_FLStartLessonParameterisedClick(object sender, FLParameterisedClickEventArgs e)
        {
            // e.Parameter must hold at least one entry, because its first element is read without
            // a check.
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname, new object[]{e.Parameter[0]}), true);
        }

        public override string getHelpPage()
        {
            return "47";
        }
        #endregion
    }
}
