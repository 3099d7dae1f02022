namespace KentanFutan.Window.HokenIryoInfoSet
{
    partial class HokenIryoInfoSet
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtKenCd = new System.Windows.Forms.TextBox();
            this.lblIryoKikanName = new System.Windows.Forms.Label();
            this.txtIryoKikanName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cboKyoKeiCd = new System.Windows.Forms.ComboBox();
            this.txtTorokuKigoCd = new System.Windows.Forms.TextBox();
            this.lblTorokuKigoCd = new System.Windows.Forms.Label();
            this.cboTensuhyoCd = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtIryokikanCd = new NumericTextBox();
            this.lblIryokikanCd = new System.Windows.Forms.Label();
            this.btnRegist = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtKenCd);
            this.panel1.Controls.Add(this.lblIryoKikanName);
            this.panel1.Controls.Add(this.txtIryoKikanName);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.cboKyoKeiCd);
            this.panel1.Controls.Add(this.txtTorokuKigoCd);
            this.panel1.Controls.Add(this.lblTorokuKigoCd);
            this.panel1.Controls.Add(this.cboTensuhyoCd);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtIryokikanCd);
            this.panel1.Controls.Add(this.lblIryokikanCd);
            this.panel1.Location = new System.Drawing.Point(6, 67);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(992, 519);
            this.panel1.TabIndex = 1;
            // 
            // txtKenCd
            // 
            this.txtKenCd.BackColor = System.Drawing.SystemColors.Window;
            this.txtKenCd.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtKenCd.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtKenCd.Location = new System.Drawing.Point(307, 153);
            this.txtKenCd.MaxLength = 2;
            this.txtKenCd.Name = "txtKenCd";
            this.txtKenCd.Size = new System.Drawing.Size(72, 28);
            this.txtKenCd.TabIndex = 5;
            this.txtKenCd.TabStop = false;
            this.txtKenCd.Tag = "県コード";
            this.txtKenCd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtKenCd.Leave += new System.EventHandler(this.TxtKenCd_Leave);
            // 
            // lblIryoKikanName
            // 
            this.lblIryoKikanName.AutoSize = true;
            this.lblIryoKikanName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblIryoKikanName.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblIryoKikanName.Location = new System.Drawing.Point(75, 415);
            this.lblIryoKikanName.Name = "lblIryoKikanName";
            this.lblIryoKikanName.Size = new System.Drawing.Size(230, 21);
            this.lblIryoKikanName.TabIndex = 13;
            this.lblIryoKikanName.Text = "保険医療機関等名称：";
            this.lblIryoKikanName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIryoKikanName
            // 
            this.txtIryoKikanName.BackColor = System.Drawing.SystemColors.Window;
            this.txtIryoKikanName.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtIryoKikanName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtIryoKikanName.Location = new System.Drawing.Point(307, 412);
            this.txtIryoKikanName.MaxLength = 30;
            this.txtIryoKikanName.Name = "txtIryoKikanName";
            this.txtIryoKikanName.Size = new System.Drawing.Size(669, 28);
            this.txtIryoKikanName.TabIndex = 14;
            this.txtIryoKikanName.Tag = "保険医療機関等名称";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.label5.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(39, 372);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(758, 21);
            this.label5.TabIndex = 12;
            this.label5.Text = "保険医療機関等名称を入力してください。（最大文字数は３０文字です。）";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboKyoKeiCd
            // 
            this.cboKyoKeiCd.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboKyoKeiCd.FormattingEnabled = true;
            this.cboKyoKeiCd.Location = new System.Drawing.Point(307, 285);
            this.cboKyoKeiCd.Name = "cboKyoKeiCd";
            this.cboKyoKeiCd.Size = new System.Drawing.Size(146, 29);
            this.cboKyoKeiCd.TabIndex = 10;
            this.cboKyoKeiCd.Tag = "協契コード";
            // 
            // txtTorokuKigoCd
            // 
            this.txtTorokuKigoCd.BackColor = System.Drawing.SystemColors.Window;
            this.txtTorokuKigoCd.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtTorokuKigoCd.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtTorokuKigoCd.Location = new System.Drawing.Point(453, 285);
            this.txtTorokuKigoCd.MaxLength = 9;
            this.txtTorokuKigoCd.Name = "txtTorokuKigoCd";
            this.txtTorokuKigoCd.Size = new System.Drawing.Size(268, 28);
            this.txtTorokuKigoCd.TabIndex = 11;
            this.txtTorokuKigoCd.Tag = "登録記号番号";
            this.txtTorokuKigoCd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTorokuKigoCd.Leave += new System.EventHandler(this.TxtTorokuKigoCd_Leave);
            // 
            // lblTorokuKigoCd
            // 
            this.lblTorokuKigoCd.AutoSize = true;
            this.lblTorokuKigoCd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblTorokuKigoCd.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTorokuKigoCd.Location = new System.Drawing.Point(140, 289);
            this.lblTorokuKigoCd.Name = "lblTorokuKigoCd";
            this.lblTorokuKigoCd.Size = new System.Drawing.Size(164, 21);
            this.lblTorokuKigoCd.TabIndex = 9;
            this.lblTorokuKigoCd.Text = "登録記号番号：";
            this.lblTorokuKigoCd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboTensuhyoCd
            // 
            this.cboTensuhyoCd.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboTensuhyoCd.FormattingEnabled = true;
            this.cboTensuhyoCd.Location = new System.Drawing.Point(379, 153);
            this.cboTensuhyoCd.Name = "cboTensuhyoCd";
            this.cboTensuhyoCd.Size = new System.Drawing.Size(146, 29);
            this.cboTensuhyoCd.TabIndex = 6;
            this.cboTensuhyoCd.Tag = "点数表コード";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(39, 244);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(538, 21);
            this.label3.TabIndex = 8;
            this.label3.Text = "柔道整復施術所は登録記号番号を入力してください。";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(38, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(912, 21);
            this.label2.TabIndex = 3;
            this.label2.Text = "医科・歯科・薬局・訪問看護ステーションは７桁の医療機関等コードを入力してください。";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(38, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(406, 21);
            this.label1.TabIndex = 2;
            this.label1.Text = "保険医療機関等情報の設定を行います。";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIryokikanCd
            // 
            this.txtIryokikanCd.BackColor = System.Drawing.SystemColors.Window;
            this.txtIryokikanCd.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtIryokikanCd.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtIryokikanCd.Location = new System.Drawing.Point(525, 153);
            this.txtIryokikanCd.MaxLength = 7;
            this.txtIryokikanCd.Name = "txtIryokikanCd";
            this.txtIryokikanCd.Size = new System.Drawing.Size(196, 28);
            this.txtIryokikanCd.TabIndex = 7;
            this.txtIryokikanCd.Tag = "医療機関等コード";
            this.txtIryokikanCd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIryokikanCd.Leave += new System.EventHandler(this.TxtIryokikanCd_Leave);
            // 
            // lblIryokikanCd
            // 
            this.lblIryokikanCd.AutoSize = true;
            this.lblIryokikanCd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblIryokikanCd.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblIryokikanCd.Location = new System.Drawing.Point(98, 156);
            this.lblIryokikanCd.Name = "lblIryokikanCd";
            this.lblIryokikanCd.Size = new System.Drawing.Size(208, 21);
            this.lblIryokikanCd.TabIndex = 4;
            this.lblIryokikanCd.Text = "医療機関等コード：";
            this.lblIryokikanCd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRegist
            // 
            this.btnRegist.BackColor = System.Drawing.Color.Gainsboro;
            this.btnRegist.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnRegist.Location = new System.Drawing.Point(890, 594);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Size = new System.Drawing.Size(104, 38);
            this.btnRegist.TabIndex = 54;
            this.btnRegist.Text = "登録";
            this.btnRegist.UseVisualStyleBackColor = false;
            this.btnRegist.Click += new System.EventHandler(this.BtnRegist_Click);
            // 
            // HokenIryoInfoSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 661);
            this.Controls.Add(this.btnRegist);
            this.Controls.Add(this.panel1);
            this.Name = "HokenIryoInfoSet";
            this.Text = "";
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.btnRegist, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnRegist;
        private NumericTextBox txtIryokikanCd;
        private System.Windows.Forms.Label lblIryokikanCd;
        private System.Windows.Forms.Label lblIryoKikanName;
        private System.Windows.Forms.TextBox txtIryoKikanName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cboKyoKeiCd;
        private System.Windows.Forms.TextBox txtTorokuKigoCd;
        private System.Windows.Forms.Label lblTorokuKigoCd;
        private System.Windows.Forms.ComboBox cboTensuhyoCd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtKenCd;
    }
}
