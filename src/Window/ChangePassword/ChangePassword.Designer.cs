namespace KentanFutan.Window.ChangePassword
{
    partial class ChangePassword
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblNowPassword = new System.Windows.Forms.Label();
            this.txtNowPassword = new System.Windows.Forms.TextBox();
            this.lblNewPassword = new System.Windows.Forms.Label();
            this.txtNewPassword = new System.Windows.Forms.TextBox();
            this.lblConfirmPassword = new System.Windows.Forms.Label();
            this.txtConfirmPassword = new System.Windows.Forms.TextBox();
            this.btnChange = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(448, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "現在のパスワードと新しいパスワードを入力してください。";
            // 
            // lblNowPassword
            // 
            this.lblNowPassword.AutoSize = true;
            this.lblNowPassword.Location = new System.Drawing.Point(20, 123);
            this.lblNowPassword.Name = "lblNowPassword";
            this.lblNowPassword.Size = new System.Drawing.Size(128, 16);
            this.lblNowPassword.TabIndex = 2;
            this.lblNowPassword.Text = "現在のパスワード";
            // 
            // txtNowPassword
            // 
            this.txtNowPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtNowPassword.Location = new System.Drawing.Point(226, 120);
            this.txtNowPassword.Name = "txtNowPassword";
            this.txtNowPassword.PasswordChar = '*';
            this.txtNowPassword.Size = new System.Drawing.Size(250, 23);
            this.txtNowPassword.TabIndex = 3;
            this.txtNowPassword.Tag = "現在のパスワード";
            // 
            // lblNewPassword
            // 
            this.lblNewPassword.AutoSize = true;
            this.lblNewPassword.Location = new System.Drawing.Point(20, 173);
            this.lblNewPassword.Name = "lblNewPassword";
            this.lblNewPassword.Size = new System.Drawing.Size(128, 16);
            this.lblNewPassword.TabIndex = 4;
            this.lblNewPassword.Text = "新しいパスワード";
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtNewPassword.Location = new System.Drawing.Point(226, 170);
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.PasswordChar = '*';
            this.txtNewPassword.Size = new System.Drawing.Size(250, 23);
            this.txtNewPassword.TabIndex = 5;
            this.txtNewPassword.Tag = "新しいパスワード";
            // 
            // lblConfirmPassword
            // 
            this.lblConfirmPassword.AutoSize = true;
            this.lblConfirmPassword.Location = new System.Drawing.Point(20, 223);
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            this.lblConfirmPassword.Size = new System.Drawing.Size(192, 16);
            this.lblConfirmPassword.TabIndex = 6;
            this.lblConfirmPassword.Text = "新しいパスワード（確認）";
            // 
            // txtConfirmPassword
            // 
            this.txtConfirmPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtConfirmPassword.Location = new System.Drawing.Point(226, 220);
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.PasswordChar = '*';
            this.txtConfirmPassword.Size = new System.Drawing.Size(250, 23);
            this.txtConfirmPassword.TabIndex = 7;
            this.txtConfirmPassword.Tag = "新しいパスワード（確認）";
            // 
            // btnChange
            // 
            this.btnChange.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnChange.Location = new System.Drawing.Point(276, 315);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(108, 36);
            this.btnChange.TabIndex = 8;
            this.btnChange.Text = "変更";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new System.EventHandler(this.BtnChange_Click);
            // 
            // ChangePassword
            // 
            this.AcceptButton = this.btnChange;
            this.ClientSize = new System.Drawing.Size(504, 381);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblNowPassword);
            this.Controls.Add(this.txtNowPassword);
            this.Controls.Add(this.lblNewPassword);
            this.Controls.Add(this.txtNewPassword);
            this.Controls.Add(this.lblConfirmPassword);
            this.Controls.Add(this.txtConfirmPassword);
            this.Controls.Add(this.btnChange);
            this.Name = "ChangePassword";
            this.Shown += new System.EventHandler(this.ChangePassword_Shown);
            this.Controls.SetChildIndex(this.btnChange, 0);
            this.Controls.SetChildIndex(this.txtConfirmPassword, 0);
            this.Controls.SetChildIndex(this.lblConfirmPassword, 0);
            this.Controls.SetChildIndex(this.txtNewPassword, 0);
            this.Controls.SetChildIndex(this.lblNewPassword, 0);
            this.Controls.SetChildIndex(this.txtNowPassword, 0);
            this.Controls.SetChildIndex(this.lblNowPassword, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblNowPassword;
        private System.Windows.Forms.TextBox txtNowPassword;
        private System.Windows.Forms.Label lblNewPassword;
        private System.Windows.Forms.TextBox txtNewPassword;
        private System.Windows.Forms.Label lblConfirmPassword;
        private System.Windows.Forms.TextBox txtConfirmPassword;
        private System.Windows.Forms.Button btnChange;
    }
}
