/*
 * Validates the sign-up input from the embedded control. When the input passes, it creates a user
 * for the chosen series, makes that user current and switches to the page the control names. The
 * constructor fills the control with the series title, taking the series code from
 * ResourcesLocations or a fixed default. The main frame buttons are set only once the form is
 * shown. Closing returns to the previous page, or sends a close request when there is none.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.GUI.Flash;
using Priderex.MemoduxPlus.GUI.CSharp;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.BL
{
	/// <summary>
	/// This BLForm add a new user to the application and saves him to the database.
	/// </summary>
	public class CreateUserProfilForm : ContentForm
	{
		#region VariableDeclaration
		static private Logger logger = Logger.getLogger(new CreateUserProfilForm());
		private System.ComponentModel.IContainer components = null;
		#endregion VariableDeclaration

		public CreateUserProfilForm() : base(new CreateUserProfilControl())
		{
			InitializeComponent();

			((CreateUserProfilControl) this.EmbeddedGUIControl).FLCloseAppClick += new CreateUserProfilControl.FLCloseAppClickEventHandler(this.CreateUserProfilForm_FLCloseAppClick);
			((CreateUserProfilControl) this.EmbeddedGUIControl).FLAddUser += new CreateUserProfilControl.FLAddUserEventHandler(this.CreateUserProfilForm_FLAddUser);
			((CreateUserProfilControl) this.EmbeddedGUIControl).FLAboutClick += new Priderex.MemoduxPlus.GUI.Flash.CreateUserProfilControl.FLAboutClickEventHandler(CreateUserProfilForm_FLAboutClick);

			string strSeriesCode = ResourcesLocations.GetSeriesCode();
			// A null or empty series code falls back to the built-in default.
			if (null == strSeriesCode || strSeriesCode.Length == 0)
				strSeriesCode = "LmF";

			SeriesEntity oSerieBean = ObjectLoader.loadSerieCode(strSeriesCode);

			((CreateUserProfilControl)this.EmbeddedGUIControl).FillSeries(oSerieBean.Title);

			this.Shown += new EventHandler(CreateUserProfilForm_Shown);


		}

		private void CreateUserProfilForm_Shown(object sender, EventArgs e)
		{//we must set the controls here because in Ctor wway do not have access to MainFram controls because of the form creation order
			// Enable/Disable Navigation, Help and OK buttons
			MainFrame.Instance.EnableControls( false, false, false, false, false, true);
		}
		
		public override void GetBackgroundImage()
		{
			this.BackgroundFileName = "Home";
		}		

		private void CreateUserProfilForm_FLAboutClick(object sender, EventArgs e)
		{
			AboutForm oAboutForm = new AboutForm();
			oAboutForm.ShowDialog(this);
			oAboutForm.Dispose();
		}

		private void CreateUserProfilForm_FLAddUser(object sender, FLAddUserEventArgs e)
		{
			// Checks run in this order: empty name, name over 50 characters, password over 50,
			// password and repeat differing, name already taken. Each failure shows a German
			// message and leaves the form open. A 50-character name passes; 51 characters is
			// rejected.
			if (e.Username.Equals(""))
			{
				MDMessageBox.Show(this, "Bitte gib einen Benutzernamen ein.", "Benutzername benötigt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			if (e.Username.Length > 50)
			{
				MDMessageBox.Show(this, "Der eingegebene Benutzername ist zu lang. Der Name darf aus maximal 50 Zeichen bestehen.", "Benutzername zu lang", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			if (e.Password.Length > 50)
			{
				MDMessageBox.Show(this, "Das eingegebene Passwort ist zu lang. Das Passwort darf aus maximal 50 Zeichen bestehen.", "Passwort zu lang", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			if (e.Password.Equals(e.PasswordRepeat))
			{
				// A user is created only when no user with this name can be loaded.
				UserBean oUser = ObjectLoader.loadUser(e.Username);
				if (null == oUser)
				{
					SeriesEntity oSerieBean = ObjectLoader.loadSerie(e.Serie);
					oUser = new UserBean(e.Username, e.Password, oSerieBean);
					// The new user becomes current before the lesson selection is loaded, because
					// that selection is then marked from this user's lessons.
					DataContainer.Instance.User = oUser;
					PensumSelectionForm.Instance.LoadLectionImages();
					PensumSelectionForm.Instance.SetLectionSelected(oUser.getLessons(), true);
															
					// Navigates to the class the control names in BLRelClassname, then re-enables
					// the lesson selection and the menu bar.
					MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), true);

					PensumSelectionForm.Instance.Enabled = true;
					MenubarForm.Instance.Enabled = true;
				}
				else
					MDMessageBox.Show(this, "Es gibt bereits einen Anwender mit dem Namen '" + e.Username + "'.", "Visum bereits vorhanden.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
				MDMessageBox.Show(this, "Das eingegebene Passwort und dessen Wiederholung stimmen nicht überein. Bitte gib das Passwort erneut ein.", "Passwort falsch eingegeben", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		private void CreateUserProfilForm_FLCloseAppClick(object sender, EventArgs e)
		{
			string strPreviousPage = NavigationHistory.Instance.GetPreviousPage();
			// With no navigation history there is nothing to go back to, so a close request is
			// sent instead.
			if(strPreviousPage == null)
				this.SendCloseRequest(this);
			else
				MainFrame.Instance.SetLayout(ObjectFactory.GetObject(strPreviousPage), false);
		}

		public override string getHelpPage()
		{
			return "126";
		}

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion


		#region Designer generated Code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "CreateUserProfilForm";
		}
		#endregion
	}
}
