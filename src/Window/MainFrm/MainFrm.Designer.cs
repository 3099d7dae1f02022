using KentanFutan.Window.Control;
namespace KentanFutan.Window.MainFrm
{
    partial class MainFrm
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDebug = new System.Windows.Forms.Button();
            this.btnShuseiData = new System.Windows.Forms.Button();
            this.btnInputData = new System.Windows.Forms.Button();
            this.btnChangeSeikyuYM = new System.Windows.Forms.Button();
            this.txtIryoKikanCd = new KentanFutan.Window.Control.ReadOnlyTextBox();
            this.lblIryoKikanCd = new System.Windows.Forms.Label();
            this.txtDataBackUpYMD = new KentanFutan.Window.Control.ReadOnlyTextBox();
            this.lblDataBackUpYMD = new System.Windows.Forms.Label();
            this.txtSystemUpdateYMD = new KentanFutan.Window.Control.ReadOnlyTextBox();
            this.lblSystemUpdateYMD = new System.Windows.Forms.Label();
            this.txtDataOutputYMD = new KentanFutan.Window.Control.ReadOnlyTextBox();
            this.lblDataOutputYMD = new System.Windows.Forms.Label();
            this.btnEraseData = new System.Windows.Forms.Button();
            this.btnHokenIryoInfoSet = new System.Windows.Forms.Button();
            this.btnChangePassword = new System.Windows.Forms.Button();
            this.btnDataBackUp = new System.Windows.Forms.Button();
            this.btnSystemUpdate = new System.Windows.Forms.Button();
            this.btnRenmeiOutput = new System.Windows.Forms.Button();
            this.btnInquiryData = new System.Windows.Forms.Button();
            this.txtSeikyuYM = new KentanFutan.Window.Control.ReadOnlyTextBox();
            this.lblSeikyuYM = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnDebug);
            this.panel1.Controls.Add(this.btnShuseiData);
            this.panel1.Controls.Add(this.btnInputData);
            this.panel1.Controls.Add(this.btnChangeSeikyuYM);
            this.panel1.Controls.Add(this.txtIryoKikanCd);
            this.panel1.Controls.Add(this.lblIryoKikanCd);
            this.panel1.Controls.Add(this.txtDataBackUpYMD);
            this.panel1.Controls.Add(this.lblDataBackUpYMD);
            this.panel1.Controls.Add(this.txtSystemUpdateYMD);
            this.panel1.Controls.Add(this.lblSystemUpdateYMD);
            this.panel1.Controls.Add(this.txtDataOutputYMD);
            this.panel1.Controls.Add(this.lblDataOutputYMD);
            this.panel1.Controls.Add(this.btnEraseData);
            this.panel1.Controls.Add(this.btnHokenIryoInfoSet);
            this.panel1.Controls.Add(this.btnChangePassword);
            this.panel1.Controls.Add(this.btnDataBackUp);
            this.panel1.Controls.Add(this.btnSystemUpdate);
            this.panel1.Controls.Add(this.btnRenmeiOutput);
            this.panel1.Controls.Add(this.btnInquiryData);
            this.panel1.Controls.Add(this.txtSeikyuYM);
            this.panel1.Controls.Add(this.lblSeikyuYM);
            this.panel1.Location = new System.Drawing.Point(6, 61);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(992, 527);
            this.panel1.TabIndex = 7;
            // 
            // btnDebug
            // 
            this.btnDebug.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.btnDebug.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDebug.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDebug.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDebug.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.btnDebug.Location = new System.Drawing.Point(984, 0);
            this.btnDebug.Name = "btnDebug";
            this.btnDebug.Size = new System.Drawing.Size(5, 5);
            this.btnDebug.TabIndex = 22;
            this.btnDebug.TabStop = false;
            this.btnDebug.UseVisualStyleBackColor = false;
            this.btnDebug.Click += new System.EventHandler(this.BtnDebug_Click);
            // 
            // btnShuseiData
            // 
            this.btnShuseiData.BackColor = System.Drawing.Color.Gainsboro;
            this.btnShuseiData.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnShuseiData.Location = new System.Drawing.Point(25, 117);
            this.btnShuseiData.Name = "btnShuseiData";
            this.btnShuseiData.Size = new System.Drawing.Size(390, 34);
            this.btnShuseiData.TabIndex = 6;
            this.btnShuseiData.Text = "データ修正";
            this.btnShuseiData.UseVisualStyleBackColor = false;
            this.btnShuseiData.Click += new System.EventHandler(this.BtnShuseiData_Click);
            // 
            // btnInputData
            // 
            this.btnInputData.BackColor = System.Drawing.Color.Gainsboro;
            this.btnInputData.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnInputData.Location = new System.Drawing.Point(25, 66);
            this.btnInputData.Name = "btnInputData";
            this.btnInputData.Size = new System.Drawing.Size(390, 34);
            this.btnInputData.TabIndex = 5;
            this.btnInputData.Text = "データ入力";
            this.btnInputData.UseVisualStyleBackColor = false;
            this.btnInputData.Click += new System.EventHandler(this.BtnInputData_Click);
            // 
            // btnChangeSeikyuYM
            // 
            this.btnChangeSeikyuYM.BackColor = System.Drawing.Color.Gainsboro;
            this.btnChangeSeikyuYM.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnChangeSeikyuYM.Location = new System.Drawing.Point(25, 15);
            this.btnChangeSeikyuYM.Name = "btnChangeSeikyuYM";
            this.btnChangeSeikyuYM.Size = new System.Drawing.Size(390, 34);
            this.btnChangeSeikyuYM.TabIndex = 4;
            this.btnChangeSeikyuYM.Text = "請求年月切替";
            this.btnChangeSeikyuYM.UseVisualStyleBackColor = false;
            this.btnChangeSeikyuYM.Click += new System.EventHandler(this.BtnChangeSeikyuYM_Click);
            // 
            // txtIryoKikanCd
            // 
            this.txtIryoKikanCd.BackColor = System.Drawing.SystemColors.Window;
            this.txtIryoKikanCd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIryoKikanCd.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtIryoKikanCd.Location = new System.Drawing.Point(708, 425);
            this.txtIryoKikanCd.Name = "txtIryoKikanCd";
            this.txtIryoKikanCd.ReadOnly = true;
            this.txtIryoKikanCd.Size = new System.Drawing.Size(255, 28);
            this.txtIryoKikanCd.TabIndex = 21;
            this.txtIryoKikanCd.TabStop = false;
            this.txtIryoKikanCd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblIryoKikanCd
            // 
            this.lblIryoKikanCd.AutoSize = true;
            this.lblIryoKikanCd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblIryoKikanCd.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblIryoKikanCd.Location = new System.Drawing.Point(521, 429);
            this.lblIryoKikanCd.Name = "lblIryoKikanCd";
            this.lblIryoKikanCd.Size = new System.Drawing.Size(186, 21);
            this.lblIryoKikanCd.TabIndex = 20;
            this.lblIryoKikanCd.Text = "医療機関等コード";
            this.lblIryoKikanCd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtDataBackUpYMD
            // 
            this.txtDataBackUpYMD.BackColor = System.Drawing.SystemColors.Window;
            this.txtDataBackUpYMD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDataBackUpYMD.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtDataBackUpYMD.Location = new System.Drawing.Point(708, 324);
            this.txtDataBackUpYMD.Name = "txtDataBackUpYMD";
            this.txtDataBackUpYMD.ReadOnly = true;
            this.txtDataBackUpYMD.Size = new System.Drawing.Size(255, 28);
            this.txtDataBackUpYMD.TabIndex = 19;
            this.txtDataBackUpYMD.TabStop = false;
            this.txtDataBackUpYMD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblDataBackUpYMD
            // 
            this.lblDataBackUpYMD.AutoSize = true;
            this.lblDataBackUpYMD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblDataBackUpYMD.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDataBackUpYMD.Location = new System.Drawing.Point(501, 328);
            this.lblDataBackUpYMD.Name = "lblDataBackUpYMD";
            this.lblDataBackUpYMD.Size = new System.Drawing.Size(208, 21);
            this.lblDataBackUpYMD.TabIndex = 18;
            this.lblDataBackUpYMD.Text = "データバックアップ";
            this.lblDataBackUpYMD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSystemUpdateYMD
            // 
            this.txtSystemUpdateYMD.BackColor = System.Drawing.SystemColors.Window;
            this.txtSystemUpdateYMD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSystemUpdateYMD.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSystemUpdateYMD.Location = new System.Drawing.Point(708, 273);
            this.txtSystemUpdateYMD.Name = "txtSystemUpdateYMD";
            this.txtSystemUpdateYMD.ReadOnly = true;
            this.txtSystemUpdateYMD.Size = new System.Drawing.Size(255, 28);
            this.txtSystemUpdateYMD.TabIndex = 17;
            this.txtSystemUpdateYMD.TabStop = false;
            this.txtSystemUpdateYMD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSystemUpdateYMD
            // 
            this.lblSystemUpdateYMD.AutoSize = true;
            this.lblSystemUpdateYMD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblSystemUpdateYMD.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSystemUpdateYMD.Location = new System.Drawing.Point(501, 277);
            this.lblSystemUpdateYMD.Name = "lblSystemUpdateYMD";
            this.lblSystemUpdateYMD.Size = new System.Drawing.Size(208, 21);
            this.lblSystemUpdateYMD.TabIndex = 16;
            this.lblSystemUpdateYMD.Text = "更新プログラム適用";
            this.lblSystemUpdateYMD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtDataOutputYMD
            // 
            this.txtDataOutputYMD.BackColor = System.Drawing.SystemColors.Window;
            this.txtDataOutputYMD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDataOutputYMD.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtDataOutputYMD.Location = new System.Drawing.Point(708, 222);
            this.txtDataOutputYMD.Name = "txtDataOutputYMD";
            this.txtDataOutputYMD.ReadOnly = true;
            this.txtDataOutputYMD.Size = new System.Drawing.Size(255, 28);
            this.txtDataOutputYMD.TabIndex = 15;
            this.txtDataOutputYMD.TabStop = false;
            this.txtDataOutputYMD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblDataOutputYMD
            // 
            this.lblDataOutputYMD.AutoSize = true;
            this.lblDataOutputYMD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblDataOutputYMD.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDataOutputYMD.Location = new System.Drawing.Point(567, 225);
            this.lblDataOutputYMD.Name = "lblDataOutputYMD";
            this.lblDataOutputYMD.Size = new System.Drawing.Size(142, 21);
            this.lblDataOutputYMD.TabIndex = 14;
            this.lblDataOutputYMD.Text = "データ出力日";
            this.lblDataOutputYMD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnEraseData
            // 
            this.btnEraseData.BackColor = System.Drawing.Color.Gray;
            this.btnEraseData.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnEraseData.ForeColor = System.Drawing.SystemColors.Window;
            this.btnEraseData.Location = new System.Drawing.Point(314, 478);
            this.btnEraseData.Name = "btnEraseData";
            this.btnEraseData.Size = new System.Drawing.Size(101, 34);
            this.btnEraseData.TabIndex = 13;
            this.btnEraseData.Text = "データの消去";
            this.btnEraseData.UseVisualStyleBackColor = false;
            this.btnEraseData.Click += new System.EventHandler(this.BtnEraseData_Click);
            // 
            // btnHokenIryoInfoSet
            // 
            this.btnHokenIryoInfoSet.BackColor = System.Drawing.Color.Gainsboro;
            this.btnHokenIryoInfoSet.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnHokenIryoInfoSet.Location = new System.Drawing.Point(25, 423);
            this.btnHokenIryoInfoSet.Name = "btnHokenIryoInfoSet";
            this.btnHokenIryoInfoSet.Size = new System.Drawing.Size(390, 34);
            this.btnHokenIryoInfoSet.TabIndex = 12;
            this.btnHokenIryoInfoSet.Text = "保険医療機関等情報設定";
            this.btnHokenIryoInfoSet.UseVisualStyleBackColor = false;
            this.btnHokenIryoInfoSet.Click += new System.EventHandler(this.BtnHokenIryoInfoSet_Click);
            // 
            // btnChangePassword
            // 
            this.btnChangePassword.BackColor = System.Drawing.Color.Gainsboro;
            this.btnChangePassword.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnChangePassword.Location = new System.Drawing.Point(25, 372);
            this.btnChangePassword.Name = "btnChangePassword";
            this.btnChangePassword.Size = new System.Drawing.Size(390, 34);
            this.btnChangePassword.TabIndex = 11;
            this.btnChangePassword.Text = "ログインパスワード変更";
            this.btnChangePassword.UseVisualStyleBackColor = false;
            this.btnChangePassword.Click += new System.EventHandler(this.BtnChangePassword_Click);
            // 
            // btnDataBackUp
            // 
            this.btnDataBackUp.BackColor = System.Drawing.Color.Gainsboro;
            this.btnDataBackUp.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDataBackUp.Location = new System.Drawing.Point(25, 321);
            this.btnDataBackUp.Name = "btnDataBackUp";
            this.btnDataBackUp.Size = new System.Drawing.Size(390, 34);
            this.btnDataBackUp.TabIndex = 10;
            this.btnDataBackUp.Text = "データバックアップ／復元";
            this.btnDataBackUp.UseVisualStyleBackColor = false;
            this.btnDataBackUp.Click += new System.EventHandler(this.BtnDataBackUp_Click);
            // 
            // btnSystemUpdate
            // 
            this.btnSystemUpdate.BackColor = System.Drawing.Color.Gainsboro;
            this.btnSystemUpdate.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSystemUpdate.Location = new System.Drawing.Point(25, 270);
            this.btnSystemUpdate.Name = "btnSystemUpdate";
            this.btnSystemUpdate.Size = new System.Drawing.Size(390, 34);
            this.btnSystemUpdate.TabIndex = 9;
            this.btnSystemUpdate.Text = "プログラムの更新";
            this.btnSystemUpdate.UseVisualStyleBackColor = false;
            this.btnSystemUpdate.Click += new System.EventHandler(this.BtnSystemUpdate_Click);
            // 
            // btnRenmeiOutput
            // 
            this.btnRenmeiOutput.BackColor = System.Drawing.Color.Gainsboro;
            this.btnRenmeiOutput.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnRenmeiOutput.Location = new System.Drawing.Point(25, 219);
            this.btnRenmeiOutput.Name = "btnRenmeiOutput";
            this.btnRenmeiOutput.Size = new System.Drawing.Size(390, 34);
            this.btnRenmeiOutput.TabIndex = 8;
            this.btnRenmeiOutput.Text = "連名簿データ出力";
            this.btnRenmeiOutput.UseVisualStyleBackColor = false;
            this.btnRenmeiOutput.Click += new System.EventHandler(this.BtnRenmeiOutput_Click);
            // 
            // btnInquiryData
            // 
            this.btnInquiryData.BackColor = System.Drawing.Color.Gainsboro;
            this.btnInquiryData.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnInquiryData.Location = new System.Drawing.Point(25, 168);
            this.btnInquiryData.Name = "btnInquiryData";
            this.btnInquiryData.Size = new System.Drawing.Size(390, 34);
            this.btnInquiryData.TabIndex = 7;
            this.btnInquiryData.Text = "データ照会";
            this.btnInquiryData.UseVisualStyleBackColor = false;
            this.btnInquiryData.Click += new System.EventHandler(this.BtnInquiryData_Click);
            // 
            // txtSeikyuYM
            // 
            this.txtSeikyuYM.BackColor = System.Drawing.SystemColors.Window;
            this.txtSeikyuYM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSeikyuYM.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSeikyuYM.Location = new System.Drawing.Point(708, 17);
            this.txtSeikyuYM.Name = "txtSeikyuYM";
            this.txtSeikyuYM.ReadOnly = true;
            this.txtSeikyuYM.Size = new System.Drawing.Size(255, 28);
            this.txtSeikyuYM.TabIndex = 3;
            this.txtSeikyuYM.TabStop = false;
            this.txtSeikyuYM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSeikyuYM
            // 
            this.lblSeikyuYM.AutoSize = true;
            this.lblSeikyuYM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblSeikyuYM.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSeikyuYM.Location = new System.Drawing.Point(609, 21);
            this.lblSeikyuYM.Name = "lblSeikyuYM";
            this.lblSeikyuYM.Size = new System.Drawing.Size(98, 21);
            this.lblSeikyuYM.TabIndex = 2;
            this.lblSeikyuYM.Text = "請求年月";
            this.lblSeikyuYM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MainFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 661);
            this.Controls.Add(this.panel1);
            this.Name = "MainFrm";
            this.Text = "";
            this.Shown += new System.EventHandler(this.MainFrm_Shown);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private ReadOnlyTextBox txtIryoKikanCd;
        private System.Windows.Forms.Label lblIryoKikanCd;
        private ReadOnlyTextBox txtDataBackUpYMD;
        private System.Windows.Forms.Label lblDataBackUpYMD;
        private ReadOnlyTextBox txtSystemUpdateYMD;
        private System.Windows.Forms.Label lblSystemUpdateYMD;
        private ReadOnlyTextBox txtDataOutputYMD;
        private System.Windows.Forms.Label lblDataOutputYMD;
        private System.Windows.Forms.Button btnEraseData;
        private System.Windows.Forms.Button btnHokenIryoInfoSet;
        private System.Windows.Forms.Button btnChangePassword;
        private System.Windows.Forms.Button btnDataBackUp;
        private System.Windows.Forms.Button btnSystemUpdate;
        private System.Windows.Forms.Button btnRenmeiOutput;
        private System.Windows.Forms.Button btnInquiryData;
        private System.Windows.Forms.Button btnShuseiData;
        private System.Windows.Forms.Button btnInputData;
        private System.Windows.Forms.Button btnChangeSeikyuYM;
        private ReadOnlyTextBox txtSeikyuYM;
        private System.Windows.Forms.Label lblSeikyuYM;
        private System.Windows.Forms.Button btnDebug;
    }
}
