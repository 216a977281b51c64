using System.Windows.Forms;
using System;

namespace Web_Sniffer
{
    partial class ExcelExporter
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnExport = new System.Windows.Forms.Button();
            this.txtXPath = new System.Windows.Forms.TextBox();
            this.rdoCusXPath = new System.Windows.Forms.RadioButton();
            this.rdoSysXPath = new System.Windows.Forms.RadioButton();
            this.rdoXPath = new System.Windows.Forms.RadioButton();
            this.txtRepository = new System.Windows.Forms.TextBox();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.btnCreateRepository = new System.Windows.Forms.Button();
            this.txtObjectName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(332, 143);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 13;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // txtXPath
            // 
            this.txtXPath.Location = new System.Drawing.Point(106, 9);
            this.txtXPath.Name = "txtXPath";
            this.txtXPath.ReadOnly = true;
            this.txtXPath.Size = new System.Drawing.Size(191, 20);
            this.txtXPath.TabIndex = 10;
            // 
            // rdoCusXPath
            // 
            this.rdoCusXPath.AutoSize = true;
            this.rdoCusXPath.Location = new System.Drawing.Point(12, 58);
            this.rdoCusXPath.Name = "rdoCusXPath";
            this.rdoCusXPath.Size = new System.Drawing.Size(92, 17);
            this.rdoCusXPath.TabIndex = 9;
            this.rdoCusXPath.TabStop = true;
            this.rdoCusXPath.Text = "Custom XPath";
            this.rdoCusXPath.UseVisualStyleBackColor = true;
            this.rdoCusXPath.CheckedChanged += new System.EventHandler(this.rdoCusXPath_CheckedChanged);
            // 
            // rdoSysXPath
            // 
            this.rdoSysXPath.AutoSize = true;
            this.rdoSysXPath.Location = new System.Drawing.Point(12, 35);
            this.rdoSysXPath.Name = "rdoSysXPath";
            this.rdoSysXPath.Size = new System.Drawing.Size(91, 17);
            this.rdoSysXPath.TabIndex = 8;
            this.rdoSysXPath.TabStop = true;
            this.rdoSysXPath.Text = "System XPath";
            this.rdoSysXPath.UseVisualStyleBackColor = true;
            this.rdoSysXPath.CheckedChanged += new System.EventHandler(this.rdoSysXPath_CheckedChanged);
            // 
            // rdoXPath
            // 
            this.rdoXPath.AutoSize = true;
            this.rdoXPath.Location = new System.Drawing.Point(12, 12);
            this.rdoXPath.Name = "rdoXPath";
            this.rdoXPath.Size = new System.Drawing.Size(54, 17);
            this.rdoXPath.TabIndex = 7;
            this.rdoXPath.TabStop = true;
            this.rdoXPath.Text = "XPath";
            this.rdoXPath.UseVisualStyleBackColor = true;
            this.rdoXPath.CheckedChanged += new System.EventHandler(this.rdoXPath_CheckedChanged);
            // 
            // txtRepository
            // 
            this.txtRepository.Location = new System.Drawing.Point(105, 82);
            this.txtRepository.Name = "txtRepository";
            this.txtRepository.ReadOnly = true;
            this.txtRepository.Size = new System.Drawing.Size(191, 20);
            this.txtRepository.TabIndex = 14;
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Location = new System.Drawing.Point(308, 82);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(99, 23);
            this.btnSelectFile.TabIndex = 15;
            this.btnSelectFile.Text = "Get Repository";
            this.btnSelectFile.UseVisualStyleBackColor = true;
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // btnCreateRepository
            // 
            this.btnCreateRepository.Location = new System.Drawing.Point(308, 110);
            this.btnCreateRepository.Name = "btnCreateRepository";
            this.btnCreateRepository.Size = new System.Drawing.Size(99, 23);
            this.btnCreateRepository.TabIndex = 16;
            this.btnCreateRepository.Text = "Create Repository";
            this.btnCreateRepository.UseVisualStyleBackColor = true;
            this.btnCreateRepository.Click += new System.EventHandler(this.btnCreateRepository_Click);
            // 
            // txtObjectName
            // 
            this.txtObjectName.Location = new System.Drawing.Point(105, 143);
            this.txtObjectName.Name = "txtObjectName";
            this.txtObjectName.Size = new System.Drawing.Size(124, 20);
            this.txtObjectName.TabIndex = 17;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 143);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "Object Name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Select repository";
            // 
            // ExcelExporter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(419, 179);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtObjectName);
            this.Controls.Add(this.btnCreateRepository);
            this.Controls.Add(this.btnSelectFile);
            this.Controls.Add(this.txtRepository);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.txtXPath);
            this.Controls.Add(this.rdoCusXPath);
            this.Controls.Add(this.rdoSysXPath);
            this.Controls.Add(this.rdoXPath);
            this.Name = "ExcelExporter";
            this.Text = "Excel Exporter";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Button btnExport;
        private TextBox txtXPath;
        private RadioButton rdoCusXPath;
        private RadioButton rdoSysXPath;
        private RadioButton rdoXPath;
        private TextBox txtRepository;
        private Button btnSelectFile;
        private Button btnCreateRepository;
        private TextBox txtObjectName;
        private Label label1;
        private Label label2;

    }
}
