/*
 * Shows the about dialog in a 500 by 400 Flash window. The constructor builds a version string
 * from the application product version, hands it and the support address to the embedded control,
 * and wires the control's close and support clicks.
 */
using System;
using System.ComponentModel;
using Priderex.MemoduxPlus.GUI.Flash;

namespace Priderex.MemoduxPlus.BL
{
	public class AboutForm : IndependentFlashWindow
	{
        private const string SERVICEPACK = "";   
		private const string SUPPORT_URL = "http://www.publisher.example/fragen_zu_software_44_44.html";
		private System.ComponentModel.IContainer components=null;
	
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		private void InitializeComponent()
		{
			this.components = new Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "AboutForm";
		}
		#endregion

		public AboutForm()
			:base( new GUI.Flash.AboutControl() )
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();

			this.FlashSize = new System.Drawing.Size( 500, 400 );
			this.Text = "Über MemoduxPLUS";
			
			((GUI.Flash.AboutControl)EmbeddedGUIControl).FLCloseClick += new GUI.Flash.AboutControl.FLCloseClickEventHandler(this.AboutForm_FLCloseClick);
			((GUI.Flash.AboutControl)EmbeddedGUIControl).FLSupportClick += new GUI.Flash.AboutControl.FLCloseClickEventHandler(this.AboutForm_FLSupportClick);
			
            // ProductVersion is read from the running application's assembly version attributes.
            string versionString = "MemoduxPLUS v. " + System.Windows.Forms.Application.ProductVersion;

            if (!string.IsNullOrEmpty(SERVICEPACK))
            {
                versionString += " ";
            }

            ((GUI.Flash.AboutControl)EmbeddedGUIControl).SetVersion(versionString);

            ((GUI.Flash.AboutControl)EmbeddedGUIControl).SetSupportURL(SUPPORT_URL);
		}

		private void AboutForm_FLCloseClick(object sender, System.EventArgs e)
		{
			// Closes only this dialog; the main frame stays as it is.
			this.Close();
		}

		/// <summary>
		/// The support click only minimizes the main frame; this form itself opens nothing.
		/// </summary>
		private void AboutForm_FLSupportClick(object sender, System.EventArgs e)
		{
			MainFrame.Instance.Minimize();
		}

	}
}
