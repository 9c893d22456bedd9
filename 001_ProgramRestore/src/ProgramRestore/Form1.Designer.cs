using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ProgramRestore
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
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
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
			this.tDosya = new System.Windows.Forms.TextBox();
			this.bSec = new System.Windows.Forms.Button();
			this.bYukle = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// tDosya
			// 
			this.tDosya.Location = new System.Drawing.Point(13, 29);
			this.tDosya.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.tDosya.Name = "tDosya";
			this.tDosya.Size = new System.Drawing.Size(338, 26);
			this.tDosya.TabIndex = 0;
			// 
			// bSec
			// 
			this.bSec.Location = new System.Drawing.Point(359, 25);
			this.bSec.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.bSec.Name = "bSec";
			this.bSec.Size = new System.Drawing.Size(112, 35);
			this.bSec.TabIndex = 1;
			this.bSec.Text = "Yedek Seç";
			this.bSec.UseVisualStyleBackColor = true;
			this.bSec.Click += new System.EventHandler(this.bSec_Click);
			// 
			// bYukle
			// 
			this.bYukle.Location = new System.Drawing.Point(326, 60);
			this.bYukle.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.bYukle.Name = "bYukle";
			this.bYukle.Size = new System.Drawing.Size(145, 48);
			this.bYukle.TabIndex = 2;
			this.bYukle.Text = "YÜKLE";
			this.bYukle.UseVisualStyleBackColor = true;
			this.bYukle.Click += new System.EventHandler(this.bYukle_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.label1.ForeColor = System.Drawing.Color.Maroon;
			this.label1.Location = new System.Drawing.Point(23, 60);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(285, 30);
			this.label1.TabIndex = 3;
			this.label1.Text = "Bu işlemi yaptığınız zaman mevcut veriler silinecek \r\nyedeğinizdeki bilgiler y" +
    "üklenecektir!!!";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.label2.Location = new System.Drawing.Point(23, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(208, 17);
			this.label2.TabIndex = 4;
			this.label2.Text = "Enson aldığınız yedeği seçiniz...";
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(484, 111);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.bYukle);
			this.Controls.Add(this.bSec);
			this.Controls.Add(this.tDosya);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.MaximumSize = new System.Drawing.Size(500, 150);
			this.MinimumSize = new System.Drawing.Size(500, 150);
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FİNAXMATİK YEDEKTEN YÜKLEME";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TextBox tDosya;
		private System.Windows.Forms.Button bSec;
		private System.Windows.Forms.Button bYukle;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
	}
}
