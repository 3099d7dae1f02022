using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace KentanFutan.Window.Abstract
{
	internal partial class AFrmMiddle
	{
		private IContainer components;

		private Label lblTitle;

		private Label lblStatusMessage;

		private Label lblVersion;

		private ProgressBar progressStatus;

		private Button btnBack;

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
			lblTitle = new Label();
			lblStatusMessage = new Label();
			lblVersion = new Label();
			progressStatus = new ProgressBar();
			btnBack = new Button();
			SuspendLayout();
			// lblTitle
			lblTitle.BackColor = Color.LightGreen;
			lblTitle.BorderStyle = BorderStyle.Fixed3D;
			lblTitle.Font = new Font("ＭＳ ゴシック", 12f, FontStyle.Bold, GraphicsUnit.Point, 128);
			lblTitle.ForeColor = Color.DarkBlue;
			lblTitle.Location = new Point(6, 6);
			lblTitle.Margin = new Padding(3);
			lblTitle.Name = "lblTitle";
			lblTitle.Padding = new Padding(6);
			lblTitle.Size = new Size(732, 30);
			lblTitle.TabIndex = 0;
			lblTitle.Text = "ここはタイトルです";
			lblTitle.TextAlign = ContentAlignment.MiddleCenter;
			// lblStatusMessage
			lblStatusMessage.BorderStyle = BorderStyle.Fixed3D;
			lblStatusMessage.Font = new Font("ＭＳ ゴシック", 9f);
			lblStatusMessage.ForeColor = Color.DarkBlue;
			lblStatusMessage.Location = new Point(0, 517);
			lblStatusMessage.Margin = new Padding(0, 3, 3, 0);
			lblStatusMessage.Name = "lblStatusMessage";
			lblStatusMessage.Padding = new Padding(3);
			lblStatusMessage.Size = new Size(420, 24);
			lblStatusMessage.TabIndex = 0;
			lblStatusMessage.Text = "メッセージ";
			lblStatusMessage.TextAlign = ContentAlignment.MiddleLeft;
			// lblVersion
			lblVersion.BackColor = Color.LightBlue;
			lblVersion.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			lblVersion.ForeColor = Color.DarkBlue;
			lblVersion.Location = new Point(618, 517);
			lblVersion.Margin = new Padding(3, 3, 0, 0);
			lblVersion.Name = "lblVersion";
			lblVersion.Padding = new Padding(3);
			lblVersion.Size = new Size(126, 24);
			lblVersion.TabIndex = 0;
			lblVersion.Text = "Ver.XXX.XXX.XXX.XXX";
			lblVersion.TextAlign = ContentAlignment.MiddleCenter;
			// progressStatus
			progressStatus.Location = new Point(426, 517);
			progressStatus.Margin = new Padding(3, 3, 3, 0);
			progressStatus.Name = "progressStatus";
			progressStatus.Size = new Size(186, 24);
			progressStatus.Step = 1;
			progressStatus.Style = ProgressBarStyle.Continuous;
			progressStatus.TabIndex = 0;
			progressStatus.Visible = false;
			// btnBack
			btnBack.DialogResult = DialogResult.Cancel;
			btnBack.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			btnBack.ForeColor = Color.DarkRed;
			btnBack.Location = new Point(630, 475);
			btnBack.Name = "btnBack";
			btnBack.Size = new Size(108, 36);
			btnBack.TabIndex = 0;
			btnBack.Text = "戻る(&B)";
			btnBack.UseVisualStyleBackColor = true;
			btnBack.Click += btnBack_Click;
			// AFrmMiddle
			AutoScaleMode = AutoScaleMode.None;
			CancelButton = btnBack;
			ClientSize = new Size(744, 541);
			Controls.Add(btnBack);
			Controls.Add(progressStatus);
			Controls.Add(lblVersion);
			Controls.Add(lblStatusMessage);
			Controls.Add(lblTitle);
			Font = new Font("ＭＳ ゴシック", 12f, FontStyle.Regular, GraphicsUnit.Point, 128);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			Name = "AFrmMiddle";
			Padding = new Padding(3, 3, 3, 0);
			StartPosition = FormStartPosition.CenterScreen;
			Text = "AFrmMiddle";
			FormClosing += AFrmMiddle_FormClosing;
			Shown += AFrmMiddle_Shown;
			ResumeLayout(false);
		}
	}
}
