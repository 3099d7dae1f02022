/*
 * Designer half of the form: builds one bordered panel holding the era combo box, two text boxes
 * for year and month with their labels, two explanatory labels and three output buttons, and wires
 * the buttons' Click events and the text boxes' Leave events to handlers in the other half of the
 * class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace KentanFutan.Window.RenmeiOutput
{
    /// <summary>
    /// 連名簿出力画面請求年月切替
    /// </summary>
    internal partial class RenmeiOutput
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless designer components are added, so the check prevents a
            // null call; managed parts are released only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths so the base form always releases its own resources.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCsvOut = new System.Windows.Forms.Button();
            this.btnSokatsuOut = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnListOut = new System.Windows.Forms.Button();
            this.lblSeikyuM = new System.Windows.Forms.Label();
            this.txtSeikyuM = new NumericTextBox();
            this.lblSeikyuY = new System.Windows.Forms.Label();
            this.txtSeikyuY = new NumericTextBox();
            this.cboSeikyuYM = new System.Windows.Forms.ComboBox();
            this.lblSeikyuYM = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnCsvOut);
            this.panel1.Controls.Add(this.btnSokatsuOut);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnListOut);
            this.panel1.Controls.Add(this.lblSeikyuM);
            this.panel1.Controls.Add(this.txtSeikyuM);
            this.panel1.Controls.Add(this.lblSeikyuY);
            this.panel1.Controls.Add(this.txtSeikyuY);
            this.panel1.Controls.Add(this.cboSeikyuYM);
            this.panel1.Controls.Add(this.lblSeikyuYM);
            this.panel1.Location = new System.Drawing.Point(6, 74);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(992, 497);
            this.panel1.TabIndex = 9;
            // 
            // btnCsvOut
            // 
            this.btnCsvOut.BackColor = System.Drawing.Color.Gainsboro;
            this.btnCsvOut.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCsvOut.Location = new System.Drawing.Point(660, 428);
            this.btnCsvOut.Name = "btnCsvOut";
            this.btnCsvOut.Size = new System.Drawing.Size(176, 38);
            this.btnCsvOut.TabIndex = 11;
            this.btnCsvOut.Text = "連名簿ＣＳＶ";
            this.btnCsvOut.UseVisualStyleBackColor = false;
            this.btnCsvOut.Click += new System.EventHandler(this.BtnCsvOut_Click);
            // 
            // btnSokatsuOut
            // 
            this.btnSokatsuOut.BackColor = System.Drawing.Color.Gainsboro;
            this.btnSokatsuOut.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSokatsuOut.Location = new System.Drawing.Point(422, 428);
            this.btnSokatsuOut.Name = "btnSokatsuOut";
            this.btnSokatsuOut.Size = new System.Drawing.Size(176, 38);
            this.btnSokatsuOut.TabIndex = 10;
            this.btnSokatsuOut.Text = "総括票";
            this.btnSokatsuOut.UseVisualStyleBackColor = false;
            this.btnSokatsuOut.Click += new System.EventHandler(this.BtnSokatsuOut_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(170, 198);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(582, 21);
            this.label2.TabIndex = 2;
            this.label2.Text = "出力されるデータの請求年月は以下のとおりとなります。";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(169, 102);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(626, 21);
            this.label1.TabIndex = 1;
            this.label1.Text = "連名簿ＣＳＶデータ・総括票・連名簿リスト出力を行います。";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnListOut
            // 
            this.btnListOut.BackColor = System.Drawing.Color.Gainsboro;
            this.btnListOut.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnListOut.Location = new System.Drawing.Point(177, 428);
            this.btnListOut.Name = "btnListOut";
            this.btnListOut.Size = new System.Drawing.Size(176, 38);
            this.btnListOut.TabIndex = 9;
            this.btnListOut.Text = "連名簿リスト";
            this.btnListOut.UseVisualStyleBackColor = false;
            this.btnListOut.Click += new System.EventHandler(this.BtnListOut_Click);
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
            // RenmeiOutput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 661);
            this.Controls.Add(this.panel1);
            this.Name = "RenmeiOutput";
            this.Text = "";
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// This panel's child controls are the ones the constructor passes to
        /// SClsUtil.AddControlEvent.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnListOut;
        private System.Windows.Forms.Label lblSeikyuM;
        private NumericTextBox txtSeikyuM;
        private System.Windows.Forms.Label lblSeikyuY;
        private NumericTextBox txtSeikyuY;
        private System.Windows.Forms.ComboBox cboSeikyuYM;
        private System.Windows.Forms.Label lblSeikyuYM;
        private System.Windows.Forms.Button btnCsvOut;
        private System.Windows.Forms.Button btnSokatsuOut;
    }
}
