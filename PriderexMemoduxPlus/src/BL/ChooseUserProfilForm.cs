/*
 * Lets the learner choose, delete or create a profile on the start screen, and logs the chosen
 * profile in. The constructor wires the embedded Flash control's events to the handlers below and
 * fills the profile list from ObjectLoader.loadUser(). Each handler then works through shared
 * singletons: MainFrame swaps the visible screen, DataContainer holds the logged-in user, and
 * PensumSelectionForm and MenubarForm are prepared before the next screen is shown. Deleting the
 * last remaining profile sends the learner straight to the profile creation screen.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Priderex.MemoduxPlus.GUI.CSharp;
using Priderex.MemoduxPlus.GUI.Flash;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.DB;
using System.Collections;

namespace Priderex.MemoduxPlus.BL
{
	/// <summary>
	/// Summary description for ChooseUserProfilForm.
	/// </summary>
	public class ChooseUserProfilForm : ContentForm
	{
		private System.ComponentModel.IContainer components;

		public ChooseUserProfilForm(): base(new ChooseUserProfilControl())
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			((ChooseUserProfilControl)this.EmbeddedGUIControl).FLCloseAppClick += new ChooseUserProfilControl.FLCloseAppClickEventHandler(this.ChooseUserProfilForm_FLCloseAppClick);
			((ChooseUserProfilControl)this.EmbeddedGUIControl).FLLoginClick += new ChooseUserProfilControl.FLLoginClickEventHandler(this.ChooseUserProfilForm_FLLoginClick);
			((ChooseUserProfilControl)this.EmbeddedGUIControl).FLCreateUserProfilClick += new ChooseUserProfilControl.FLNavigateForwardClickEventHandler(this.ChooseUserProfilForm_FLCreateUserProfilClick);
			((ChooseUserProfilControl)this.EmbeddedGUIControl).FLRemoveUser += new ChooseUserProfilControl.FLRemoveUserEventHandler(this.ChooseUserProfilForm_FLRemoveUser);
			((ChooseUserProfilControl)this.EmbeddedGUIControl).FLAboutClick +=new ChooseUserProfilControl.FLAboutClickEventHandler(ChooseUserProfilForm_FLAboutClick);

			((ChooseUserProfilControl)(this.EmbeddedGUIControl)).FillUserProfilList(ObjectLoader.loadUser());

			// Control states are set when the form is displayed, not during construction.
			this.Shown += new EventHandler(this.ChooseUserProfilForm_Shown);
		}


#region events

		private void ChooseUserProfilForm_Shown(object sender, EventArgs e)
		{
			// Of the six controls, only the last is enabled while this screen is visible.
			MainFrame.Instance.EnableControls(false, false, false, false, false, true);
		}

		public override void GetBackgroundImage()
		{
			this.BackgroundFileName="Home";
		}




		private void ChooseUserProfilForm_FLAboutClick(object sender, EventArgs e)
		{
			AboutForm about = new AboutForm();
			about.ShowDialog(this);
			about.Dispose();
		}


		private void ChooseUserProfilForm_FLRemoveUser(object sender, FLRemoveUserEventArgs e)
		{
			
			// Nothing is deleted unless the learner answers Yes in the confirmation dialog.
			if (DialogResult.Yes == MDMessageBox.Show(this, "Soll der Benutzer '" + e.Username + "' wirklich gelöscht werden? ", "Löschen bestätigen", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
			{
				UserBean user = ObjectLoader.loadUser(e.Username);

				user.delete();
				// The list is reloaded after the delete, so both the count check and the refreshed
				// list cover only the remaining profiles.
				IList iList = ObjectLoader.loadUser();
				if (iList.Count == 0)
				{
					// there is no user-profil left   ==> navigate to 'create User'
					MainFrame.Instance.SetLayout(ObjectFactory.GetObject("CreateUserProfilForm"), false);
				}
				else
				{
					((ChooseUserProfilControl)(this.EmbeddedGUIControl)).FillUserProfilList(iList);
				}

			}

		}

		private void ChooseUserProfilForm_FLCreateUserProfilClick(object sender, FLNavigateForwardClickEventArgs e)
		{
			MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), true);
		}

		/// <summary>
		/// Checks the password, stores the user as the current user and prepares the lesson
		/// selection and the menu bar. It then navigates to the class named in the event.
		/// </summary>
		private void ChooseUserProfilForm_FLLoginClick(object sender, FLLoginClickEventArgs e)
		{
			UserBean user = ObjectLoader.loadUser(e.Username);
			string password = e.Password;

			if (!(user.isPassword(password)))
			{
				MDMessageBox.Show(this, "Das eingegebene Passwort ist falsch.", "Falsches Passwort", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				// On a wrong password the method stops here, so DataContainer keeps its previous
				// user and the screen does not change.
				return;
			}

			DataContainer.Instance.User = user;

            List<int> lectionArray = user.getLessons();
			bool pensumLoaded=false;
			
			//ensure that pensum images can be loaded, loop until all images are loaded
			while (pensumLoaded==false)
			{
				try 
				{
					PensumSelectionForm.Instance.LoadLectionImages();
					pensumLoaded=true;
				}
				catch (ArgumentNullException)
				{
					// do nothing; if images cannot be loaded, retry
					pensumLoaded=false;
				}
			}

		
			// Lessons are marked as selected only after the image loop has ended without an
			// ArgumentNullException.
			PensumSelectionForm.Instance.SetLectionSelected(lectionArray,true);

			PensumSelectionForm.Instance.Enabled = true;
			//set menubar usable and help possible
			MenubarForm.Instance.Enabled=true;

			//display PensumSelection form's lectionForm2 with highest learned lection # 
			int x = lectionArray.Count - 1, y=lectionArray[lectionArray.Count-1];
			// Example: lessons [3, 5, 7] give x = 2 and y = 7, so the selection moves to 5, which
			// is the last lesson minus the count of the other lessons.
			PensumSelectionForm.Instance.MovePensumSelektionTo(y-x);

			MainFrame.Instance.SetLayout (ObjectFactory.GetObject(e.BLRelClassname),false);
		}

		private void ChooseUserProfilForm_FLCloseAppClick(object sender, EventArgs e)
		{
			SendCloseRequest(this);
		}

#endregion

		/// <summary>
		/// Returns the identifier of the help page for this screen.
		/// </summary>
		public override String getHelpPage()
		{
			return "7";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "ChooseUserProfilForm";
		}
		#endregion
	}
}
