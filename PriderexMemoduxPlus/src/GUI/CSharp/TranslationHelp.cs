/*
 * Shows one word as a heading, with its translations, forms and junctures on three tabs of a fixed
 * dialog; callers fill every label through SetTranslationHelp before showing it, and the OK button
 * closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Priderex.MemoduxPlus.Properties;

namespace Priderex.MemoduxPlus.GUI.CSharp
{
	public class TranslationHelp : Form
	{

		#region Windows Forms-Designer generierter Code

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes the designer container only on explicit disposal, then lets the base form
		/// release its controls.
		/// </summary>
		protected override void Dispose(bool _Disposing)
		{

			if (_Disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(_Disposing);
		}

		private Button m_OkButton;

		private Label m_oLabelHelpword;

		private TabPage junkturPage;
		private Label m_oLabelHelp;
		private TabPage formenPage;
		private Label m_oLabelFormenCave;
		private TabPage barbariPage;
		private Label m_oLabelBarbariIt;
		private Label m_oLabelBarbariFr;
		private Label m_oLabelBarbariEn;
		private Label m_oLabelBarbariDe;
		private PictureBox pictureBoxIt;
		private PictureBox pictureBoxFr;
		private PictureBox pictureBoxEn;
		private PictureBox pictureBoxDe;
		private TabControl tabControl1;

		private void InitializeComponent()
		{

			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TranslationHelp));
			this.m_OkButton = new System.Windows.Forms.Button();
			this.m_oLabelHelpword = new System.Windows.Forms.Label();
			this.junkturPage = new System.Windows.Forms.TabPage();
			this.m_oLabelHelp = new System.Windows.Forms.Label();
			this.formenPage = new System.Windows.Forms.TabPage();
			this.m_oLabelFormenCave = new System.Windows.Forms.Label();
			this.barbariPage = new System.Windows.Forms.TabPage();
			this.m_oLabelBarbariIt = new System.Windows.Forms.Label();
			this.m_oLabelBarbariFr = new System.Windows.Forms.Label();
			this.m_oLabelBarbariEn = new System.Windows.Forms.Label();
			this.m_oLabelBarbariDe = new System.Windows.Forms.Label();
			this.pictureBoxIt = new System.Windows.Forms.PictureBox();
			this.pictureBoxFr = new System.Windows.Forms.PictureBox();
			this.pictureBoxEn = new System.Windows.Forms.PictureBox();
			this.pictureBoxDe = new System.Windows.Forms.PictureBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.junkturPage.SuspendLayout();
			this.formenPage.SuspendLayout();
			this.barbariPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxEn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDe)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_OkButton
			// 
			this.m_OkButton.BackgroundImage = Resources.KugelButton;
			this.m_OkButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.m_OkButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.m_OkButton.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_OkButton.ForeColor = System.Drawing.Color.Black;
			this.m_OkButton.Location = new System.Drawing.Point(225, 312);
			this.m_OkButton.Name = "m_OkButton";
			this.m_OkButton.Size = new System.Drawing.Size(40, 40);
			this.m_OkButton.TabIndex = 2;
			this.m_OkButton.Text = "OK";
			this.m_OkButton.UseVisualStyleBackColor = true;
			this.m_OkButton.Click += new System.EventHandler(this.m_OkButton_Click);
			// 
			// m_oLabelHelpword
			// 
			this.m_oLabelHelpword.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_oLabelHelpword.ForeColor = System.Drawing.Color.White;
			this.m_oLabelHelpword.Location = new System.Drawing.Point(12, 9);
			this.m_oLabelHelpword.Name = "m_oLabelHelpword";
			this.m_oLabelHelpword.Size = new System.Drawing.Size(466, 34);
			this.m_oLabelHelpword.TabIndex = 8;
			this.m_oLabelHelpword.Text = "#labelHelpword";
			this.m_oLabelHelpword.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// junkturPage
			// 
			this.junkturPage.BackColor = System.Drawing.Color.Black;
			this.junkturPage.Controls.Add(this.m_oLabelHelp);
			this.junkturPage.ForeColor = System.Drawing.Color.White;
			this.junkturPage.Location = new System.Drawing.Point(4, 29);
			this.junkturPage.Name = "junkturPage";
			this.junkturPage.Padding = new System.Windows.Forms.Padding(3);
			this.junkturPage.Size = new System.Drawing.Size(458, 227);
			this.junkturPage.TabIndex = 3;
			this.junkturPage.Text = "JUNKTUR";
			// 
			// m_oLabelHelp
			// 
			this.m_oLabelHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_oLabelHelp.Location = new System.Drawing.Point(6, 3);
			this.m_oLabelHelp.Name = "m_oLabelHelp";
			this.m_oLabelHelp.Size = new System.Drawing.Size(446, 221);
			this.m_oLabelHelp.TabIndex = 10;
			this.m_oLabelHelp.Text = "#labelHelp";
			this.m_oLabelHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// formenPage
			// 
			this.formenPage.BackColor = System.Drawing.Color.Black;
			this.formenPage.Controls.Add(this.m_oLabelFormenCave);
			this.formenPage.ForeColor = System.Drawing.Color.White;
			this.formenPage.Location = new System.Drawing.Point(4, 29);
			this.formenPage.Name = "formenPage";
			this.formenPage.Padding = new System.Windows.Forms.Padding(3);
			this.formenPage.Size = new System.Drawing.Size(458, 227);
			this.formenPage.TabIndex = 1;
			this.formenPage.Text = "FORMEN/CAVE";
			// 
			// m_oLabelFormenCave
			// 
			this.m_oLabelFormenCave.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_oLabelFormenCave.Location = new System.Drawing.Point(6, 3);
			this.m_oLabelFormenCave.Name = "m_oLabelFormenCave";
			this.m_oLabelFormenCave.Size = new System.Drawing.Size(446, 221);
			this.m_oLabelFormenCave.TabIndex = 0;
			this.m_oLabelFormenCave.Text = "#labelFormenCave";
			this.m_oLabelFormenCave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// barbariPage
			// 
			this.barbariPage.BackColor = System.Drawing.Color.Black;
			this.barbariPage.Controls.Add(this.m_oLabelBarbariIt);
			this.barbariPage.Controls.Add(this.m_oLabelBarbariFr);
			this.barbariPage.Controls.Add(this.m_oLabelBarbariEn);
			this.barbariPage.Controls.Add(this.m_oLabelBarbariDe);
			this.barbariPage.Controls.Add(this.pictureBoxIt);
			this.barbariPage.Controls.Add(this.pictureBoxFr);
			this.barbariPage.Controls.Add(this.pictureBoxEn);
			this.barbariPage.Controls.Add(this.pictureBoxDe);
			this.barbariPage.ForeColor = System.Drawing.Color.White;
			this.barbariPage.Location = new System.Drawing.Point(4, 29);
			this.barbariPage.Name = "barbariPage";
			this.barbariPage.Padding = new System.Windows.Forms.Padding(3);
			this.barbariPage.Size = new System.Drawing.Size(458, 227);
			this.barbariPage.TabIndex = 0;
			this.barbariPage.Text = "BARBARI";
			// 
			// m_oLabelBarbariIt
			// 
			this.m_oLabelBarbariIt.AutoSize = true;
			this.m_oLabelBarbariIt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_oLabelBarbariIt.Location = new System.Drawing.Point(31, 66);
			this.m_oLabelBarbariIt.Name = "m_oLabelBarbariIt";
			this.m_oLabelBarbariIt.Size = new System.Drawing.Size(112, 20);
			this.m_oLabelBarbariIt.TabIndex = 7;
			this.m_oLabelBarbariIt.Text = "#labelBarbariIt";
			// 
			// m_oLabelBarbariFr
			// 
			this.m_oLabelBarbariFr.AutoSize = true;
			this.m_oLabelBarbariFr.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_oLabelBarbariFr.Location = new System.Drawing.Point(31, 46);
			this.m_oLabelBarbariFr.Name = "m_oLabelBarbariFr";
			this.m_oLabelBarbariFr.Size = new System.Drawing.Size(117, 20);
			this.m_oLabelBarbariFr.TabIndex = 6;
			this.m_oLabelBarbariFr.Text = "#labelBarbariFr";
			// 
			// m_oLabelBarbariEn
			// 
			this.m_oLabelBarbariEn.AutoSize = true;
			this.m_oLabelBarbariEn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_oLabelBarbariEn.Location = new System.Drawing.Point(31, 26);
			this.m_oLabelBarbariEn.Name = "m_oLabelBarbariEn";
			this.m_oLabelBarbariEn.Size = new System.Drawing.Size(122, 20);
			this.m_oLabelBarbariEn.TabIndex = 5;
			this.m_oLabelBarbariEn.Text = "#labelBarbariEn";
			// 
			// m_oLabelBarbariDe
			// 
			this.m_oLabelBarbariDe.AutoSize = true;
			this.m_oLabelBarbariDe.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_oLabelBarbariDe.Location = new System.Drawing.Point(31, 6);
			this.m_oLabelBarbariDe.Name = "m_oLabelBarbariDe";
			this.m_oLabelBarbariDe.Size = new System.Drawing.Size(123, 20);
			this.m_oLabelBarbariDe.TabIndex = 4;
			this.m_oLabelBarbariDe.Text = "#labelBarbariDe";
			// 
			// pictureBoxIt
			// 
			this.pictureBoxIt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxIt.BackgroundImage")));
			this.pictureBoxIt.InitialImage = null;
			this.pictureBoxIt.Location = new System.Drawing.Point(7, 73);
			this.pictureBoxIt.Name = "pictureBoxIt";
			this.pictureBoxIt.Size = new System.Drawing.Size(19, 13);
			this.pictureBoxIt.TabIndex = 3;
			this.pictureBoxIt.TabStop = false;
			// 
			// pictureBoxFr
			// 
			this.pictureBoxFr.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxFr.BackgroundImage")));
			this.pictureBoxFr.InitialImage = null;
			this.pictureBoxFr.Location = new System.Drawing.Point(7, 53);
			this.pictureBoxFr.Name = "pictureBoxFr";
			this.pictureBoxFr.Size = new System.Drawing.Size(19, 13);
			this.pictureBoxFr.TabIndex = 2;
			this.pictureBoxFr.TabStop = false;
			// 
			// pictureBoxEn
			// 
			this.pictureBoxEn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxEn.BackgroundImage")));
			this.pictureBoxEn.InitialImage = null;
			this.pictureBoxEn.Location = new System.Drawing.Point(7, 33);
			this.pictureBoxEn.Name = "pictureBoxEn";
			this.pictureBoxEn.Size = new System.Drawing.Size(19, 13);
			this.pictureBoxEn.TabIndex = 1;
			this.pictureBoxEn.TabStop = false;
			// 
			// pictureBoxDe
			// 
			this.pictureBoxDe.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxDe.BackgroundImage")));
			this.pictureBoxDe.InitialImage = null;
			this.pictureBoxDe.Location = new System.Drawing.Point(7, 13);
			this.pictureBoxDe.Name = "pictureBoxDe";
			this.pictureBoxDe.Size = new System.Drawing.Size(19, 13);
			this.pictureBoxDe.TabIndex = 0;
			this.pictureBoxDe.TabStop = false;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.barbariPage);
			this.tabControl1.Controls.Add(this.formenPage);
			this.tabControl1.Controls.Add(this.junkturPage);
			this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabControl1.Location = new System.Drawing.Point(12, 46);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(466, 260);
			this.tabControl1.TabIndex = 0;
			// 
			// TranslationHelp
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(490, 364);
			this.ControlBox = false;
			this.Controls.Add(this.m_oLabelHelpword);
			this.Controls.Add(this.m_OkButton);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "TranslationHelp";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Hilfe";
			this.junkturPage.ResumeLayout(false);
			this.formenPage.ResumeLayout(false);
			this.barbariPage.ResumeLayout(false);
			this.barbariPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxEn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDe)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		#region Konstruktor

		// Methods
		public TranslationHelp()
		{

			InitializeComponent();
		}

		#endregion

		#region Controlmethoden

		/// <summary>
		/// Overwrites all seven labels at once; only the four translation labels auto-size, so
		/// heading and tab texts must fit their fixed boxes.
		/// </summary>
		public void SetTranslationHelp(string strLabelHelpword, string strLabelBarbariDe, string strLabelBarbariEn, string strLabelBarbariFr, string strLabelBarbariIt, string strLabelFormenCave, string strLabelHelp)
		{

			m_oLabelHelpword.Text = strLabelHelpword;
			m_oLabelBarbariDe.Text = strLabelBarbariDe;
			m_oLabelBarbariEn.Text = strLabelBarbariEn;
			m_oLabelBarbariFr.Text = strLabelBarbariFr;
			m_oLabelBarbariIt.Text = strLabelBarbariIt;
			m_oLabelFormenCave.Text = strLabelFormenCave;
			m_oLabelHelp.Text = strLabelHelp;
		}

		/// <summary>
		/// With the control box off, this button is the form's only close control.
		/// </summary>
		private void m_OkButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		#endregion
	}
}
