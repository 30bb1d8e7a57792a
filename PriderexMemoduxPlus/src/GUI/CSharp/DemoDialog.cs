using System;
using System.Drawing;

namespace Priderex.MemoduxPlus.GUI.CSharp {

public class DemoDialog : System.Windows.Forms.Form
{
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Panel m_oBottomPanel;
	private System.Windows.Forms.Panel m_oBottomRightPanel;
	private System.Windows.Forms.Panel m_oBottomLeftPanel;
	private System.Windows.Forms.Panel m_oRightPanel;
	private System.Windows.Forms.Panel m_oLeftPanel;
	private System.Windows.Forms.Panel m_oTopRightPanel;
	private System.Windows.Forms.Panel m_oTopPanel;
	private System.Windows.Forms.Panel m_oTopLeftPanel;
	private System.Windows.Forms.PictureBox pictureBox1;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.PictureBox m_PBButton2;

	private static StringFormat	s_oFormatButton;
	private static StringFormat	s_oFormatMessage;
	private static Font			s_oFontButton;
	private static Font			s_oFontMessage;
	private bool m_bMouseOverButton2;

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if(disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose( disposing );
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DemoDialog));
		this.m_oBottomPanel = new System.Windows.Forms.Panel();
		this.m_oBottomRightPanel = new System.Windows.Forms.Panel();
		this.m_oBottomLeftPanel = new System.Windows.Forms.Panel();
		this.m_oRightPanel = new System.Windows.Forms.Panel();
		this.m_oLeftPanel = new System.Windows.Forms.Panel();
		this.m_oTopRightPanel = new System.Windows.Forms.Panel();
		this.m_oTopPanel = new System.Windows.Forms.Panel();
		this.m_oTopLeftPanel = new System.Windows.Forms.Panel();
		this.pictureBox1 = new System.Windows.Forms.PictureBox();
		this.label1 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.m_PBButton2 = new System.Windows.Forms.PictureBox();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.m_PBButton2)).BeginInit();
		this.SuspendLayout();
		// 
		// m_oBottomPanel
		// 
		this.m_oBottomPanel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right;
		this.m_oBottomPanel.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.WindowBorder_B;
		this.m_oBottomPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.m_oBottomPanel.Location = new System.Drawing.Point(8, 335);
		this.m_oBottomPanel.Name = "m_oBottomPanel";
		this.m_oBottomPanel.Size = new System.Drawing.Size(582, 8);
		this.m_oBottomPanel.TabIndex = 8;
		// 
		// m_oBottomRightPanel
		// 
		this.m_oBottomRightPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.m_oBottomRightPanel.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.WindowBorder_BR;
		this.m_oBottomRightPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.m_oBottomRightPanel.Location = new System.Drawing.Point(590, 335);
		this.m_oBottomRightPanel.Name = "m_oBottomRightPanel";
		this.m_oBottomRightPanel.Size = new System.Drawing.Size(8, 8);
		this.m_oBottomRightPanel.TabIndex = 9;
		// 
		// m_oBottomLeftPanel
		// 
		this.m_oBottomLeftPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.m_oBottomLeftPanel.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.WindowBorder_BL;
		this.m_oBottomLeftPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.m_oBottomLeftPanel.Location = new System.Drawing.Point(0, 335);
		this.m_oBottomLeftPanel.Name = "m_oBottomLeftPanel";
		this.m_oBottomLeftPanel.Size = new System.Drawing.Size(8, 8);
		this.m_oBottomLeftPanel.TabIndex = 7;
		// 
		// m_oRightPanel
		// 
		this.m_oRightPanel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Right;
		this.m_oRightPanel.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.WindowBorder_R;
		this.m_oRightPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.m_oRightPanel.Location = new System.Drawing.Point(590, 33);
		this.m_oRightPanel.Name = "m_oRightPanel";
		this.m_oRightPanel.Size = new System.Drawing.Size(8, 302);
		this.m_oRightPanel.TabIndex = 10;
		// 
		// m_oLeftPanel
		// 
		this.m_oLeftPanel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left;
		this.m_oLeftPanel.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.WindowBorder_L;
		this.m_oLeftPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.m_oLeftPanel.Location = new System.Drawing.Point(0, 33);
		this.m_oLeftPanel.Name = "m_oLeftPanel";
		this.m_oLeftPanel.Size = new System.Drawing.Size(8, 302);
		this.m_oLeftPanel.TabIndex = 4;
		// 
		// m_oTopRightPanel
		// 
		this.m_oTopRightPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.m_oTopRightPanel.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.WindowBorder_TR;
		this.m_oTopRightPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.m_oTopRightPanel.Location = new System.Drawing.Point(590, 0);
		this.m_oTopRightPanel.Name = "m_oTopRightPanel";
		this.m_oTopRightPanel.Size = new System.Drawing.Size(8, 33);
		this.m_oTopRightPanel.TabIndex = 5;
		// 
		// m_oTopPanel
		// 
		this.m_oTopPanel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right;
		this.m_oTopPanel.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.WindowBorder_T;
		this.m_oTopPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.m_oTopPanel.Location = new System.Drawing.Point(8, 0);
		this.m_oTopPanel.Name = "m_oTopPanel";
		this.m_oTopPanel.Size = new System.Drawing.Size(582, 33);
		this.m_oTopPanel.TabIndex = 6;
		this.m_oTopPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.m_oTopPanel_Paint);
		// 
		// m_oTopLeftPanel
		// 
		this.m_oTopLeftPanel.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.WindowBorder_TL;
		this.m_oTopLeftPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.m_oTopLeftPanel.Location = new System.Drawing.Point(0, 0);
		this.m_oTopLeftPanel.Name = "m_oTopLeftPanel";
		this.m_oTopLeftPanel.Size = new System.Drawing.Size(8, 33);
		this.m_oTopLeftPanel.TabIndex = 3;
		// 
		// pictureBox1
		// 
		this.pictureBox1.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.MemoduxLogo;
		this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.pictureBox1.Location = new System.Drawing.Point(14, 39);
		this.pictureBox1.Name = "pictureBox1";
		this.pictureBox1.Size = new System.Drawing.Size(100, 100);
		this.pictureBox1.TabIndex = 11;
		this.pictureBox1.TabStop = false;
		// 
		// label1
		// 
		this.label1.Font = new System.Drawing.Font("FelixPalatino", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label1.ForeColor = System.Drawing.Color.White;
		this.label1.Location = new System.Drawing.Point(138, 47);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(441, 99);
		this.label1.TabIndex = 12;
		this.label1.Text = "Bei diesem Produkt handelt es sich um eine Demoversion. \r\n\r\nFolgende Einschränkun" +
			"gen gelten für diese Version:\r\n";
		// 
		// label2
		// 
		this.label2.Font = new System.Drawing.Font("FelixPalatino", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label2.ForeColor = System.Drawing.Color.White;
		this.label2.Location = new System.Drawing.Point(14, 154);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(570, 138);
		this.label2.TabIndex = 13;
		this.label2.Text = resources.GetString("label2.Text");
		// 
		// m_PBButton2
		// 
		this.m_PBButton2.BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.ButtonUp;
		this.m_PBButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.m_PBButton2.Location = new System.Drawing.Point(231, 295);
		this.m_PBButton2.Name = "m_PBButton2";
		this.m_PBButton2.Size = new System.Drawing.Size(114, 34);
		this.m_PBButton2.TabIndex = 14;
		this.m_PBButton2.TabStop = false;
		this.m_PBButton2.MouseLeave += new System.EventHandler(this.m_PBButton2_MouseLeave);
		this.m_PBButton2.Click += new System.EventHandler(this.m_PBButton2_Click);
		this.m_PBButton2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_PBButton2_MouseDown);
		this.m_PBButton2.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PBButton2_Paint);
		this.m_PBButton2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PBButton2_MouseUp);
		this.m_PBButton2.MouseEnter += new System.EventHandler(this.m_PBButton2_MouseEnter);
		// 
		// DemoDialog
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.Black;
		this.ClientSize = new System.Drawing.Size(598, 343);
		this.Controls.Add(this.m_PBButton2);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.pictureBox1);
		this.Controls.Add(this.m_oBottomPanel);
		this.Controls.Add(this.m_oBottomRightPanel);
		this.Controls.Add(this.m_oBottomLeftPanel);
		this.Controls.Add(this.m_oRightPanel);
		this.Controls.Add(this.m_oLeftPanel);
		this.Controls.Add(this.m_oTopRightPanel);
		this.Controls.Add(this.m_oTopPanel);
		this.Controls.Add(this.m_oTopLeftPanel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		this.Name = "DemoDialog";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "DemoDialog";
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.m_PBButton2)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion

	public DemoDialog()
	{
		InitializeComponent();

		s_oFormatButton = new StringFormat();
		s_oFormatButton.Alignment     = StringAlignment.Center;
		s_oFormatButton.LineAlignment = StringAlignment.Center;

		s_oFormatMessage = new StringFormat();
		s_oFormatMessage.Alignment     = StringAlignment.Near;
		s_oFormatMessage.LineAlignment = StringAlignment.Near;
		s_oFormatMessage.FormatFlags  = StringFormatFlags.FitBlackBox | StringFormatFlags.LineLimit;

		s_oFontButton = new Font("FelixPalatino",14, FontStyle.Italic, GraphicsUnit.Point);
		s_oFontMessage  = new Font("FelixPalatino",14, FontStyle.Regular, GraphicsUnit.Point);
		TopMost = true;
	}

	private void m_PBButton2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
	{
		e.Graphics.DrawString("OK",s_oFontButton,System.Drawing.Brushes.Black,new RectangleF(0,2,m_PBButton2.Width,m_PBButton2.Height-2),s_oFormatButton);
	}

	private void m_PBButton2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		if(m_bMouseOverButton2)
			((System.Windows.Forms.PictureBox)sender).BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.ButtonMouseOver;
		else
			((System.Windows.Forms.PictureBox)sender).BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.ButtonUp;
	}

	private void m_PBButton2_MouseLeave(object sender, System.EventArgs e)
	{
		((System.Windows.Forms.PictureBox)sender).BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.ButtonUp;
		m_bMouseOverButton2 = false;
	}

	private void m_PBButton2_MouseEnter(object sender, System.EventArgs e)
	{
		((System.Windows.Forms.PictureBox)sender).BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.ButtonMouseOver;
		m_bMouseOverButton2 = true;
	}

	private void m_PBButton2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		((System.Windows.Forms.PictureBox)sender).BackgroundImage = global::Priderex.MemoduxPlus.Properties.Resources.ButtonDown;
	}

	private void m_oTopPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
	{
		e.Graphics.DrawString("Demoversion",s_oFontButton,System.Drawing.Brushes.White,new RectangleF(10,8,Width-20,24),s_oFormatMessage);
	}

	private void m_PBButton2_Click(object sender, System.EventArgs e)
	{
		Close();
	}
}
}
