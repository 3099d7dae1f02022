namespace KentanFutan.Window.ChangeSeikyuYM
{
    partial class ChangeSeikyuYM
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSeikyuM = new System.Windows.Forms.Label();
            this.txtSeikyuM = new NumericTextBox();
            this.lblSeikyuY = new System.Windows.Forms.Label();
            this.txtSeikyuY = new NumericTextBox();
            this.cboSeikyuYM = new System.Windows.Forms.ComboBox();
            this.lblSeikyuYM = new System.Windows.Forms.Label();
            this.btnChange = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblSeikyuM);
            this.panel1.Controls.Add(this.txtSeikyuM);
            this.panel1.Controls.Add(this.lblSeikyuY);
            this.panel1.Controls.Add(this.txtSeikyuY);
            this.panel1.Controls.Add(this.cboSeikyuYM);
            this.panel1.Controls.Add(this.lblSeikyuYM);
            this.panel1.Location = new System.Drawing.Point(6, 74);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(992, 497);
            this.panel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(170, 198);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(638, 21);
            this.label2.TabIndex = 2;
            this.label2.Text = "切替後の請求年月を入力し、切替ボタンを押してください。";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(169, 102);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(274, 21);
            this.label1.TabIndex = 1;
            this.label1.Text = "請求年月の切替を行います。";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSeikyuM
            // 
            this.lblSeikyuM.AutoSize = true;
            this.lblSeikyuM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblSeikyuM.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSeikyuM.Location = new System.Drawing.Point(655, 274);
            this.lblSeikyuM.Name = "lblSeikyuM";
            this.lblSeikyuM.Size = new System.Drawing.Size(32, 21);
            this.lblSeikyuM.TabIndex = 8;
            this.lblSeikyuM.Text = "月";
            this.lblSeikyuM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSeikyuM
            // 
            this.txtSeikyuM.BackColor = System.Drawing.SystemColors.Window;
            this.txtSeikyuM.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSeikyuM.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSeikyuM.Location = new System.Drawing.Point(588, 271);
            this.txtSeikyuM.MaxLength = 2;
            this.txtSeikyuM.Name = "txtSeikyuM";
            this.txtSeikyuM.Size = new System.Drawing.Size(64, 28);
            this.txtSeikyuM.TabIndex = 7;
            this.txtSeikyuM.Tag = "請求年月（月）";
            this.txtSeikyuM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSeikyuM.Leave += new System.EventHandler(this.TxtSeikyuM_Leave);
            // 
            // lblSeikyuY
            // 
            this.lblSeikyuY.AutoSize = true;
            this.lblSeikyuY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblSeikyuY.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSeikyuY.Location = new System.Drawing.Point(556, 274);
            this.lblSeikyuY.Name = "lblSeikyuY";
            this.lblSeikyuY.Size = new System.Drawing.Size(32, 21);
            this.lblSeikyuY.TabIndex = 6;
            this.lblSeikyuY.Text = "年";
            this.lblSeikyuY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSeikyuY
            // 
            this.txtSeikyuY.BackColor = System.Drawing.SystemColors.Window;
            this.txtSeikyuY.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSeikyuY.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSeikyuY.Location = new System.Drawing.Point(490, 271);
            this.txtSeikyuY.MaxLength = 2;
            this.txtSeikyuY.Name = "txtSeikyuY";
            this.txtSeikyuY.Size = new System.Drawing.Size(64, 28);
            this.txtSeikyuY.TabIndex = 5;
            this.txtSeikyuY.Tag = "請求年月（年）";
            this.txtSeikyuY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSeikyuY.Leave += new System.EventHandler(this.TxtSeikyuY_Leave);
            // 
            // cboSeikyuYM
            // 
            this.cboSeikyuYM.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboSeikyuYM.FormattingEnabled = true;
            this.cboSeikyuYM.Location = new System.Drawing.Point(348, 271);
            this.cboSeikyuYM.Name = "cboSeikyuYM";
            this.cboSeikyuYM.Size = new System.Drawing.Size(141, 29);
            this.cboSeikyuYM.TabIndex = 4;
            this.cboSeikyuYM.Tag = "請求年月（年号）";
            // 
            // lblSeikyuYM
            // 
            this.lblSeikyuYM.AutoSize = true;
            this.lblSeikyuYM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblSeikyuYM.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSeikyuYM.Location = new System.Drawing.Point(245, 275);
            this.lblSeikyuYM.Name = "lblSeikyuYM";
            this.lblSeikyuYM.Size = new System.Drawing.Size(98, 21);
            this.lblSeikyuYM.TabIndex = 3;
            this.lblSeikyuYM.Text = "請求年月";
            this.lblSeikyuYM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnChange
            // 
            this.btnChange.BackColor = System.Drawing.Color.Gainsboro;
            this.btnChange.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnChange.Location = new System.Drawing.Point(888, 597);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(104, 34);
            this.btnChange.TabIndex = 9;
            this.btnChange.Text = "切替";
            this.btnChange.UseVisualStyleBackColor = false;
            this.btnChange.Click += new System.EventHandler(this.BtnChange_Click);
            // 
            // ChangeSeikyuYM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 661);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.panel1);
            this.Name = "ChangeSeikyuYM";
            this.Text = "";
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.btnChange, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblSeikyuM;
        private NumericTextBox txtSeikyuM;
        private System.Windows.Forms.Label lblSeikyuY;
        private NumericTextBox txtSeikyuY;
        private System.Windows.Forms.ComboBox cboSeikyuYM;
        private System.Windows.Forms.Label lblSeikyuYM;
        private System.Windows.Forms.Button btnChange;
    }
}
