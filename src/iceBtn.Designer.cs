using System;

namespace IceControls
{
	
	public partial class iceBtn
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			
			this.components = new System.ComponentModel.Container();
			this.lblTitle = new System.Windows.Forms.Label();
			this.imgMain = new System.Windows.Forms.PictureBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)this.imgMain).BeginInit();
			this.SuspendLayout();
			// lblTitle
			this.lblTitle.AutoSize = true;
			this.lblTitle.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblTitle.Location = new System.Drawing.Point(31, 8);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(53, 13);
			this.lblTitle.TabIndex = 9;
			this.lblTitle.Text = "IceButton";
			this.lblTitle.Click += new System.EventHandler(this.imgMain_Click);
			
			// imgMain
			this.imgMain.Cursor = System.Windows.Forms.Cursors.Hand;
			this.imgMain.Location = new System.Drawing.Point(0, 0);
			this.imgMain.Name = "imgMain";
			this.imgMain.Size = new System.Drawing.Size(26, 28);
			this.imgMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.imgMain.TabIndex = 5;
			this.imgMain.TabStop = false;
			this.imgMain.Click += new System.EventHandler(this.imgMain_Click);
			
			// imageList1
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(18, 18);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// iceBtn
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.imgMain);
			this.Name = "iceBtn";
			this.Size = new System.Drawing.Size(101, 28);
			((System.ComponentModel.ISupportInitialize)(this.imgMain)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		internal System.Windows.Forms.Label lblTitle;
		
		internal System.Windows.Forms.PictureBox imgMain;
		private System.Windows.Forms.ImageList imageList1;
	}
	
}
