using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Priderex.MemoduxPlus.GUI.CSharp
{
    partial class TooMuchSelectedLections
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.Label m_LaInfoTxt;
        private System.Windows.Forms.Button m_BuLektion1;
        private System.Windows.Forms.Button m_BuLektion2;
        private System.Windows.Forms.Button m_BuLektion3;
        private System.Windows.Forms.Button m_BuLektion4;
        private System.Windows.Forms.Button m_BuLektion5;
        private System.Windows.Forms.Button m_BuLektion6;

        public delegate void CloseWindowEventHandler(object sender, EventArgs e);

        public event CloseWindowEventHandler CloseWindow;

        /// <summary>
        /// Lectionnumber the user has selected (-1 means the user closed the form by the windows close button [X])
        /// </summary>
        private int m_iDeselectNumber = -1;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TooMuchSelectedLections));
            this.m_LaInfoTxt = new System.Windows.Forms.Label();
            this.m_BuLektion1 = new System.Windows.Forms.Button();
            this.m_BuLektion2 = new System.Windows.Forms.Button();
            this.m_BuLektion3 = new System.Windows.Forms.Button();
            this.m_BuLektion4 = new System.Windows.Forms.Button();
            this.m_BuLektion5 = new System.Windows.Forms.Button();
            this.m_BuLektion6 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_LaInfoTxt
            // 
            this.m_LaInfoTxt.Font = new System.Drawing.Font("FelixPalatinoCaps", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LaInfoTxt.ForeColor = System.Drawing.Color.White;
            this.m_LaInfoTxt.Location = new System.Drawing.Point(12, 9);
            this.m_LaInfoTxt.Name = "m_LaInfoTxt";
            this.m_LaInfoTxt.Size = new System.Drawing.Size(416, 95);
            this.m_LaInfoTxt.TabIndex = 0;
            this.m_LaInfoTxt.Text = "Es dürfen maximal fünf Lektionen selektiert werden. \r\nWähle eine der unten stehend" +
                "en Lektionen aus, die deselektiert werden soll.";
            // 
            // m_BuLektion1
            // 
            this.m_BuLektion1.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.KugelButton;
            this.m_BuLektion1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_BuLektion1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BuLektion1.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BuLektion1.ForeColor = System.Drawing.Color.Black;
            this.m_BuLektion1.Location = new System.Drawing.Point(80, 120);
            this.m_BuLektion1.Name = "m_BuLektion1";
            this.m_BuLektion1.Size = new System.Drawing.Size(40, 40);
            this.m_BuLektion1.TabIndex = 1;
            this.m_BuLektion1.UseVisualStyleBackColor = true;
            this.m_BuLektion1.Click += new System.EventHandler(this.m_BuLektion1_Click);
            // 
            // m_BuLektion2
            // 
            this.m_BuLektion2.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.KugelButton;
            this.m_BuLektion2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_BuLektion2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BuLektion2.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BuLektion2.ForeColor = System.Drawing.Color.Black;
            this.m_BuLektion2.Location = new System.Drawing.Point(126, 120);
            this.m_BuLektion2.Name = "m_BuLektion2";
            this.m_BuLektion2.Size = new System.Drawing.Size(40, 40);
            this.m_BuLektion2.TabIndex = 2;
            this.m_BuLektion2.UseVisualStyleBackColor = true;
            this.m_BuLektion2.Click += new System.EventHandler(this.m_BuLektion2_Click);
            // 
            // m_BuLektion3
            // 
            this.m_BuLektion3.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.KugelButton;
            this.m_BuLektion3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_BuLektion3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BuLektion3.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BuLektion3.ForeColor = System.Drawing.Color.Black;
            this.m_BuLektion3.Location = new System.Drawing.Point(172, 120);
            this.m_BuLektion3.Name = "m_BuLektion3";
            this.m_BuLektion3.Size = new System.Drawing.Size(40, 40);
            this.m_BuLektion3.TabIndex = 3;
            this.m_BuLektion3.UseVisualStyleBackColor = true;
            this.m_BuLektion3.Click += new System.EventHandler(this.m_BuLektion3_Click);
            // 
            // m_BuLektion4
            // 
            this.m_BuLektion4.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.KugelButton;
            this.m_BuLektion4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_BuLektion4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BuLektion4.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BuLektion4.ForeColor = System.Drawing.Color.Black;
            this.m_BuLektion4.Location = new System.Drawing.Point(218, 120);
            this.m_BuLektion4.Name = "m_BuLektion4";
            this.m_BuLektion4.Size = new System.Drawing.Size(40, 40);
            this.m_BuLektion4.TabIndex = 4;
            this.m_BuLektion4.UseVisualStyleBackColor = true;
            this.m_BuLektion4.Click += new System.EventHandler(this.m_BuLektion4_Click);
            // 
            // m_BuLektion5
            // 
            this.m_BuLektion5.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.KugelButton;
            this.m_BuLektion5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_BuLektion5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BuLektion5.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BuLektion5.ForeColor = System.Drawing.Color.Black;
            this.m_BuLektion5.Location = new System.Drawing.Point(264, 120);
            this.m_BuLektion5.Name = "m_BuLektion5";
            this.m_BuLektion5.Size = new System.Drawing.Size(40, 40);
            this.m_BuLektion5.TabIndex = 5;
            this.m_BuLektion5.UseVisualStyleBackColor = true;
            this.m_BuLektion5.Click += new System.EventHandler(this.m_BuLektion5_Click);
            // 
            // m_BuLektion6
            // 
            this.m_BuLektion6.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.KugelButton;
            this.m_BuLektion6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_BuLektion6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BuLektion6.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BuLektion6.ForeColor = System.Drawing.Color.Black;
            this.m_BuLektion6.Location = new System.Drawing.Point(310, 120);
            this.m_BuLektion6.Name = "m_BuLektion6";
            this.m_BuLektion6.Size = new System.Drawing.Size(40, 40);
            this.m_BuLektion6.TabIndex = 6;
            this.m_BuLektion6.UseVisualStyleBackColor = true;
            this.m_BuLektion6.Click += new System.EventHandler(this.m_BuLektion6_Click);
            // 
            // TooMuchSelectedLections
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(440, 186);
            this.Controls.Add(this.m_BuLektion6);
            this.Controls.Add(this.m_BuLektion5);
            this.Controls.Add(this.m_BuLektion4);
            this.Controls.Add(this.m_BuLektion3);
            this.Controls.Add(this.m_BuLektion2);
            this.Controls.Add(this.m_BuLektion1);
            this.Controls.Add(this.m_LaInfoTxt);
            this.Name = "TooMuchSelectedLections";
            this.Text = "Zu viele selektierte Lektionen";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
