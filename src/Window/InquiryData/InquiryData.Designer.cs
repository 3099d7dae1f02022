namespace KentanFutan.Window.InquiryData
{
    partial class InquiryData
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblJyukyushashoNo = new System.Windows.Forms.Label();
            this.txtJyukyushashoNo = new JyukyushashoNoTextBox();
            this.lblShinryoYM = new System.Windows.Forms.Label();
            this.cboShinryoYM = new System.Windows.Forms.ComboBox();
            this.txtShinryoY = new NumericTextBox();
            this.lblShinryoY = new System.Windows.Forms.Label();
            this.txtShinryoM = new NumericTextBox();
            this.lblShinryoM = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.grid = new System.Windows.Forms.DataGridView();
            this.btnEnter = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Seq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JushinYMD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HokenshaNoDigit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HokenshaNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HiHokenshashoKigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HiHokenshashoNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JyukyushaName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SeibtCd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DispBirthYMD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShinryoYM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShinryoNengoCd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SeikyuYM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SeikyuNengoCd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NyugaiKbCd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IcbFtnGk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MadoFtnGk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.lblJyukyushashoNo);
            this.panel1.Controls.Add(this.txtJyukyushashoNo);
            this.panel1.Controls.Add(this.lblShinryoYM);
            this.panel1.Controls.Add(this.cboShinryoYM);
            this.panel1.Controls.Add(this.txtShinryoY);
            this.panel1.Controls.Add(this.lblShinryoY);
            this.panel1.Controls.Add(this.txtShinryoM);
            this.panel1.Controls.Add(this.lblShinryoM);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Location = new System.Drawing.Point(6, 61);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(992, 135);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(45, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(152, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "照会を行うデータの";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(193, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "受給者証番号";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(298, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "と";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(316, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 16);
            this.label4.TabIndex = 4;
            this.label4.Text = "診療年月";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(385, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(168, 16);
            this.label5.TabIndex = 5;
            this.label5.Text = "を入力してください。";
            // 
            // lblJyukyushashoNo
            // 
            this.lblJyukyushashoNo.AutoSize = true;
            this.lblJyukyushashoNo.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblJyukyushashoNo.Location = new System.Drawing.Point(66, 70);
            this.lblJyukyushashoNo.Name = "lblJyukyushashoNo";
            this.lblJyukyushashoNo.Size = new System.Drawing.Size(104, 16);
            this.lblJyukyushashoNo.TabIndex = 6;
            this.lblJyukyushashoNo.Text = "受給者証番号";
            // 
            // txtJyukyushashoNo
            // 
            this.txtJyukyushashoNo.BackColor = System.Drawing.SystemColors.Window;
            this.txtJyukyushashoNo.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtJyukyushashoNo.Location = new System.Drawing.Point(174, 67);
            this.txtJyukyushashoNo.MaxLength = 11;
            this.txtJyukyushashoNo.Name = "txtJyukyushashoNo";
            this.txtJyukyushashoNo.Size = new System.Drawing.Size(250, 23);
            this.txtJyukyushashoNo.TabIndex = 7;
            this.txtJyukyushashoNo.Tag = "受給者証番号";
            this.txtJyukyushashoNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtJyukyushashoNo_KeyDown);
            // 
            // lblShinryoYM
            // 
            this.lblShinryoYM.AutoSize = true;
            this.lblShinryoYM.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblShinryoYM.Location = new System.Drawing.Point(99, 104);
            this.lblShinryoYM.Name = "lblShinryoYM";
            this.lblShinryoYM.Size = new System.Drawing.Size(72, 16);
            this.lblShinryoYM.TabIndex = 8;
            this.lblShinryoYM.Text = "診療年月";
            // 
            // cboShinryoYM
            // 
            this.cboShinryoYM.FormattingEnabled = true;
            this.cboShinryoYM.Location = new System.Drawing.Point(174, 100);
            this.cboShinryoYM.Name = "cboShinryoYM";
            this.cboShinryoYM.Size = new System.Drawing.Size(106, 24);
            this.cboShinryoYM.TabIndex = 9;
            this.cboShinryoYM.Tag = "診療年月（年号）";
            // 
            // txtShinryoY
            // 
            this.txtShinryoY.BackColor = System.Drawing.SystemColors.Window;
            this.txtShinryoY.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtShinryoY.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtShinryoY.Location = new System.Drawing.Point(280, 100);
            this.txtShinryoY.MaxLength = 2;
            this.txtShinryoY.Name = "txtShinryoY";
            this.txtShinryoY.Size = new System.Drawing.Size(44, 23);
            this.txtShinryoY.TabIndex = 10;
            this.txtShinryoY.Tag = "診療年月（年）";
            this.txtShinryoY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtShinryoY.Leave += new System.EventHandler(this.TxtShinryoY_Leave);
            // 
            // lblShinryoY
            // 
            this.lblShinryoY.AutoSize = true;
            this.lblShinryoY.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblShinryoY.Location = new System.Drawing.Point(327, 103);
            this.lblShinryoY.Name = "lblShinryoY";
            this.lblShinryoY.Size = new System.Drawing.Size(24, 16);
            this.lblShinryoY.TabIndex = 11;
            this.lblShinryoY.Text = "年";
            // 
            // txtShinryoM
            // 
            this.txtShinryoM.BackColor = System.Drawing.SystemColors.Window;
            this.txtShinryoM.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtShinryoM.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtShinryoM.Location = new System.Drawing.Point(353, 100);
            this.txtShinryoM.MaxLength = 2;
            this.txtShinryoM.Name = "txtShinryoM";
            this.txtShinryoM.Size = new System.Drawing.Size(44, 23);
            this.txtShinryoM.TabIndex = 12;
            this.txtShinryoM.Tag = "診療年月（月）";
            this.txtShinryoM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtShinryoM.Leave += new System.EventHandler(this.TxtShinryoM_Leave);
            // 
            // lblShinryoM
            // 
            this.lblShinryoM.AutoSize = true;
            this.lblShinryoM.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblShinryoM.Location = new System.Drawing.Point(399, 103);
            this.lblShinryoM.Name = "lblShinryoM";
            this.lblShinryoM.Size = new System.Drawing.Size(24, 16);
            this.lblShinryoM.TabIndex = 13;
            this.lblShinryoM.Text = "月";
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Gainsboro;
            this.btnSearch.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSearch.Location = new System.Drawing.Point(483, 95);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(82, 29);
            this.btnSearch.TabIndex = 14;
            this.btnSearch.Tag = "検索ボタン";
            this.btnSearch.Text = "検索";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.lblCount);
            this.panel2.Controls.Add(this.grid);
            this.panel2.Location = new System.Drawing.Point(6, 199);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(992, 392);
            this.panel2.TabIndex = 15;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(29, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(496, 16);
            this.label6.TabIndex = 16;
            this.label6.Text = "「選択」ボタンをクリックすると、詳細を表示します。";
            // 
            // lblCount
            // 
            this.lblCount.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCount.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblCount.Location = new System.Drawing.Point(871, 40);
            this.lblCount.Margin = new System.Windows.Forms.Padding(3);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(120, 12);
            this.lblCount.TabIndex = 17;
            this.lblCount.Text = "999,999,999 件";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeColumns = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.grid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.btnEnter,
            this.Seq,
            this.JushinYMD,
            this.HokenshaNoDigit,
            this.HokenshaNo,
            this.HiHokenshashoKigo,
            this.HiHokenshashoNo,
            this.JyukyushaName,
            this.SeibtCd,
            this.DispBirthYMD,
            this.ShinryoYM,
            this.ShinryoNengoCd,
            this.SeikyuYM,
            this.SeikyuNengoCd,
            this.NyugaiKbCd,
            this.IcbFtnGk,
            this.MadoFtnGk});
            this.grid.EnableHeadersVisualStyles = false;
            this.grid.Location = new System.Drawing.Point(3, 55);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.RowTemplate.Height = 21;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(984, 334);
            this.grid.StandardTab = true;
            this.grid.TabIndex = 18;
            this.grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.BtnEnter_Click);
            this.grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Grid_CellFormatting);
            // 
            // btnEnter
            // 
            this.btnEnter.DefaultCellStyle.BackColor = System.Drawing.Color.Gainsboro;
            this.btnEnter.HeaderText = "";
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.ReadOnly = true;
            this.btnEnter.Text = "選択";
            this.btnEnter.UseColumnTextForButtonValue = true;
            // 
            // Seq
            // 
            this.Seq.DataPropertyName = "Seq";
            this.Seq.HeaderText = "Seq";
            this.Seq.Name = "Seq";
            this.Seq.ReadOnly = true;
            this.Seq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Seq.Visible = false;
            // 
            // JushinYMD
            // 
            this.JushinYMD.DataPropertyName = "JushinYMD";
            this.JushinYMD.HeaderText = "受診日";
            this.JushinYMD.Name = "JushinYMD";
            this.JushinYMD.ReadOnly = true;
            this.JushinYMD.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // HokenshaNoDigit
            // 
            this.HokenshaNoDigit.DataPropertyName = "HokenshaNoDigit";
            this.HokenshaNoDigit.HeaderText = "保険者番号桁数";
            this.HokenshaNoDigit.Name = "HokenshaNoDigit";
            this.HokenshaNoDigit.ReadOnly = true;
            this.HokenshaNoDigit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HokenshaNoDigit.Visible = false;
            // 
            // HokenshaNo
            // 
            this.HokenshaNo.DataPropertyName = "HokenshaNo";
            this.HokenshaNo.HeaderText = "保険者番号";
            this.HokenshaNo.Name = "HokenshaNo";
            this.HokenshaNo.ReadOnly = true;
            this.HokenshaNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // HiHokenshashoKigo
            // 
            this.HiHokenshashoKigo.DataPropertyName = "HiHokenshashoKigo";
            this.HiHokenshashoKigo.HeaderText = "被保険者証記号";
            this.HiHokenshashoKigo.Name = "HiHokenshashoKigo";
            this.HiHokenshashoKigo.ReadOnly = true;
            this.HiHokenshashoKigo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // HiHokenshashoNo
            // 
            this.HiHokenshashoNo.DataPropertyName = "HiHokenshashoNo";
            this.HiHokenshashoNo.HeaderText = "被保険者証番号";
            this.HiHokenshashoNo.Name = "HiHokenshashoNo";
            this.HiHokenshashoNo.ReadOnly = true;
            this.HiHokenshashoNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // JyukyushaName
            // 
            this.JyukyushaName.DataPropertyName = "JyukyushaName";
            this.JyukyushaName.HeaderText = "受給者氏名";
            this.JyukyushaName.Name = "JyukyushaName";
            this.JyukyushaName.ReadOnly = true;
            this.JyukyushaName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SeibtCd
            // 
            this.SeibtCd.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.SeibtCd.DataPropertyName = "SeibtCd";
            this.SeibtCd.HeaderText = "性別";
            this.SeibtCd.Name = "SeibtCd";
            this.SeibtCd.ReadOnly = true;
            this.SeibtCd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DispBirthYMD
            // 
            this.DispBirthYMD.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DispBirthYMD.DataPropertyName = "DispBirthYMD";
            this.DispBirthYMD.HeaderText = "生年月日";
            this.DispBirthYMD.Name = "DispBirthYMD";
            this.DispBirthYMD.ReadOnly = true;
            this.DispBirthYMD.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ShinryoYM
            // 
            this.ShinryoYM.DataPropertyName = "ShinryoYM";
            this.ShinryoYM.HeaderText = "診療年月";
            this.ShinryoYM.Name = "ShinryoYM";
            this.ShinryoYM.ReadOnly = true;
            this.ShinryoYM.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ShinryoNengoCd
            // 
            this.ShinryoNengoCd.DataPropertyName = "ShinryoNengoCd";
            this.ShinryoNengoCd.HeaderText = "診療年月（年号）";
            this.ShinryoNengoCd.Name = "ShinryoNengoCd";
            this.ShinryoNengoCd.ReadOnly = true;
            this.ShinryoNengoCd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ShinryoNengoCd.Visible = false;
            // 
            // SeikyuYM
            // 
            this.SeikyuYM.DataPropertyName = "SeikyuYM";
            this.SeikyuYM.HeaderText = "請求年月";
            this.SeikyuYM.Name = "SeikyuYM";
            this.SeikyuYM.ReadOnly = true;
            this.SeikyuYM.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SeikyuNengoCd
            // 
            this.SeikyuNengoCd.DataPropertyName = "SeikyuNengoCd";
            this.SeikyuNengoCd.HeaderText = "請求年月（年号）";
            this.SeikyuNengoCd.Name = "SeikyuNengoCd";
            this.SeikyuNengoCd.ReadOnly = true;
            this.SeikyuNengoCd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SeikyuNengoCd.Visible = false;
            // 
            // NyugaiKbCd
            // 
            this.NyugaiKbCd.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.NyugaiKbCd.DataPropertyName = "NyugaiKbCd";
            this.NyugaiKbCd.HeaderText = "入外区分";
            this.NyugaiKbCd.Name = "NyugaiKbCd";
            this.NyugaiKbCd.ReadOnly = true;
            this.NyugaiKbCd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IcbFtnGk
            // 
            this.IcbFtnGk.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.IcbFtnGk.DefaultCellStyle.Format = "#,0円";
            this.IcbFtnGk.DataPropertyName = "IcbFtnGk";
            this.IcbFtnGk.HeaderText = "一部負担金";
            this.IcbFtnGk.Name = "IcbFtnGk";
            this.IcbFtnGk.ReadOnly = true;
            this.IcbFtnGk.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MadoFtnGk
            // 
            this.MadoFtnGk.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.MadoFtnGk.DefaultCellStyle.Format = "#,0円";
            this.MadoFtnGk.DataPropertyName = "MadoFtnGk";
            this.MadoFtnGk.HeaderText = "窓口負担額";
            this.MadoFtnGk.Name = "MadoFtnGk";
            this.MadoFtnGk.ReadOnly = true;
            this.MadoFtnGk.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // InquiryData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 661);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "InquiryData";
            this.Text = "";
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblJyukyushashoNo;
        private JyukyushashoNoTextBox txtJyukyushashoNo;
        private System.Windows.Forms.Label lblShinryoYM;
        private System.Windows.Forms.ComboBox cboShinryoYM;
        private NumericTextBox txtShinryoY;
        private System.Windows.Forms.Label lblShinryoY;
        private NumericTextBox txtShinryoM;
        private System.Windows.Forms.Label lblShinryoM;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.DataGridViewButtonColumn btnEnter;
        private System.Windows.Forms.DataGridViewTextBoxColumn Seq;
        private System.Windows.Forms.DataGridViewTextBoxColumn JushinYMD;
        private System.Windows.Forms.DataGridViewTextBoxColumn HokenshaNoDigit;
        private System.Windows.Forms.DataGridViewTextBoxColumn HokenshaNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn HiHokenshashoKigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn HiHokenshashoNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn JyukyushaName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SeibtCd;
        private System.Windows.Forms.DataGridViewTextBoxColumn DispBirthYMD;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShinryoYM;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShinryoNengoCd;
        private System.Windows.Forms.DataGridViewTextBoxColumn SeikyuYM;
        private System.Windows.Forms.DataGridViewTextBoxColumn SeikyuNengoCd;
        private System.Windows.Forms.DataGridViewTextBoxColumn NyugaiKbCd;
        private System.Windows.Forms.DataGridViewTextBoxColumn IcbFtnGk;
        private System.Windows.Forms.DataGridViewTextBoxColumn MadoFtnGk;
    }
}
