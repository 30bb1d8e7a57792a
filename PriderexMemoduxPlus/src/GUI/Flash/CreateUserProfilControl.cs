/*
 * Embeds the Flash screen for creating a user profile and turns its calls into .NET events.
 * FlashCall dispatches on the action name to FLAddUser, FLAboutClick or FLCloseAppClick, while
 * FillSeries and SetFocus call back into the Flash movie.
 */
using Priderex.MemoduxPlus.GUI.Events;
namespace Priderex.MemoduxPlus.GUI.Flash
{
    public class CreateUserProfilControl : ContentControl
    {
        private System.ComponentModel.IContainer components;

        public delegate void FLAddUserEventHandler(object sender, FLAddUserEventArgs e);
        public event FLAddUserEventHandler FLAddUser;

        public delegate void FLCloseAppClickEventHandler(object sender, System.EventArgs e);
        public event FLCloseAppClickEventHandler FLCloseAppClick;

        public delegate void FLAboutClickEventHandler(object sender, System.EventArgs e);
        public event FLAboutClickEventHandler FLAboutClick;

        public CreateUserProfilControl()
        {
            InitializeComponent();
            AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "CreateUserProfil.swf";
        }


        public override void FlashCall(string strAreaName, string strClassName, string strAction, System.Collections.Generic.List<string> strParameterList)
        {
            // Action names are matched case-sensitively and any other action is ignored. Each
            // event is raised only when it has a subscriber.
            if (strAction == "addUser")
            {
                if (FLAddUser != null)
                {
                    // addUser expects at least four parameters; with fewer, the list indexer
                    // throws ArgumentOutOfRangeException. The class name from Flash is passed on
                    // along with them.
                    FLAddUser(this, new FLAddUserEventArgs(strClassName, strParameterList[0], strParameterList[1],
                        strParameterList[2], strParameterList[3]));
                }
            }
            else if (strAction == "About")
            {
                if (FLAboutClick != null)
                {
                    FLAboutClick(this, new System.EventArgs());
                }
            }
            else if (strAction == "closeApp")
            {
                if (FLCloseAppClick != null)
                {
                    FLCloseAppClick(this, new System.EventArgs());
                }
            }
        }

        public void FillSeries(string strSeries)
        {
            string strFunctionName = "FillSeries";
            // Passes the series text to the movie's FillSeries function as a single string
            // parameter.
            SendFlashCall(strFunctionName, new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strSeries));
        }

        public void SetFocus()
        {
            string strFunctionName = "SetFocus";
            SendFlashCall(strFunctionName);
        }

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
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "CreateUserProfilControl";
        }
    }
}
