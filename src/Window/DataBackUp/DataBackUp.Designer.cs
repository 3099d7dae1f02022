using System;
using System.Windows.Forms;
using KentanFutan.Class;
using KentanFutan.Class.Csv;
using KentanFutan.Class.Singleton.Table;
using KentanFutan.Class.Static;
using KentanFutan.Window.Abstract;
using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.Singleton;
using KentanFutanLibrary.Class.Static;

namespace KentanFutan.Window.DataBackUp
{
    partial class DataBackUp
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
            // Disposes only designer components. Child controls are disposed by the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lstEndYM = new System.Windows.Forms.ListBox();
            this.lstStartYM = new System.Windows.Forms.ListBox();
            this.btnBackupEnter = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.btnEnd = new System.Windows.Forms.Button();
            this.lblEndM = new System.Windows.Forms.Label();
            this.txtEndM = new NumericTextBox();
            this.lblEndY = new System.Windows.Forms.Label();
            this.txtEndY = new NumericTextBox();
            this.cboEndYM = new System.Windows.Forms.ComboBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRegist = new System.Windows.Forms.Button();
            this.lblStartM = new System.Windows.Forms.Label();
            this.txtStartM = new NumericTextBox();
            this.lblStartY = new System.Windows.Forms.Label();
            this.txtStartY = new NumericTextBox();
            this.cboStartYM = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnFukugenEnter = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.txtDrive = new ReadOnlyTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.btnEndBirthCalendar = new System.Windows.Forms.Button();
            this.btnStartBirthCalendar = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnEndBirthCalendar);
            this.panel1.Controls.Add(this.btnStartBirthCalendar);
            this.panel1.Controls.Add(this.lstEndYM);
            this.panel1.Controls.Add(this.lstStartYM);
            this.panel1.Controls.Add(this.btnBackupEnter);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.btnEnd);
            this.panel1.Controls.Add(this.lblEndM);
            this.panel1.Controls.Add(this.txtEndM);
            this.panel1.Controls.Add(this.lblEndY);
            this.panel1.Controls.Add(this.txtEndY);
            this.panel1.Controls.Add(this.cboEndYM);
            this.panel1.Controls.Add(this.btnStart);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnRegist);
            this.panel1.Controls.Add(this.lblStartM);
            this.panel1.Controls.Add(this.txtStartM);
            this.panel1.Controls.Add(this.lblStartY);
            this.panel1.Controls.Add(this.txtStartY);
            this.panel1.Controls.Add(this.cboStartYM);
            this.panel1.Location = new System.Drawing.Point(6, 67);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(992, 260);
            this.panel1.TabIndex = 1;
            this.panel1.Click += new System.EventHandler(this.Panel1_Click);
            // 
            // btnEndBirthCalendar
            // 
            this.btnEndBirthCalendar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnEndBirthCalendar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnEndBirthCalendar.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnEndBirthCalendar.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnEndBirthCalendar.Location = new System.Drawing.Point(941, 135);
            this.btnEndBirthCalendar.Name = "btnEndBirthCalendar";
            this.btnEndBirthCalendar.Size = new System.Drawing.Size(31, 27);
            this.btnEndBirthCalendar.TabIndex = 56;
            this.btnEndBirthCalendar.TabStop = false;
            this.btnEndBirthCalendar.UseVisualStyleBackColor = false;
            this.btnEndBirthCalendar.Click += new System.EventHandler(this.BtnEndBirthCalendar_Click);
            // 
            // btnStartBirthCalendar
            // 
            this.btnStartBirthCalendar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnStartBirthCalendar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnStartBirthCalendar.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnStartBirthCalendar.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnStartBirthCalendar.Location = new System.Drawing.Point(437, 136);
            this.btnStartBirthCalendar.Name = "btnStartBirthCalendar";
            this.btnStartBirthCalendar.Size = new System.Drawing.Size(31, 27);
            this.btnStartBirthCalendar.TabIndex = 55;
            this.btnStartBirthCalendar.TabStop = false;
            this.btnStartBirthCalendar.UseVisualStyleBackColor = false;
            this.btnStartBirthCalendar.Click += new System.EventHandler(this.BtnStartBirthCalendar_Click);
            // 
            // lstEndYM
            // 
            this.lstEndYM.FormattingEnabled = true;
            this.lstEndYM.ItemHeight = 16;
            this.lstEndYM.Location = new System.Drawing.Point(602, 62);
            this.lstEndYM.Name = "lstEndYM";
            this.lstEndYM.Size = new System.Drawing.Size(125, 196);
            this.lstEndYM.TabIndex = 19;
            this.lstEndYM.TabStop = false;
            this.lstEndYM.Visible = false;
            this.lstEndYM.Click += new System.EventHandler(this.LstEndYM_Click);
            this.lstEndYM.Leave += new System.EventHandler(this.LstEndYM_Leave);
            // 
            // lstStartYM
            // 
            this.lstStartYM.FormattingEnabled = true;
            this.lstStartYM.ItemHeight = 16;
            this.lstStartYM.Location = new System.Drawing.Point(98, 62);
            this.lstStartYM.Name = "lstStartYM";
            this.lstStartYM.Size = new System.Drawing.Size(125, 196);
            this.lstStartYM.TabIndex = 18;
            this.lstStartYM.TabStop = false;
            this.lstStartYM.Visible = false;
            this.lstStartYM.Click += new System.EventHandler(this.LstStartYM_Click);
            this.lstStartYM.Leave += new System.EventHandler(this.LstStartYM_Leave);
            // 
            // btnBackupEnter
            // 
            this.btnBackupEnter.BackColor = System.Drawing.Color.Gainsboro;
            this.btnBackupEnter.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnBackupEnter.Location = new System.Drawing.Point(883, 205);
            this.btnBackupEnter.Name = "btnBackupEnter";
            this.btnBackupEnter.Size = new System.Drawing.Size(104, 35);
            this.btnBackupEnter.TabIndex = 17;
            this.btnBackupEnter.Text = "実行";
            this.btnBackupEnter.UseVisualStyleBackColor = false;
            this.btnBackupEnter.Click += new System.EventHandler(this.BtnBackupEnter_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.label8.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(479, 139);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 21);
            this.label8.TabIndex = 10;
            this.label8.Text = "～";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnEnd
            // 
            this.btnEnd.BackColor = System.Drawing.Color.Gainsboro;
            this.btnEnd.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnEnd.Location = new System.Drawing.Point(521, 135);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(82, 29);
            this.btnEnd.TabIndex = 11;
            this.btnEnd.Text = "終期";
            this.btnEnd.UseVisualStyleBackColor = false;
            this.btnEnd.Click += new System.EventHandler(this.BtnEnd_Click);
            // 
            // lblEndM
            // 
            this.lblEndM.AutoSize = true;
            this.lblEndM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblEndM.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblEndM.Location = new System.Drawing.Point(909, 139);
            this.lblEndM.Name = "lblEndM";
            this.lblEndM.Size = new System.Drawing.Size(32, 21);
            this.lblEndM.TabIndex = 16;
            this.lblEndM.Text = "月";
            this.lblEndM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtEndM
            // 
            this.txtEndM.BackColor = System.Drawing.SystemColors.Window;
            this.txtEndM.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtEndM.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtEndM.Location = new System.Drawing.Point(842, 136);
            this.txtEndM.MaxLength = 2;
            this.txtEndM.Name = "txtEndM";
            this.txtEndM.Size = new System.Drawing.Size(64, 28);
            this.txtEndM.TabIndex = 15;
            this.txtEndM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEndM.Leave += new System.EventHandler(this.TxtEndM_Leave);
            // 
            // lblEndY
            // 
            this.lblEndY.AutoSize = true;
            this.lblEndY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblEndY.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblEndY.Location = new System.Drawing.Point(810, 139);
            this.lblEndY.Name = "lblEndY";
            this.lblEndY.Size = new System.Drawing.Size(32, 21);
            this.lblEndY.TabIndex = 14;
            this.lblEndY.Text = "年";
            this.lblEndY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtEndY
            // 
            this.txtEndY.BackColor = System.Drawing.SystemColors.Window;
            this.txtEndY.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtEndY.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtEndY.Location = new System.Drawing.Point(744, 136);
            this.txtEndY.MaxLength = 2;
            this.txtEndY.Name = "txtEndY";
            this.txtEndY.Size = new System.Drawing.Size(64, 28);
            this.txtEndY.TabIndex = 13;
            this.txtEndY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEndY.Leave += new System.EventHandler(this.TxtEndY_Leave);
            // 
            // cboEndYM
            // 
            this.cboEndYM.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboEndYM.FormattingEnabled = true;
            this.cboEndYM.Location = new System.Drawing.Point(602, 136);
            this.cboEndYM.Name = "cboEndYM";
            this.cboEndYM.Size = new System.Drawing.Size(141, 29);
            this.cboEndYM.TabIndex = 12;
            // 
            // btnStart
            // 
            this.btnStart.BackColor = System.Drawing.Color.Gainsboro;
            this.btnStart.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnStart.Location = new System.Drawing.Point(17, 135);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(82, 29);
            this.btnStart.TabIndex = 4;
            this.btnStart.Text = "始期";
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new System.EventHandler(this.BtnStart_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(77, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(604, 21);
            this.label2.TabIndex = 3;
            this.label2.Text = "データのバックアップを行う請求年月を入力してください。";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(77, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(362, 21);
            this.label1.TabIndex = 2;
            this.label1.Text = "データのバックアップを行います。";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRegist
            // 
            this.btnRegist.BackColor = System.Drawing.Color.Gainsboro;
            this.btnRegist.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnRegist.Location = new System.Drawing.Point(944, 459);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Size = new System.Drawing.Size(104, 38);
            this.btnRegist.TabIndex = 54;
            this.btnRegist.Text = "登録";
            this.btnRegist.UseVisualStyleBackColor = false;
            // 
            // lblStartM
            // 
            this.lblStartM.AutoSize = true;
            this.lblStartM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblStartM.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStartM.Location = new System.Drawing.Point(405, 139);
            this.lblStartM.Name = "lblStartM";
            this.lblStartM.Size = new System.Drawing.Size(32, 21);
            this.lblStartM.TabIndex = 9;
            this.lblStartM.Text = "月";
            this.lblStartM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtStartM
            // 
            this.txtStartM.BackColor = System.Drawing.SystemColors.Window;
            this.txtStartM.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtStartM.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtStartM.Location = new System.Drawing.Point(338, 136);
            this.txtStartM.MaxLength = 2;
            this.txtStartM.Name = "txtStartM";
            this.txtStartM.Size = new System.Drawing.Size(64, 28);
            this.txtStartM.TabIndex = 8;
            this.txtStartM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtStartM.Leave += new System.EventHandler(this.TxtStartM_Leave);
            // 
            // lblStartY
            // 
            this.lblStartY.AutoSize = true;
            this.lblStartY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblStartY.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStartY.Location = new System.Drawing.Point(306, 139);
            this.lblStartY.Name = "lblStartY";
            this.lblStartY.Size = new System.Drawing.Size(32, 21);
            this.lblStartY.TabIndex = 7;
            this.lblStartY.Text = "年";
            this.lblStartY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtStartY
            // 
            this.txtStartY.BackColor = System.Drawing.SystemColors.Window;
            this.txtStartY.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtStartY.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtStartY.Location = new System.Drawing.Point(240, 136);
            this.txtStartY.MaxLength = 2;
            this.txtStartY.Name = "txtStartY";
            this.txtStartY.Size = new System.Drawing.Size(64, 28);
            this.txtStartY.TabIndex = 6;
            this.txtStartY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtStartY.Leave += new System.EventHandler(this.TxtStartY_Leave);
            // 
            // cboStartYM
            // 
            this.cboStartYM.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboStartYM.FormattingEnabled = true;
            this.cboStartYM.Location = new System.Drawing.Point(98, 136);
            this.cboStartYM.Name = "cboStartYM";
            this.cboStartYM.Size = new System.Drawing.Size(141, 29);
            this.cboStartYM.TabIndex = 5;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.btnFukugenEnter);
            this.panel2.Controls.Add(this.btnSelect);
            this.panel2.Controls.Add(this.txtDrive);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Location = new System.Drawing.Point(6, 330);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(992, 260);
            this.panel2.TabIndex = 20;
            this.panel2.Click += new System.EventHandler(this.Panel1_Click);
            // 
            // btnFukugenEnter
            // 
            this.btnFukugenEnter.BackColor = System.Drawing.Color.Gainsboro;
            this.btnFukugenEnter.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFukugenEnter.Location = new System.Drawing.Point(883, 206);
            this.btnFukugenEnter.Name = "btnFukugenEnter";
            this.btnFukugenEnter.Size = new System.Drawing.Size(104, 35);
            this.btnFukugenEnter.TabIndex = 26;
            this.btnFukugenEnter.Text = "実行";
            this.btnFukugenEnter.UseVisualStyleBackColor = false;
            this.btnFukugenEnter.Click += new System.EventHandler(this.BtnFukugenEnter_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.Gainsboro;
            this.btnSelect.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSelect.Location = new System.Drawing.Point(46, 138);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(82, 29);
            this.btnSelect.TabIndex = 24;
            this.btnSelect.Text = "選択";
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.BtnSelect_Click);
            // 
            // txtDrive
            // 
            this.txtDrive.BackColor = System.Drawing.SystemColors.Window;
            this.txtDrive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDrive.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtDrive.Location = new System.Drawing.Point(128, 139);
            this.txtDrive.MaxLength = 32768;
            this.txtDrive.Name = "txtDrive";
            this.txtDrive.ReadOnly = true;
            this.txtDrive.Size = new System.Drawing.Size(835, 28);
            this.txtDrive.TabIndex = 25;
            this.txtDrive.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(77, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(604, 21);
            this.label3.TabIndex = 22;
            this.label3.Text = "復元の元となるバックアップファイルを選択してください。";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(77, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(274, 21);
            this.label4.TabIndex = 21;
            this.label4.Text = "データの復元を行います。";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Gainsboro;
            this.button1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button1.Location = new System.Drawing.Point(944, 459);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(104, 38);
            this.button1.TabIndex = 54;
            this.button1.Text = "登録";
            this.button1.UseVisualStyleBackColor = false;
            // 
            // DataBackUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 661);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "DataBackUp";
            this.Text = "";
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// This button is positioned below the bottom of panel1 (y 459 in a 260-high panel), so it
        /// is clipped and not visible. No click handler is attached.
        /// </summary>
        private System.Windows.Forms.Button btnRegist;
        private System.Windows.Forms.Label lblStartM;
        private NumericTextBox txtStartM;
        private System.Windows.Forms.Label lblStartY;
        private NumericTextBox txtStartY;
        private System.Windows.Forms.ComboBox cboStartYM;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Same placement as btnRegist inside panel2, so it is also clipped. It has no handler.
        /// </summary>
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Holds the path of the last file that passed CheckBackupFile. Empty means nothing to
        /// restore.
        /// </summary>
        private ReadOnlyTextBox txtDrive;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnFukugenEnter;
        private System.Windows.Forms.Button btnBackupEnter;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.Label lblEndM;
        private NumericTextBox txtEndM;
        private System.Windows.Forms.Label lblEndY;
        private NumericTextBox txtEndY;
        private System.Windows.Forms.ComboBox cboEndYM;
        private System.Windows.Forms.Button btnStart;
        /// <summary>
        /// Hidden by default. Shown by the 始期 button and hidden again on click, leave, or a panel
        /// click.
        /// </summary>
        private System.Windows.Forms.ListBox lstStartYM;
        private System.Windows.Forms.ListBox lstEndYM;
        private System.Windows.Forms.Button btnEndBirthCalendar;
        private System.Windows.Forms.Button btnStartBirthCalendar;
    }
}
