using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;



using System.Resources;

using System.Drawing;


namespace ProgressUI
{
	partial class Form1
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		/// 
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.process1 = new System.Diagnostics.Process();
			this.butCancel = new System.Windows.Forms.Button();
			this.butRestart = new System.Windows.Forms.Button();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.label1 = new System.Windows.Forms.Label();
			this.labelPercentage = new System.Windows.Forms.Label();
			this.labelMessage = new System.Windows.Forms.Label();
			this.labelDetail = new System.Windows.Forms.Label();
			this.butShutdown = new System.Windows.Forms.Button();
			this.butClose = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.labelNotice = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// process1
			// 
			this.process1.StartInfo.Domain = "";
			this.process1.StartInfo.LoadUserProfile = false;
			this.process1.StartInfo.Password = null;
			this.process1.StartInfo.StandardErrorEncoding = null;
			this.process1.StartInfo.StandardOutputEncoding = null;
			this.process1.StartInfo.UserName = "";
			this.process1.SynchronizingObject = this;
			// 
			// butCancel
			// 
			this.butCancel.FlatAppearance.BorderSize = 0;
			this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butCancel.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.butCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.butCancel.Location = new System.Drawing.Point(320, 192);
			this.butCancel.Name = "button1";
			this.butCancel.Size = new System.Drawing.Size(104, 32);
			this.butCancel.TabIndex = 0;
			this.butCancel.Text = "C";
			this.butCancel.UseVisualStyleBackColor = false;
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// butRestart
			// 
			this.butRestart.FlatAppearance.BorderSize = 0;
			this.butRestart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butRestart.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.butRestart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.butRestart.Location = new System.Drawing.Point(443, 192);
			this.butRestart.Margin = new System.Windows.Forms.Padding(0);
			this.butRestart.Name = "button2";
			this.butRestart.Size = new System.Drawing.Size(104, 32);
			this.butRestart.TabIndex = 1;
			this.butRestart.Text = "Restart";
			this.butRestart.Click += new System.EventHandler(this.butRestart_Click);
			// 
			// progressBar1
			// 
			this.progressBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(176)))), ((int)(((byte)(37)))));
			this.progressBar1.Location = new System.Drawing.Point(135, 157);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(400, 4);
			this.progressBar1.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.LightGray;
			this.label1.Location = new System.Drawing.Point(-2, 0);
			this.label1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(584, 1);
			this.label1.TabIndex = 7;
			// 
			// labelPercentage
			// 
			this.labelPercentage.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelPercentage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(78)))), ((int)(((byte)(82)))));
			this.labelPercentage.Location = new System.Drawing.Point(507, 135);
			this.labelPercentage.Name = "label5";
			this.labelPercentage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelPercentage.Size = new System.Drawing.Size(45, 19);
			this.labelPercentage.TabIndex = 11;
			this.labelPercentage.Text = "%";
			this.labelPercentage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelMessage
			// 
			this.labelMessage.AutoSize = true;
			this.labelMessage.Font = new System.Drawing.Font("Segoe UI", 12.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(51)))), ((int)(((byte)(56)))));
			this.labelMessage.Location = new System.Drawing.Point(122, 40);
			this.labelMessage.Name = "label2";
			this.labelMessage.Size = new System.Drawing.Size(59, 23);
			this.labelMessage.TabIndex = 12;
			this.labelMessage.Text = "label2";
			// 
			// labelDetail
			// 
			this.labelDetail.AutoSize = true;
			this.labelDetail.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDetail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(78)))), ((int)(((byte)(82)))));
			this.labelDetail.Location = new System.Drawing.Point(143, 79);
			this.labelDetail.Name = "label3";
			this.labelDetail.Size = new System.Drawing.Size(45, 19);
			this.labelDetail.TabIndex = 13;
			this.labelDetail.Text = "label3";
			// 
			// butShutdown
			// 
			this.butShutdown.FlatAppearance.BorderSize = 0;
			this.butShutdown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butShutdown.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.butShutdown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.butShutdown.Location = new System.Drawing.Point(443, 192);
			this.butShutdown.Margin = new System.Windows.Forms.Padding(0);
			this.butShutdown.Name = "button3";
			this.butShutdown.Size = new System.Drawing.Size(104, 32);
			this.butShutdown.TabIndex = 14;
			this.butShutdown.Text = "Shutdown";
			this.butShutdown.Click += new System.EventHandler(this.butShutdown_Click);
			// 
			// butClose
			// 
			this.butClose.FlatAppearance.BorderSize = 0;
			this.butClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butClose.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.butClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.butClose.Location = new System.Drawing.Point(443, 192);
			this.butClose.Margin = new System.Windows.Forms.Padding(0);
			this.butClose.Name = "button4";
			this.butClose.Size = new System.Drawing.Size(104, 32);
			this.butClose.TabIndex = 15;
			this.butClose.Text = "Exit";
			this.butClose.Click += new System.EventHandler(this.butClose_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(28, 36);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(80, 80);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			// 
			// labelNotice
			// 
			this.labelNotice.AutoSize = true;
			this.labelNotice.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelNotice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(78)))), ((int)(((byte)(82)))));
			this.labelNotice.Location = new System.Drawing.Point(126, 192);
			this.labelNotice.Name = "label4";
			this.labelNotice.Size = new System.Drawing.Size(45, 19);
			this.labelNotice.TabIndex = 16;
			this.labelNotice.Text = "label4";
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.Color.White;
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox1.Font = new System.Drawing.Font("Segoe UI", 10.25F);
			this.textBox1.Location = new System.Drawing.Point(131, 79);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size(400, 100);
			this.textBox1.TabIndex = 17;
			this.textBox1.Text = "textbox1";
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(568, 253);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.labelNotice);
			this.Controls.Add(this.butClose);
			this.Controls.Add(this.butShutdown);
			this.Controls.Add(this.labelDetail);
			this.Controls.Add(this.labelMessage);
			this.Controls.Add(this.labelPercentage);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.butRestart);
			this.Controls.Add(this.butCancel);
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form1";
			this.Text = "Progress";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.Shown += new System.EventHandler(this.Form1_Shown);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}




		private System.Diagnostics.Process process1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button butRestart;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelPercentage;
		private System.Windows.Forms.Label labelMessage;
		private System.Windows.Forms.Label labelDetail;
		private System.Windows.Forms.Button butShutdown;
		private System.Windows.Forms.Button butClose;

		private static bool isExist = false;
		private static bool isExitCodeExist = false;
		private static System.Threading.Timer CheckInstallProgressTimer;
		private static System.Threading.Timer CheckExitCodeTimer;
		private static System.Threading.Timer ReadInstallProgressFileTimer;


		private delegate void SetInstallProgress(int ipos);

		private delegate void SetUIStatus(int iStatus);

		private DateTime installProgressStartTime = new DateTime(0);
		private DateTime installProgressEndTime = new DateTime(0);
		private DateTime exitCodeStartTime = new DateTime(0);
		private DateTime exitCodeEndTime = new DateTime(0);



		private ResourceManager locRM = new ResourceManager("ProgressUI.Properties.Resource", typeof(Form1).Assembly);

		private System.Windows.Forms.Label labelNotice;
		private TextBox textBox1;
	}
}
