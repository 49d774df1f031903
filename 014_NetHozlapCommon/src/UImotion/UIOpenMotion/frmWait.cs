/*
 * Shows a wait dialog with a loading image, a title label and an optional small caption. ShowWait
 * displays the form, starts a 750 ms timer and runs a background loop that calls
 * Application.DoEvents while waitForLoad is true. The first timer tick or a call to HideWait
 * clears that flag and ends the loop. HideWait needs the timer that ShowWait creates, so it must
 * follow ShowWait.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Threading.Tasks;
using NetHozlapCommon.Properties;

namespace NetHozlapCommon.UImotion.UIOpenMotion
{
	public class frmWait : Form
	{

		private System.Windows.Forms.Timer timer;
		private System.ComponentModel.IContainer components;
		internal PictureBox PictureBox1;
		internal Label Label1;
		internal Label label2;

		/// <summary>
		/// Shared with the background loop in ShowWait; it is cleared by timer_Tick or HideWait.
		/// </summary>
		private bool waitForLoad = true;

		public delegate void HideWaitScreenCallback();

		public frmWait()
		{
			InitializeComponent();
		}

		public void ShowWait(string title)
		{
			Label1.Text = title;
			ShowWait();
		}
		public void ShowWait()
		{
			Application.DoEvents();

			timer = new System.Windows.Forms.Timer();
			timer.Interval = 750;
			timer.Enabled = true;
			timer.Tick += timer_Tick;

			Show();

			this.Visible = true;
			// Setting TopMost and then clearing it brings the form to the front without keeping it
			// above other windows.
			this.TopMost = true;
			this.TopMost = false;
			this.Refresh();

			Thread.Sleep(100);
			System.Threading.Tasks.Task.Factory.StartNew(() =>
				{
					while (waitForLoad)
					{
						Application.DoEvents();
					}
				});
		}

		public void SetSmallCaption(string smallCaption)
		{
			this.label2.Text = smallCaption;
			this.label2.Visible = true;
			this.label2.Refresh();
		}
		public void HideSmallCaption(string smallCaption)
		{
			this.label2.Text = "";
			this.label2.Visible = false;
			this.label2.Refresh();
		}
		private void timer_Tick(object sender, System.EventArgs e)
		{
			// The timer fires only once, so the loop stops about 750 ms after ShowWait.
			timer.Enabled = false;
			waitForLoad = false;
		}

		public void HideWait()
		{
			// The timer is set to null here, so calling HideWait a second time, or before
			// ShowWait, hits a null timer.
			timer.Tick -= timer_Tick;
			timer.Dispose();
			timer = null;
			waitForLoad = false;
			this.Close();
		}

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
			this.PictureBox1 = new System.Windows.Forms.PictureBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// PictureBox1
			// 
			this.PictureBox1.Image = global::NetHozlapCommon.Properties.Resources.ajax_loader;
			this.PictureBox1.Location = new System.Drawing.Point(434, 289);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.PictureBox1.Size = new System.Drawing.Size(120, 120);
			this.PictureBox1.TabIndex = 2;
			this.PictureBox1.TabStop = false;
			// 
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(88, 84);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(281, 55);
			this.Label1.TabIndex = 3;
			this.Label1.Text = "מבצע רישום למערכת NetSign. אנא המתן לסיום הרישום.";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(88, 29);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(281, 55);
			this.label2.TabIndex = 4;
			this.label2.Text = "מבצע רישום למערכת NetSign. אנא המתן לסיום הרישום.";
			this.label2.Visible = false;
			// 
			// frmWait
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(992, 696);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.PictureBox1);
			this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "frmWait";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.RightToLeftLayout = true;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "אנא המתן...";
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
			this.ResumeLayout(false);
		}




	}
}
