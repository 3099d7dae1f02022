namespace KentanFutan.Window.MainFrm
{
    partial class Debug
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
            this.lblTable = new System.Windows.Forms.Label();
            this.lstTable = new System.Windows.Forms.ListBox();
            this.lblView = new System.Windows.Forms.Label();
            this.lstView = new System.Windows.Forms.ListBox();
            this.grid = new System.Windows.Forms.DataGridView();
            this.btnOptimize = new System.Windows.Forms.Button();
            this.btnBackup = new System.Windows.Forms.Button();
            this.btnRestore = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTable
            // 
            this.lblTable.AutoSize = true;
            this.lblTable.Location = new System.Drawing.Point(6, 42);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new System.Drawing.Size(64, 16);
            this.lblTable.TabIndex = 1;
            this.lblTable.Text = "テーブル";
            // 
            // lstTable
            // 
            this.lstTable.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lstTable.ItemHeight = 12;
            this.lstTable.Location = new System.Drawing.Point(6, 62);
            this.lstTable.Name = "lstTable";
            this.lstTable.Size = new System.Drawing.Size(200, 220);
            this.lstTable.TabIndex = 2;
            this.lstTable.SelectedIndexChanged += new System.EventHandler(this.LstTable_SelectedIndexChanged);
            // 
            // lblView
            // 
            this.lblView.AutoSize = true;
            this.lblView.Location = new System.Drawing.Point(6, 290);
            this.lblView.Name = "lblView";
            this.lblView.Size = new System.Drawing.Size(48, 16);
            this.lblView.TabIndex = 3;
            this.lblView.Text = "ビュー";
            // 
            // lstView
            // 
            this.lstView.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lstView.ItemHeight = 12;
            this.lstView.Location = new System.Drawing.Point(6, 310);
            this.lstView.Name = "lstView";
            this.lstView.Size = new System.Drawing.Size(200, 148);
            this.lstView.TabIndex = 4;
            this.lstView.SelectedIndexChanged += new System.EventHandler(this.LstView_SelectedIndexChanged);
            // 
            // grid
            // 
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grid.Location = new System.Drawing.Point(212, 42);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowTemplate.Height = 21;
            this.grid.Size = new System.Drawing.Size(526, 416);
            this.grid.TabIndex = 5;
            // 
            // btnOptimize
            // 
            this.btnOptimize.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOptimize.Location = new System.Drawing.Point(6, 475);
            this.btnOptimize.Name = "btnOptimize";
            this.btnOptimize.Size = new System.Drawing.Size(108, 36);
            this.btnOptimize.TabIndex = 6;
            this.btnOptimize.Text = "最適化";
            this.btnOptimize.UseVisualStyleBackColor = true;
            this.btnOptimize.Click += new System.EventHandler(this.BtnOptimize_Click);
            // 
            // btnBackup
            // 
            this.btnBackup.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnBackup.Location = new System.Drawing.Point(120, 475);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(108, 36);
            this.btnBackup.TabIndex = 7;
            this.btnBackup.Text = "バックアップ";
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Click += new System.EventHandler(this.BtnBackup_Click);
            // 
            // btnRestore
            // 
            this.btnRestore.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnRestore.Location = new System.Drawing.Point(234, 475);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(108, 36);
            this.btnRestore.TabIndex = 8;
            this.btnRestore.Text = "リストア";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new System.EventHandler(this.BtnRestore_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnUpdate.Location = new System.Drawing.Point(516, 475);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(108, 36);
            this.btnUpdate.TabIndex = 9;
            this.btnUpdate.Text = "更新";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.BtnUpdate_Click);
            // 
            // Debug
            // 
            this.ClientSize = new System.Drawing.Size(744, 541);
            this.Controls.Add(this.lblTable);
            this.Controls.Add(this.lstTable);
            this.Controls.Add(this.lblView);
            this.Controls.Add(this.lstView);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.btnOptimize);
            this.Controls.Add(this.btnBackup);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.btnUpdate);
            this.Name = "Debug";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTable;
        private System.Windows.Forms.ListBox lstTable;
        private System.Windows.Forms.Label lblView;
        private System.Windows.Forms.ListBox lstView;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.Button btnOptimize;
        private System.Windows.Forms.Button btnBackup;
        private System.Windows.Forms.Button btnRestore;
        private System.Windows.Forms.Button btnUpdate;
    }
}
