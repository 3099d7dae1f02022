namespace KentanFutan.Window.InquiryDetailData
{
    sealed partial class InquiryDetailData
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMadoFtnGkYen = new System.Windows.Forms.Label();
            this.txtMadoFtnGk = new KentanFutan.ReadOnlyTextBox();
            this.lblMadoFtnGk = new System.Windows.Forms.Label();
            this.lblIcbFtnGkYen = new System.Windows.Forms.Label();
            this.txtIcbFtnGk = new KentanFutan.ReadOnlyTextBox();
            this.lblIcbFtnGk = new System.Windows.Forms.Label();
            this.txtShohoIryoKikanCd = new KentanFutan.ReadOnlyTextBox();
            this.lblShohoIryoKikanCd = new System.Windows.Forms.Label();
            this.cboNyugaiKb = new KentanFutan.ReadOnlyTextBox();
            this.lblNyugaiKb = new System.Windows.Forms.Label();
            this.lblShinryoM = new System.Windows.Forms.Label();
            this.txtShinryoM = new KentanFutan.ReadOnlyTextBox();
            this.lblShinryoY = new System.Windows.Forms.Label();
            this.txtShinryoY = new KentanFutan.ReadOnlyTextBox();
            this.cboShinryoYM = new KentanFutan.ReadOnlyTextBox();
            this.lblShinryoYM = new System.Windows.Forms.Label();
            this.lblBirthD = new System.Windows.Forms.Label();
            this.txtBirthD = new KentanFutan.ReadOnlyTextBox();
            this.lblBirthM = new System.Windows.Forms.Label();
            this.txtBirthM = new KentanFutan.ReadOnlyTextBox();
            this.lblBirthY = new System.Windows.Forms.Label();
            this.txtBirthY = new KentanFutan.ReadOnlyTextBox();
            this.cboBirthYMD = new KentanFutan.ReadOnlyTextBox();
            this.lblBirthYMD = new System.Windows.Forms.Label();
            this.cboSeibt = new KentanFutan.ReadOnlyTextBox();
            this.lblSeibt = new System.Windows.Forms.Label();
            this.txtJyukyushaName = new KentanFutan.ReadOnlyTextBox();
            this.lblJyukyushaName = new System.Windows.Forms.Label();
            this.txtNo = new KentanFutan.ReadOnlyTextBox();
            this.lblNo = new System.Windows.Forms.Label();
            this.txtHiHokenshashoKigo = new KentanFutan.ReadOnlyTextBox();
            this.lblHiHokenshashoKigo = new System.Windows.Forms.Label();
            this.txtHokenshaNo = new KentanFutan.ReadOnlyTextBox();
            this.lblHokenshaNo = new System.Windows.Forms.Label();
            this.lblJushinD = new System.Windows.Forms.Label();
            this.txtJushinD = new KentanFutan.ReadOnlyTextBox();
            this.lblJushinM = new System.Windows.Forms.Label();
            this.txtJushinM = new KentanFutan.ReadOnlyTextBox();
            this.lblJushinY = new System.Windows.Forms.Label();
            this.lblJushinNengo = new System.Windows.Forms.Label();
            this.txtJushinY = new KentanFutan.ReadOnlyTextBox();
            this.lblJushinYMD = new System.Windows.Forms.Label();
            this.txtJyukyushashoNo = new KentanFutan.ReadOnlyTextBox();
            this.lblJyukyushashoNo = new System.Windows.Forms.Label();
            this.lblSeikyuM = new System.Windows.Forms.Label();
            this.txtSeikyuM = new KentanFutan.ReadOnlyTextBox();
            this.lblSeikyuY = new System.Windows.Forms.Label();
            this.txtSeikyuY = new KentanFutan.ReadOnlyTextBox();
            this.cboSeikyuYM = new KentanFutan.ReadOnlyTextBox();
            this.lblSeikyuYM = new System.Windows.Forms.Label();
            this.chkKyoseCheck = new System.Windows.Forms.CheckBox();
            this.chkMadoFtnCheck = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.chkKyoseCheck);
            this.panel1.Controls.Add(this.chkMadoFtnCheck);
            this.panel1.Controls.Add(this.lblSeikyuM);
            this.panel1.Controls.Add(this.txtSeikyuM);
            this.panel1.Controls.Add(this.lblSeikyuY);
            this.panel1.Controls.Add(this.txtSeikyuY);
            this.panel1.Controls.Add(this.cboSeikyuYM);
            this.panel1.Controls.Add(this.lblSeikyuYM);
            this.panel1.Controls.Add(this.lblMadoFtnGkYen);
            this.panel1.Controls.Add(this.txtMadoFtnGk);
            this.panel1.Controls.Add(this.lblMadoFtnGk);
            this.panel1.Controls.Add(this.lblIcbFtnGkYen);
            this.panel1.Controls.Add(this.txtIcbFtnGk);
            this.panel1.Controls.Add(this.lblIcbFtnGk);
            this.panel1.Controls.Add(this.txtShohoIryoKikanCd);
            this.panel1.Controls.Add(this.lblShohoIryoKikanCd);
            this.panel1.Controls.Add(this.cboNyugaiKb);
            this.panel1.Controls.Add(this.lblNyugaiKb);
            this.panel1.Controls.Add(this.lblShinryoM);
            this.panel1.Controls.Add(this.txtShinryoM);
            this.panel1.Controls.Add(this.lblShinryoY);
            this.panel1.Controls.Add(this.txtShinryoY);
            this.panel1.Controls.Add(this.cboShinryoYM);
            this.panel1.Controls.Add(this.lblShinryoYM);
            this.panel1.Controls.Add(this.lblBirthD);
            this.panel1.Controls.Add(this.txtBirthD);
            this.panel1.Controls.Add(this.lblBirthM);
            this.panel1.Controls.Add(this.txtBirthM);
            this.panel1.Controls.Add(this.lblBirthY);
            this.panel1.Controls.Add(this.txtBirthY);
            this.panel1.Controls.Add(this.cboBirthYMD);
            this.panel1.Controls.Add(this.lblBirthYMD);
            this.panel1.Controls.Add(this.cboSeibt);
            this.panel1.Controls.Add(this.lblSeibt);
            this.panel1.Controls.Add(this.txtJyukyushaName);
            this.panel1.Controls.Add(this.lblJyukyushaName);
            this.panel1.Controls.Add(this.txtNo);
            this.panel1.Controls.Add(this.lblNo);
            this.panel1.Controls.Add(this.txtHiHokenshashoKigo);
            this.panel1.Controls.Add(this.lblHiHokenshashoKigo);
            this.panel1.Controls.Add(this.txtHokenshaNo);
            this.panel1.Controls.Add(this.lblHokenshaNo);
            this.panel1.Controls.Add(this.lblJushinD);
            this.panel1.Controls.Add(this.txtJushinD);
            this.panel1.Controls.Add(this.lblJushinM);
            this.panel1.Controls.Add(this.txtJushinM);
            this.panel1.Controls.Add(this.lblJushinY);
            this.panel1.Controls.Add(this.lblJushinNengo);
            this.panel1.Controls.Add(this.txtJushinY);
            this.panel1.Controls.Add(this.lblJushinYMD);
            this.panel1.Controls.Add(this.txtJyukyushashoNo);
            this.panel1.Controls.Add(this.lblJyukyushashoNo);
            this.panel1.Location = new System.Drawing.Point(6, 61);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(992, 527);
            this.panel1.TabIndex = 7;
            // 
            // chkKyoseCheck
            // 
            this.chkKyoseCheck.AutoCheck = false;
            this.chkKyoseCheck.AutoSize = true;
            this.chkKyoseCheck.Location = new System.Drawing.Point(414, 449);
            this.chkKyoseCheck.Name = "chkKyoseCheck";
            this.chkKyoseCheck.Size = new System.Drawing.Size(171, 20);
            this.chkKyoseCheck.TabIndex = 59;
            this.chkKyoseCheck.TabStop = false;
            this.chkKyoseCheck.Tag = "強制入力時チェック";
            this.chkKyoseCheck.Text = "強制入力時チェック";
            this.chkKyoseCheck.UseVisualStyleBackColor = true;
            // 
            // chkMadoFtnCheck
            // 
            this.chkMadoFtnCheck.AutoCheck = false;
            this.chkMadoFtnCheck.AutoSize = true;
            this.chkMadoFtnCheck.Location = new System.Drawing.Point(414, 411);
            this.chkMadoFtnCheck.Name = "chkMadoFtnCheck";
            this.chkMadoFtnCheck.Size = new System.Drawing.Size(139, 20);
            this.chkMadoFtnCheck.TabIndex = 58;
            this.chkMadoFtnCheck.TabStop = false;
            this.chkMadoFtnCheck.Tag = "窓口負担額０円チェック";
            this.chkMadoFtnCheck.Text = "窓口負担額０円";
            this.chkMadoFtnCheck.UseVisualStyleBackColor = true;
            // 
            // lblSeikyuM
            // 
            this.lblSeikyuM.AutoSize = true;
            this.lblSeikyuM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblSeikyuM.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSeikyuM.Location = new System.Drawing.Point(831, 88);
            this.lblSeikyuM.Name = "lblSeikyuM";
            this.lblSeikyuM.Size = new System.Drawing.Size(24, 16);
            this.lblSeikyuM.TabIndex = 57;
            this.lblSeikyuM.Text = "月";
            this.lblSeikyuM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSeikyuM
            // 
            this.txtSeikyuM.BackColor = System.Drawing.SystemColors.Window;
            this.txtSeikyuM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSeikyuM.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSeikyuM.Location = new System.Drawing.Point(785, 85);
            this.txtSeikyuM.MaxLength = 2;
            this.txtSeikyuM.Name = "txtSeikyuM";
            this.txtSeikyuM.ReadOnly = true;
            this.txtSeikyuM.Size = new System.Drawing.Size(44, 23);
            this.txtSeikyuM.TabIndex = 56;
            this.txtSeikyuM.TabStop = false;
            this.txtSeikyuM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSeikyuY
            // 
            this.lblSeikyuY.AutoSize = true;
            this.lblSeikyuY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblSeikyuY.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSeikyuY.Location = new System.Drawing.Point(760, 88);
            this.lblSeikyuY.Name = "lblSeikyuY";
            this.lblSeikyuY.Size = new System.Drawing.Size(24, 16);
            this.lblSeikyuY.TabIndex = 55;
            this.lblSeikyuY.Text = "年";
            this.lblSeikyuY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSeikyuY
            // 
            this.txtSeikyuY.BackColor = System.Drawing.SystemColors.Window;
            this.txtSeikyuY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSeikyuY.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSeikyuY.Location = new System.Drawing.Point(712, 85);
            this.txtSeikyuY.MaxLength = 2;
            this.txtSeikyuY.Name = "txtSeikyuY";
            this.txtSeikyuY.ReadOnly = true;
            this.txtSeikyuY.Size = new System.Drawing.Size(44, 23);
            this.txtSeikyuY.TabIndex = 54;
            this.txtSeikyuY.TabStop = false;
            this.txtSeikyuY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cboSeikyuYM
            // 
            this.cboSeikyuYM.BackColor = System.Drawing.SystemColors.Window;
            this.cboSeikyuYM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboSeikyuYM.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboSeikyuYM.Location = new System.Drawing.Point(607, 85);
            this.cboSeikyuYM.Name = "cboSeikyuYM";
            this.cboSeikyuYM.ReadOnly = true;
            this.cboSeikyuYM.Size = new System.Drawing.Size(106, 23);
            this.cboSeikyuYM.TabIndex = 53;
            this.cboSeikyuYM.TabStop = false;
            this.cboSeikyuYM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSeikyuYM
            // 
            this.lblSeikyuYM.AutoSize = true;
            this.lblSeikyuYM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblSeikyuYM.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSeikyuYM.Location = new System.Drawing.Point(532, 90);
            this.lblSeikyuYM.Name = "lblSeikyuYM";
            this.lblSeikyuYM.Size = new System.Drawing.Size(72, 16);
            this.lblSeikyuYM.TabIndex = 52;
            this.lblSeikyuYM.Text = "請求年月";
            this.lblSeikyuYM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMadoFtnGkYen
            // 
            this.lblMadoFtnGkYen.AutoSize = true;
            this.lblMadoFtnGkYen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblMadoFtnGkYen.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMadoFtnGkYen.Location = new System.Drawing.Point(319, 410);
            this.lblMadoFtnGkYen.Name = "lblMadoFtnGkYen";
            this.lblMadoFtnGkYen.Size = new System.Drawing.Size(24, 16);
            this.lblMadoFtnGkYen.TabIndex = 51;
            this.lblMadoFtnGkYen.Text = "円";
            this.lblMadoFtnGkYen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMadoFtnGk
            // 
            this.txtMadoFtnGk.BackColor = System.Drawing.SystemColors.Window;
            this.txtMadoFtnGk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMadoFtnGk.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtMadoFtnGk.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtMadoFtnGk.Location = new System.Drawing.Point(165, 405);
            this.txtMadoFtnGk.MaxLength = 8;
            this.txtMadoFtnGk.Name = "txtMadoFtnGk";
            this.txtMadoFtnGk.ReadOnly = true;
            this.txtMadoFtnGk.Size = new System.Drawing.Size(151, 26);
            this.txtMadoFtnGk.TabIndex = 50;
            this.txtMadoFtnGk.TabStop = false;
            this.txtMadoFtnGk.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMadoFtnGk
            // 
            this.lblMadoFtnGk.AutoSize = true;
            this.lblMadoFtnGk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblMadoFtnGk.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMadoFtnGk.Location = new System.Drawing.Point(42, 410);
            this.lblMadoFtnGk.Name = "lblMadoFtnGk";
            this.lblMadoFtnGk.Size = new System.Drawing.Size(88, 16);
            this.lblMadoFtnGk.TabIndex = 49;
            this.lblMadoFtnGk.Text = "窓口負担額";
            this.lblMadoFtnGk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIcbFtnGkYen
            // 
            this.lblIcbFtnGkYen.AutoSize = true;
            this.lblIcbFtnGkYen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblIcbFtnGkYen.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblIcbFtnGkYen.Location = new System.Drawing.Point(319, 362);
            this.lblIcbFtnGkYen.Name = "lblIcbFtnGkYen";
            this.lblIcbFtnGkYen.Size = new System.Drawing.Size(24, 16);
            this.lblIcbFtnGkYen.TabIndex = 47;
            this.lblIcbFtnGkYen.Text = "円";
            this.lblIcbFtnGkYen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIcbFtnGk
            // 
            this.txtIcbFtnGk.BackColor = System.Drawing.SystemColors.Window;
            this.txtIcbFtnGk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIcbFtnGk.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtIcbFtnGk.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtIcbFtnGk.Location = new System.Drawing.Point(165, 357);
            this.txtIcbFtnGk.MaxLength = 8;
            this.txtIcbFtnGk.Name = "txtIcbFtnGk";
            this.txtIcbFtnGk.ReadOnly = true;
            this.txtIcbFtnGk.Size = new System.Drawing.Size(151, 26);
            this.txtIcbFtnGk.TabIndex = 46;
            this.txtIcbFtnGk.TabStop = false;
            this.txtIcbFtnGk.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblIcbFtnGk
            // 
            this.lblIcbFtnGk.AutoSize = true;
            this.lblIcbFtnGk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblIcbFtnGk.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblIcbFtnGk.Location = new System.Drawing.Point(42, 362);
            this.lblIcbFtnGk.Name = "lblIcbFtnGk";
            this.lblIcbFtnGk.Size = new System.Drawing.Size(88, 16);
            this.lblIcbFtnGk.TabIndex = 45;
            this.lblIcbFtnGk.Text = "一部負担金";
            this.lblIcbFtnGk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtShohoIryoKikanCd
            // 
            this.txtShohoIryoKikanCd.BackColor = System.Drawing.SystemColors.Window;
            this.txtShohoIryoKikanCd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtShohoIryoKikanCd.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtShohoIryoKikanCd.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtShohoIryoKikanCd.Location = new System.Drawing.Point(606, 307);
            this.txtShohoIryoKikanCd.MaxLength = 10;
            this.txtShohoIryoKikanCd.Name = "txtShohoIryoKikanCd";
            this.txtShohoIryoKikanCd.ReadOnly = true;
            this.txtShohoIryoKikanCd.Size = new System.Drawing.Size(296, 23);
            this.txtShohoIryoKikanCd.TabIndex = 44;
            this.txtShohoIryoKikanCd.TabStop = false;
            this.txtShohoIryoKikanCd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblShohoIryoKikanCd
            // 
            this.lblShohoIryoKikanCd.AutoSize = true;
            this.lblShohoIryoKikanCd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblShohoIryoKikanCd.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblShohoIryoKikanCd.Location = new System.Drawing.Point(420, 310);
            this.lblShohoIryoKikanCd.Name = "lblShohoIryoKikanCd";
            this.lblShohoIryoKikanCd.Size = new System.Drawing.Size(184, 16);
            this.lblShohoIryoKikanCd.TabIndex = 43;
            this.lblShohoIryoKikanCd.Text = "処方箋発行医療機関番号";
            this.lblShohoIryoKikanCd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboNyugaiKb
            // 
            this.cboNyugaiKb.BackColor = System.Drawing.SystemColors.Window;
            this.cboNyugaiKb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboNyugaiKb.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboNyugaiKb.Location = new System.Drawing.Point(167, 309);
            this.cboNyugaiKb.Name = "cboNyugaiKb";
            this.cboNyugaiKb.ReadOnly = true;
            this.cboNyugaiKb.Size = new System.Drawing.Size(106, 23);
            this.cboNyugaiKb.TabIndex = 42;
            this.cboNyugaiKb.TabStop = false;
            this.cboNyugaiKb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblNyugaiKb
            // 
            this.lblNyugaiKb.AutoSize = true;
            this.lblNyugaiKb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblNyugaiKb.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNyugaiKb.Location = new System.Drawing.Point(43, 313);
            this.lblNyugaiKb.Name = "lblNyugaiKb";
            this.lblNyugaiKb.Size = new System.Drawing.Size(72, 16);
            this.lblNyugaiKb.TabIndex = 41;
            this.lblNyugaiKb.Text = "入外区分";
            this.lblNyugaiKb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblShinryoM
            // 
            this.lblShinryoM.AutoSize = true;
            this.lblShinryoM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblShinryoM.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblShinryoM.Location = new System.Drawing.Point(391, 266);
            this.lblShinryoM.Name = "lblShinryoM";
            this.lblShinryoM.Size = new System.Drawing.Size(24, 16);
            this.lblShinryoM.TabIndex = 40;
            this.lblShinryoM.Text = "月";
            this.lblShinryoM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtShinryoM
            // 
            this.txtShinryoM.BackColor = System.Drawing.SystemColors.Window;
            this.txtShinryoM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtShinryoM.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtShinryoM.Location = new System.Drawing.Point(345, 263);
            this.txtShinryoM.MaxLength = 2;
            this.txtShinryoM.Name = "txtShinryoM";
            this.txtShinryoM.ReadOnly = true;
            this.txtShinryoM.Size = new System.Drawing.Size(44, 23);
            this.txtShinryoM.TabIndex = 39;
            this.txtShinryoM.TabStop = false;
            this.txtShinryoM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblShinryoY
            // 
            this.lblShinryoY.AutoSize = true;
            this.lblShinryoY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblShinryoY.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblShinryoY.Location = new System.Drawing.Point(319, 266);
            this.lblShinryoY.Name = "lblShinryoY";
            this.lblShinryoY.Size = new System.Drawing.Size(24, 16);
            this.lblShinryoY.TabIndex = 38;
            this.lblShinryoY.Text = "年";
            this.lblShinryoY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtShinryoY
            // 
            this.txtShinryoY.BackColor = System.Drawing.SystemColors.Window;
            this.txtShinryoY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtShinryoY.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtShinryoY.Location = new System.Drawing.Point(271, 263);
            this.txtShinryoY.MaxLength = 2;
            this.txtShinryoY.Name = "txtShinryoY";
            this.txtShinryoY.ReadOnly = true;
            this.txtShinryoY.Size = new System.Drawing.Size(44, 23);
            this.txtShinryoY.TabIndex = 37;
            this.txtShinryoY.TabStop = false;
            this.txtShinryoY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cboShinryoYM
            // 
            this.cboShinryoYM.BackColor = System.Drawing.SystemColors.Window;
            this.cboShinryoYM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboShinryoYM.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboShinryoYM.Location = new System.Drawing.Point(167, 263);
            this.cboShinryoYM.Name = "cboShinryoYM";
            this.cboShinryoYM.ReadOnly = true;
            this.cboShinryoYM.Size = new System.Drawing.Size(106, 23);
            this.cboShinryoYM.TabIndex = 36;
            this.cboShinryoYM.TabStop = false;
            this.cboShinryoYM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblShinryoYM
            // 
            this.lblShinryoYM.AutoSize = true;
            this.lblShinryoYM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblShinryoYM.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblShinryoYM.Location = new System.Drawing.Point(42, 268);
            this.lblShinryoYM.Name = "lblShinryoYM";
            this.lblShinryoYM.Size = new System.Drawing.Size(72, 16);
            this.lblShinryoYM.TabIndex = 35;
            this.lblShinryoYM.Text = "診療年月";
            this.lblShinryoYM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBirthD
            // 
            this.lblBirthD.AutoSize = true;
            this.lblBirthD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblBirthD.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBirthD.Location = new System.Drawing.Point(904, 214);
            this.lblBirthD.Name = "lblBirthD";
            this.lblBirthD.Size = new System.Drawing.Size(24, 16);
            this.lblBirthD.TabIndex = 34;
            this.lblBirthD.Text = "日";
            this.lblBirthD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBirthD
            // 
            this.txtBirthD.BackColor = System.Drawing.SystemColors.Window;
            this.txtBirthD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBirthD.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtBirthD.Location = new System.Drawing.Point(857, 211);
            this.txtBirthD.MaxLength = 2;
            this.txtBirthD.Name = "txtBirthD";
            this.txtBirthD.ReadOnly = true;
            this.txtBirthD.Size = new System.Drawing.Size(44, 23);
            this.txtBirthD.TabIndex = 33;
            this.txtBirthD.TabStop = false;
            this.txtBirthD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblBirthM
            // 
            this.lblBirthM.AutoSize = true;
            this.lblBirthM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblBirthM.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBirthM.Location = new System.Drawing.Point(831, 214);
            this.lblBirthM.Name = "lblBirthM";
            this.lblBirthM.Size = new System.Drawing.Size(24, 16);
            this.lblBirthM.TabIndex = 32;
            this.lblBirthM.Text = "月";
            this.lblBirthM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBirthM
            // 
            this.txtBirthM.BackColor = System.Drawing.SystemColors.Window;
            this.txtBirthM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBirthM.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtBirthM.Location = new System.Drawing.Point(785, 211);
            this.txtBirthM.MaxLength = 2;
            this.txtBirthM.Name = "txtBirthM";
            this.txtBirthM.ReadOnly = true;
            this.txtBirthM.Size = new System.Drawing.Size(44, 23);
            this.txtBirthM.TabIndex = 31;
            this.txtBirthM.TabStop = false;
            this.txtBirthM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblBirthY
            // 
            this.lblBirthY.AutoSize = true;
            this.lblBirthY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblBirthY.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBirthY.Location = new System.Drawing.Point(759, 214);
            this.lblBirthY.Name = "lblBirthY";
            this.lblBirthY.Size = new System.Drawing.Size(24, 16);
            this.lblBirthY.TabIndex = 30;
            this.lblBirthY.Text = "年";
            this.lblBirthY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBirthY
            // 
            this.txtBirthY.BackColor = System.Drawing.SystemColors.Window;
            this.txtBirthY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBirthY.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtBirthY.Location = new System.Drawing.Point(712, 211);
            this.txtBirthY.MaxLength = 2;
            this.txtBirthY.Name = "txtBirthY";
            this.txtBirthY.ReadOnly = true;
            this.txtBirthY.Size = new System.Drawing.Size(44, 23);
            this.txtBirthY.TabIndex = 29;
            this.txtBirthY.TabStop = false;
            this.txtBirthY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cboBirthYMD
            // 
            this.cboBirthYMD.BackColor = System.Drawing.SystemColors.Window;
            this.cboBirthYMD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboBirthYMD.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboBirthYMD.Location = new System.Drawing.Point(608, 211);
            this.cboBirthYMD.Name = "cboBirthYMD";
            this.cboBirthYMD.ReadOnly = true;
            this.cboBirthYMD.Size = new System.Drawing.Size(106, 23);
            this.cboBirthYMD.TabIndex = 28;
            this.cboBirthYMD.TabStop = false;
            this.cboBirthYMD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblBirthYMD
            // 
            this.lblBirthYMD.AutoSize = true;
            this.lblBirthYMD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblBirthYMD.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBirthYMD.Location = new System.Drawing.Point(531, 215);
            this.lblBirthYMD.Name = "lblBirthYMD";
            this.lblBirthYMD.Size = new System.Drawing.Size(72, 16);
            this.lblBirthYMD.TabIndex = 27;
            this.lblBirthYMD.Text = "生年月日";
            this.lblBirthYMD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboSeibt
            // 
            this.cboSeibt.BackColor = System.Drawing.SystemColors.Window;
            this.cboSeibt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboSeibt.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboSeibt.Location = new System.Drawing.Point(167, 217);
            this.cboSeibt.Name = "cboSeibt";
            this.cboSeibt.ReadOnly = true;
            this.cboSeibt.Size = new System.Drawing.Size(106, 23);
            this.cboSeibt.TabIndex = 26;
            this.cboSeibt.TabStop = false;
            this.cboSeibt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSeibt
            // 
            this.lblSeibt.AutoSize = true;
            this.lblSeibt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblSeibt.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSeibt.Location = new System.Drawing.Point(42, 221);
            this.lblSeibt.Name = "lblSeibt";
            this.lblSeibt.Size = new System.Drawing.Size(40, 16);
            this.lblSeibt.TabIndex = 25;
            this.lblSeibt.Text = "性別";
            this.lblSeibt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtJyukyushaName
            // 
            this.txtJyukyushaName.BackColor = System.Drawing.SystemColors.Window;
            this.txtJyukyushaName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtJyukyushaName.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtJyukyushaName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtJyukyushaName.Location = new System.Drawing.Point(165, 176);
            this.txtJyukyushaName.MaxLength = 40;
            this.txtJyukyushaName.Name = "txtJyukyushaName";
            this.txtJyukyushaName.ReadOnly = true;
            this.txtJyukyushaName.Size = new System.Drawing.Size(562, 23);
            this.txtJyukyushaName.TabIndex = 24;
            this.txtJyukyushaName.TabStop = false;
            // 
            // lblJyukyushaName
            // 
            this.lblJyukyushaName.AutoSize = true;
            this.lblJyukyushaName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblJyukyushaName.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblJyukyushaName.Location = new System.Drawing.Point(42, 179);
            this.lblJyukyushaName.Name = "lblJyukyushaName";
            this.lblJyukyushaName.Size = new System.Drawing.Size(88, 16);
            this.lblJyukyushaName.TabIndex = 23;
            this.lblJyukyushaName.Text = "受給者氏名";
            this.lblJyukyushaName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNo
            // 
            this.txtNo.BackColor = System.Drawing.SystemColors.Window;
            this.txtNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNo.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtNo.Location = new System.Drawing.Point(606, 131);
            this.txtNo.MaxLength = 20;
            this.txtNo.Name = "txtNo";
            this.txtNo.ReadOnly = true;
            this.txtNo.Size = new System.Drawing.Size(312, 23);
            this.txtNo.TabIndex = 22;
            this.txtNo.TabStop = false;
            this.txtNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblNo
            // 
            this.lblNo.AutoSize = true;
            this.lblNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblNo.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNo.Location = new System.Drawing.Point(482, 135);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(120, 16);
            this.lblNo.TabIndex = 21;
            this.lblNo.Text = "被保険者証番号";
            this.lblNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtHiHokenshashoKigo
            // 
            this.txtHiHokenshashoKigo.BackColor = System.Drawing.SystemColors.Window;
            this.txtHiHokenshashoKigo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHiHokenshashoKigo.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtHiHokenshashoKigo.Location = new System.Drawing.Point(165, 132);
            this.txtHiHokenshashoKigo.MaxLength = 20;
            this.txtHiHokenshashoKigo.Name = "txtHiHokenshashoKigo";
            this.txtHiHokenshashoKigo.ReadOnly = true;
            this.txtHiHokenshashoKigo.Size = new System.Drawing.Size(296, 23);
            this.txtHiHokenshashoKigo.TabIndex = 20;
            this.txtHiHokenshashoKigo.TabStop = false;
            this.txtHiHokenshashoKigo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblHiHokenshashoKigo
            // 
            this.lblHiHokenshashoKigo.AutoSize = true;
            this.lblHiHokenshashoKigo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblHiHokenshashoKigo.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHiHokenshashoKigo.Location = new System.Drawing.Point(42, 135);
            this.lblHiHokenshashoKigo.Name = "lblHiHokenshashoKigo";
            this.lblHiHokenshashoKigo.Size = new System.Drawing.Size(120, 16);
            this.lblHiHokenshashoKigo.TabIndex = 19;
            this.lblHiHokenshashoKigo.Text = "被保険者証記号";
            this.lblHiHokenshashoKigo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtHokenshaNo
            // 
            this.txtHokenshaNo.BackColor = System.Drawing.SystemColors.Window;
            this.txtHokenshaNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHokenshaNo.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtHokenshaNo.Location = new System.Drawing.Point(165, 87);
            this.txtHokenshaNo.MaxLength = 8;
            this.txtHokenshaNo.Name = "txtHokenshaNo";
            this.txtHokenshaNo.ReadOnly = true;
            this.txtHokenshaNo.Size = new System.Drawing.Size(160, 23);
            this.txtHokenshaNo.TabIndex = 18;
            this.txtHokenshaNo.TabStop = false;
            this.txtHokenshaNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblHokenshaNo
            // 
            this.lblHokenshaNo.AutoSize = true;
            this.lblHokenshaNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblHokenshaNo.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHokenshaNo.Location = new System.Drawing.Point(42, 90);
            this.lblHokenshaNo.Name = "lblHokenshaNo";
            this.lblHokenshaNo.Size = new System.Drawing.Size(88, 16);
            this.lblHokenshaNo.TabIndex = 17;
            this.lblHokenshaNo.Text = "保険者番号";
            this.lblHokenshaNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblJushinD
            // 
            this.lblJushinD.AutoSize = true;
            this.lblJushinD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblJushinD.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblJushinD.Location = new System.Drawing.Point(929, 39);
            this.lblJushinD.Name = "lblJushinD";
            this.lblJushinD.Size = new System.Drawing.Size(24, 16);
            this.lblJushinD.TabIndex = 16;
            this.lblJushinD.Text = "日";
            this.lblJushinD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtJushinD
            // 
            this.txtJushinD.BackColor = System.Drawing.SystemColors.Window;
            this.txtJushinD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtJushinD.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtJushinD.Location = new System.Drawing.Point(882, 36);
            this.txtJushinD.MaxLength = 2;
            this.txtJushinD.Name = "txtJushinD";
            this.txtJushinD.ReadOnly = true;
            this.txtJushinD.Size = new System.Drawing.Size(44, 23);
            this.txtJushinD.TabIndex = 15;
            this.txtJushinD.TabStop = false;
            this.txtJushinD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblJushinM
            // 
            this.lblJushinM.AutoSize = true;
            this.lblJushinM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblJushinM.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblJushinM.Location = new System.Drawing.Point(856, 39);
            this.lblJushinM.Name = "lblJushinM";
            this.lblJushinM.Size = new System.Drawing.Size(24, 16);
            this.lblJushinM.TabIndex = 14;
            this.lblJushinM.Text = "月";
            this.lblJushinM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtJushinM
            // 
            this.txtJushinM.BackColor = System.Drawing.SystemColors.Window;
            this.txtJushinM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtJushinM.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtJushinM.Location = new System.Drawing.Point(810, 36);
            this.txtJushinM.MaxLength = 2;
            this.txtJushinM.Name = "txtJushinM";
            this.txtJushinM.ReadOnly = true;
            this.txtJushinM.Size = new System.Drawing.Size(44, 23);
            this.txtJushinM.TabIndex = 13;
            this.txtJushinM.TabStop = false;
            this.txtJushinM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblJushinY
            // 
            this.lblJushinY.AutoSize = true;
            this.lblJushinY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblJushinY.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblJushinY.Location = new System.Drawing.Point(784, 39);
            this.lblJushinY.Name = "lblJushinY";
            this.lblJushinY.Size = new System.Drawing.Size(24, 16);
            this.lblJushinY.TabIndex = 12;
            this.lblJushinY.Text = "年";
            this.lblJushinY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblJushinNengo
            // 
            this.lblJushinNengo.AutoSize = true;
            this.lblJushinNengo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblJushinNengo.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblJushinNengo.Location = new System.Drawing.Point(695, 39);
            this.lblJushinNengo.Name = "lblJushinNengo";
            this.lblJushinNengo.Size = new System.Drawing.Size(40, 16);
            this.lblJushinNengo.TabIndex = 11;
            this.lblJushinNengo.Text = "年号";
            this.lblJushinNengo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtJushinY
            // 
            this.txtJushinY.BackColor = System.Drawing.SystemColors.Window;
            this.txtJushinY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtJushinY.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtJushinY.Location = new System.Drawing.Point(737, 36);
            this.txtJushinY.MaxLength = 2;
            this.txtJushinY.Name = "txtJushinY";
            this.txtJushinY.ReadOnly = true;
            this.txtJushinY.Size = new System.Drawing.Size(44, 23);
            this.txtJushinY.TabIndex = 8;
            this.txtJushinY.TabStop = false;
            this.txtJushinY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblJushinYMD
            // 
            this.lblJushinYMD.AutoSize = true;
            this.lblJushinYMD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblJushinYMD.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblJushinYMD.Location = new System.Drawing.Point(628, 39);
            this.lblJushinYMD.Name = "lblJushinYMD";
            this.lblJushinYMD.Size = new System.Drawing.Size(56, 16);
            this.lblJushinYMD.TabIndex = 6;
            this.lblJushinYMD.Text = "受診日";
            this.lblJushinYMD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtJyukyushashoNo
            // 
            this.txtJyukyushashoNo.BackColor = System.Drawing.SystemColors.Window;
            this.txtJyukyushashoNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtJyukyushashoNo.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtJyukyushashoNo.Location = new System.Drawing.Point(165, 36);
            this.txtJyukyushashoNo.MaxLength = 14;
            this.txtJyukyushashoNo.Name = "txtJyukyushashoNo";
            this.txtJyukyushashoNo.ReadOnly = true;
            this.txtJyukyushashoNo.Size = new System.Drawing.Size(250, 23);
            this.txtJyukyushashoNo.TabIndex = 3;
            this.txtJyukyushashoNo.TabStop = false;
            // 
            // lblJyukyushashoNo
            // 
            this.lblJyukyushashoNo.AutoSize = true;
            this.lblJyukyushashoNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblJyukyushashoNo.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblJyukyushashoNo.Location = new System.Drawing.Point(43, 39);
            this.lblJyukyushashoNo.Name = "lblJyukyushashoNo";
            this.lblJyukyushashoNo.Size = new System.Drawing.Size(104, 16);
            this.lblJyukyushashoNo.TabIndex = 2;
            this.lblJyukyushashoNo.Text = "受給者証番号";
            this.lblJyukyushashoNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // InquiryDetailData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 661);
            this.Controls.Add(this.panel1);
            this.Name = "InquiryDetailData";
            this.Text = "";
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private KentanFutan.ReadOnlyTextBox txtJyukyushashoNo;
        private System.Windows.Forms.Label lblJyukyushashoNo;
        private System.Windows.Forms.Label lblJushinYMD;
        private System.Windows.Forms.Label lblJushinD;
        private KentanFutan.ReadOnlyTextBox txtJushinD;
        private System.Windows.Forms.Label lblJushinM;
        private KentanFutan.ReadOnlyTextBox txtJushinM;
        private System.Windows.Forms.Label lblJushinY;
        private System.Windows.Forms.Label lblJushinNengo;
        private KentanFutan.ReadOnlyTextBox txtJushinY;
        private System.Windows.Forms.Label lblHokenshaNo;
        private KentanFutan.ReadOnlyTextBox txtHokenshaNo;
        private KentanFutan.ReadOnlyTextBox txtHiHokenshashoKigo;
        private System.Windows.Forms.Label lblHiHokenshashoKigo;
        private KentanFutan.ReadOnlyTextBox txtNo;
        private System.Windows.Forms.Label lblNo;
        private System.Windows.Forms.Label lblSeibt;
        private KentanFutan.ReadOnlyTextBox txtJyukyushaName;
        private System.Windows.Forms.Label lblJyukyushaName;
        private KentanFutan.ReadOnlyTextBox cboSeibt;
        private System.Windows.Forms.Label lblBirthD;
        private KentanFutan.ReadOnlyTextBox txtBirthD;
        private System.Windows.Forms.Label lblBirthM;
        private KentanFutan.ReadOnlyTextBox txtBirthM;
        private System.Windows.Forms.Label lblBirthY;
        private KentanFutan.ReadOnlyTextBox txtBirthY;
        private KentanFutan.ReadOnlyTextBox cboBirthYMD;
        private System.Windows.Forms.Label lblBirthYMD;
        private System.Windows.Forms.Label lblShinryoM;
        private KentanFutan.ReadOnlyTextBox txtShinryoM;
        private System.Windows.Forms.Label lblShinryoY;
        private KentanFutan.ReadOnlyTextBox txtShinryoY;
        private KentanFutan.ReadOnlyTextBox cboShinryoYM;
        private System.Windows.Forms.Label lblShinryoYM;
        private KentanFutan.ReadOnlyTextBox cboNyugaiKb;
        private System.Windows.Forms.Label lblNyugaiKb;
        private KentanFutan.ReadOnlyTextBox txtShohoIryoKikanCd;
        private System.Windows.Forms.Label lblShohoIryoKikanCd;
        private KentanFutan.ReadOnlyTextBox txtIcbFtnGk;
        private System.Windows.Forms.Label lblIcbFtnGk;
        private System.Windows.Forms.Label lblIcbFtnGkYen;
        private System.Windows.Forms.Label lblMadoFtnGkYen;
        private KentanFutan.ReadOnlyTextBox txtMadoFtnGk;
        private System.Windows.Forms.Label lblMadoFtnGk;
        private System.Windows.Forms.Label lblSeikyuM;
        private KentanFutan.ReadOnlyTextBox txtSeikyuM;
        private System.Windows.Forms.Label lblSeikyuY;
        private KentanFutan.ReadOnlyTextBox txtSeikyuY;
        private KentanFutan.ReadOnlyTextBox cboSeikyuYM;
        private System.Windows.Forms.Label lblSeikyuYM;
        private System.Windows.Forms.CheckBox chkKyoseCheck;
        private System.Windows.Forms.CheckBox chkMadoFtnCheck;
    }
}
