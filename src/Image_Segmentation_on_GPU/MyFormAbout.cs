/*
 * Shows a fixed-size About dialog with a logo loaded from the form's resources, two side-by-side
 * group boxes of author and technical text, and one Close button. That button is both the accept
 * and the cancel button, so Enter or Esc closes the dialog with DialogResult.OK. Two link labels
 * open web pages through the shell and report any failure in a modal MyFormError dialog.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Image_Segmentation_on_GPU
{
	public partial class MyFormAbout : System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool disposing)
		{
			// The try/finally makes sure base.Dispose still runs if disposing the component
			// container throws.
			if (disposing) {
				try {
					DisposeComponents();
				} finally {
					base.Dispose(disposing);
				}
			} else {
				base.Dispose(disposing);
			}
		}
		
		public MyFormAbout() : base()
		{
			bool flag = false;
			// If InitializeComponent throws, flag stays false and the half-built form is disposed
			// before the exception propagates.
			try {
				this.InitializeComponent();
				flag = true;
			} finally {
				if (!flag) {
					base.Dispose(true);
				}
			}
		}
		
		//Required by the Windows Form Designer
		private System.ComponentModel.Container components;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.PictureBox pictureBox_Logo;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.GroupBox groupBox_About;
		private System.Windows.Forms.GroupBox groupBox_Info;
		private System.Windows.Forms.LinkLabel linkLabel_renveza_selvilia;
		private System.Windows.Forms.LinkLabel linkLabel_selvilia;
		private System.Windows.Forms.Label label_WWW;
		private System.Windows.Forms.Label label_Author;
		private System.Windows.Forms.Label label_Build;
		private System.Windows.Forms.Label label_Version;
		private System.Windows.Forms.Label label_CUDA_version;
		private System.Windows.Forms.Label label_NET_version;
		private System.Windows.Forms.Label label_email;
		private System.Windows.Forms.LinkLabel linkLabel_email;
		private System.Windows.Forms.Label label1;
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyFormAbout));
			this.button1 = new System.Windows.Forms.Button();
			this.pictureBox_Logo = new System.Windows.Forms.PictureBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.groupBox_About = new System.Windows.Forms.GroupBox();
			this.label_email = new System.Windows.Forms.Label();
			this.linkLabel_email = new System.Windows.Forms.LinkLabel();
			this.linkLabel_renveza_selvilia = new System.Windows.Forms.LinkLabel();
			this.linkLabel_selvilia = new System.Windows.Forms.LinkLabel();
			this.label_WWW = new System.Windows.Forms.Label();
			this.label_Author = new System.Windows.Forms.Label();
			this.groupBox_Info = new System.Windows.Forms.GroupBox();
			this.label_NET_version = new System.Windows.Forms.Label();
			this.label_CUDA_version = new System.Windows.Forms.Label();
			this.label_Build = new System.Windows.Forms.Label();
			this.label_Version = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)this.pictureBox_Logo).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.groupBox_About.SuspendLayout();
			this.groupBox_Info.SuspendLayout();
			this.SuspendLayout();
			//
			//button1
			//
			this.button1.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Location = new System.Drawing.Point(202, 199);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(80, 23);
			this.button1.TabIndex = 0;
			this.button1.Text = "Close";
			this.button1.UseVisualStyleBackColor = true;
			//
			//pictureBox_Logo
			//
			this.pictureBox_Logo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.pictureBox_Logo.Image = (Image)resources.GetObject("pictureBox_Logo.Image");
			this.pictureBox_Logo.Location = new System.Drawing.Point(13, 13);
			this.pictureBox_Logo.Name = "pictureBox_Logo";
			this.pictureBox_Logo.Size = new System.Drawing.Size(459, 82);
			this.pictureBox_Logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox_Logo.TabIndex = 1;
			this.pictureBox_Logo.TabStop = false;
			//
			//tableLayoutPanel1
			//
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.groupBox_About, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.groupBox_Info, 1, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(13, 102);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(459, 91);
			this.tableLayoutPanel1.TabIndex = 2;
			//
			//groupBox_About
			//
			this.groupBox_About.Controls.Add(this.label_email);
			this.groupBox_About.Controls.Add(this.linkLabel_email);
			this.groupBox_About.Controls.Add(this.linkLabel_renveza_selvilia);
			this.groupBox_About.Controls.Add(this.linkLabel_selvilia);
			this.groupBox_About.Controls.Add(this.label_WWW);
			this.groupBox_About.Controls.Add(this.label_Author);
			this.groupBox_About.Location = new System.Drawing.Point(3, 3);
			this.groupBox_About.Name = "groupBox_About";
			this.groupBox_About.Size = new System.Drawing.Size(223, 85);
			this.groupBox_About.TabIndex = 0;
			this.groupBox_About.TabStop = false;
			this.groupBox_About.Text = "Image Segmentation on GPU";
			//
			//label_email
			//
			this.label_email.AutoSize = true;
			this.label_email.Location = new System.Drawing.Point(11, 37);
			this.label_email.Name = "label_email";
			this.label_email.Size = new System.Drawing.Size(38, 13);
			this.label_email.TabIndex = 5;
			this.label_email.Text = "Email: ";
			//
			//linkLabel_email
			//
			this.linkLabel_email.AutoSize = true;
			this.linkLabel_email.Location = new System.Drawing.Point(60, 37);
			this.linkLabel_email.Name = "linkLabel_email";
			this.linkLabel_email.Size = new System.Drawing.Size(100, 13);
			this.linkLabel_email.TabIndex = 4;
			this.linkLabel_email.TabStop = true;
			this.linkLabel_email.Text = "author@university.example";
			//
			//linkLabel_renveza_selvilia
			//
			this.linkLabel_renveza_selvilia.AutoSize = true;
			this.linkLabel_renveza_selvilia.Location = new System.Drawing.Point(60, 63);
			this.linkLabel_renveza_selvilia.Name = "linkLabel_renveza_selvilia";
			this.linkLabel_renveza_selvilia.Size = new System.Drawing.Size(96, 13);
			this.linkLabel_renveza_selvilia.TabIndex = 3;
			this.linkLabel_renveza_selvilia.TabStop = true;
			this.linkLabel_renveza_selvilia.Text = "www.faculty.university.example";
			this.linkLabel_renveza_selvilia.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkLabel_renveza_selvilia_LinkClicked);
			//
			//linkLabel_selvilia
			//
			this.linkLabel_selvilia.AutoSize = true;
			this.linkLabel_selvilia.Location = new System.Drawing.Point(60, 50);
			this.linkLabel_selvilia.Name = "linkLabel_selvilia";
			this.linkLabel_selvilia.Size = new System.Drawing.Size(72, 13);
			this.linkLabel_selvilia.TabIndex = 2;
			this.linkLabel_selvilia.TabStop = true;
			this.linkLabel_selvilia.Text = "www.university.example";
			this.linkLabel_selvilia.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkLabel_selvilia_LinkClicked);
			//
			//label_WWW
			//
			this.label_WWW.AutoSize = true;
			this.label_WWW.Location = new System.Drawing.Point(11, 50);
			this.label_WWW.Name = "label_WWW";
			this.label_WWW.Size = new System.Drawing.Size(43, 13);
			this.label_WWW.TabIndex = 1;
			this.label_WWW.Text = "WWW:";
			//
			//label_Author
			//
			this.label_Author.AutoSize = true;
			this.label_Author.Location = new System.Drawing.Point(11, 24);
			this.label_Author.Name = "label_Author";
			this.label_Author.Size = new System.Drawing.Size(134, 13);
			this.label_Author.TabIndex = 0;
			this.label_Author.Text = "Author:    Jane Doe";
			//
			//groupBox_Info
			//
			this.groupBox_Info.Controls.Add(this.label1);
			this.groupBox_Info.Controls.Add(this.label_NET_version);
			this.groupBox_Info.Controls.Add(this.label_CUDA_version);
			this.groupBox_Info.Controls.Add(this.label_Build);
			this.groupBox_Info.Controls.Add(this.label_Version);
			this.groupBox_Info.Location = new System.Drawing.Point(232, 3);
			this.groupBox_Info.Name = "groupBox_Info";
			this.groupBox_Info.Size = new System.Drawing.Size(224, 85);
			this.groupBox_Info.TabIndex = 1;
			this.groupBox_Info.TabStop = false;
			this.groupBox_Info.Text = "Technical Information";
			//
			//label_NET_version
			//
			this.label_NET_version.AutoSize = true;
			this.label_NET_version.Location = new System.Drawing.Point(6, 55);
			this.label_NET_version.Name = "label_NET_version";
			this.label_NET_version.Size = new System.Drawing.Size(142, 13);
			this.label_NET_version.TabIndex = 4;
			this.label_NET_version.Text = ".NET framework version: 4.0";
			//
			//label_CUDA_version
			//
			this.label_CUDA_version.AutoSize = true;
			this.label_CUDA_version.Location = new System.Drawing.Point(6, 42);
			this.label_CUDA_version.Name = "label_CUDA_version";
			this.label_CUDA_version.Size = new System.Drawing.Size(132, 13);
			this.label_CUDA_version.TabIndex = 2;
			this.label_CUDA_version.Text = "CUDA runtime version: 8.0";
			//
			//label_Build
			//
			this.label_Build.AutoSize = true;
			this.label_Build.Location = new System.Drawing.Point(6, 29);
			this.label_Build.Name = "label_Build";
			this.label_Build.Size = new System.Drawing.Size(123, 13);
			this.label_Build.TabIndex = 1;
			this.label_Build.Text = "Build date:  24. 05. 2017";
			//
			//label_Version
			//
			this.label_Version.AutoSize = true;
			this.label_Version.Location = new System.Drawing.Point(6, 16);
			this.label_Version.Name = "label_Version";
			this.label_Version.Size = new System.Drawing.Size(63, 13);
			this.label_Version.TabIndex = 0;
			this.label_Version.Text = "Version: 1.0";
			//
			//label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 69);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(120, 13);
			this.label1.TabIndex = 5;
			this.label1.Text = "OpenCV version: 2.4.13";
			//
			//MyFormAbout
			//
			this.AcceptButton = this.button1;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button1;
			this.ClientSize = new System.Drawing.Size(484, 234);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.pictureBox_Logo);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(500, 185);
			this.Name = "MyFormAbout";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About Image Segmentation on GPU";
			this.Load += new System.EventHandler(MyFormAbout_Load);
			((System.ComponentModel.ISupportInitialize)this.pictureBox_Logo).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.groupBox_About.ResumeLayout(false);
			this.groupBox_About.PerformLayout();
			this.groupBox_Info.ResumeLayout(false);
			this.groupBox_Info.PerformLayout();
			this.ResumeLayout(false);
		}
		private void linkLabel_selvilia_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			//visit the link location (this link visited)
			try {
				// The link is marked visited before the launch, so it stays marked even if opening
				// the page fails.
				linkLabel_selvilia.LinkVisited = true;
				System.Diagnostics.Process.Start("https://www.university.example/");
			} catch (Exception ex) {
				// Any launch failure is shown in a modal error dialog with the full exception
				// text, and the dialog is disposed once it closes.
				MyFormError errForm = new MyFormError();
				errForm.titleText = "ERROR!";
				errForm.descriptionText = "This website could not be opened!";
				errForm.exceptionText = ex.ToString();
				errForm.Buttons = System.Windows.Forms.MessageBoxButtons.OK;
				errForm.ShowDialog();
				errForm.Dispose();
			}
		}
		
		private void linkLabel_renveza_selvilia_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			//visit the link location (this link visited)
			try {
				linkLabel_renveza_selvilia.LinkVisited = true;
				System.Diagnostics.Process.Start("http://www.faculty.university.example/");
			} catch (Exception ex) {
				MyFormError errForm = new MyFormError();
				errForm.titleText = "ERROR!";
				errForm.descriptionText = "This website could not be opened!";
				errForm.exceptionText = ex.ToString();
				errForm.Buttons = System.Windows.Forms.MessageBoxButtons.OK;
				// This handler also gives the error dialog the system error icon.
				errForm.dlgIcon = SystemIcons.Error.ToBitmap();
				errForm.ShowDialog();
				errForm.Dispose();
			}
		}
		
		private void MyFormAbout_Load(System.Object sender, System.EventArgs e)
		{
		}
		
		private void DisposeComponents()
		{
			// The null check makes this do nothing when no component container was created.
			if (components != null) {
				components.Dispose();
			}
		}
	}
	
} //end of root namespace
