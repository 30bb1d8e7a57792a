/*
 * Lets the user change the password in a fixed-size window around a Flash control. Closing is
 * forwarded straight to Close. The save handler checks the entered values in a fixed order and
 * stores the new password only when every check passes; otherwise it shows a message and keeps the
 * window open.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Priderex.MemoduxPlus.BL;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.GUI;
using Priderex.MemoduxPlus.GUI.CSharp;
using Priderex.MemoduxPlus.GUI.Flash;


namespace Priderex.MemoduxPlus.BL{
	/// <summary>
	/// Summary description for PasswordPageForm.
	/// </summary>
	public class PasswordPageForm:IndependentFlashWindow{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ){
			if( disposing && components != null ){
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent(){
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			//
			// PasswordPageForm
			//
			this.Text = "PasswordPageForm";
		}
		#endregion

		/// <summary>
		/// Ändern des Passworts
		/// </summary>
		public PasswordPageForm(): base(new PasswordPageControl()){
			InitializeComponent();
      
			this.FlashSize = new System.Drawing.Size(500,400);
			this.Text = "Passwort ändern";
			((GUI.Flash.PasswordPageControl)this.EmbeddedGUIControl).FLCloseClick += new Priderex.MemoduxPlus.GUI.Flash.PasswordPageControl.FLCloseClickEventHandler(PasswordPageForm_FLCloseClick);
			((GUI.Flash.PasswordPageControl)this.EmbeddedGUIControl).FLSaveClick += new Priderex.MemoduxPlus.GUI.Flash.PasswordPageControl.FLSaveClickParameterisedClickEventHandler(PasswordPageForm_FLSaveClick);
		}

		private void PasswordPageForm_FLCloseClick(object sender, EventArgs e){
			this.Close();
		}

		private void PasswordPageForm_FLSaveClick(object sender, Priderex.MemoduxPlus.GUI.Events.FLParameterisedClickEventArgs e){
			UserBean oUser = DataContainer.Instance.User;

			// Parameters are positional: index 0 is compared with the stored password, index 1 is
			// the new password and index 2 its repetition. The length check runs first, so a new
			// password of 51 characters is refused before the old one is checked, while 50
			// characters pass.
			if(e.Parameter[1].ToString().Length > 50){
				MDMessageBox.Show(this, "Das eingegebene Passwort ist zu lang. Das Passwort darf aus maximal 50 Zeichen bestehen.", "Passwort zu lang", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}else{
				if(oUser.isPassword(e.Parameter[0])){
					// The new password is accepted only if it equals its repetition.
					if(e.Parameter[1] == e.Parameter[2]){
						// Sets and then saves the user data, so the change is stored before the
						// confirmation is shown and the window closes.
						oUser.setUserPassword(e.Parameter[1]);
						oUser.saveUserData();
						MDMessageBox.Show(this, "Das eingegebene Passwort wurde übernommen.", "Passwort übernommen", MessageBoxButtons.OK, MessageBoxIcon.Information);
						this.Close();
					}else{
						MDMessageBox.Show(this, "Das eingegebene neue Passwort stimmt nicht mit der Wiederholung des Passwortes überein. Bitte korrigiere deine Eingabe.", "Falsche Passwortwiederholung", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
				}else{
					MDMessageBox.Show(this, "Das eingegebene alte Passwort stimmt nicht mit dem gespeicherten Passwort überein. Bitte korrigieren deine Eingabe.", "Falsches Passwort", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
			}
		}
	}
}
