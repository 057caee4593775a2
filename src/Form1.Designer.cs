namespace CalsaTia
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.tOutputFolder = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bChooseOutputFolder = new System.Windows.Forms.Button();
            this.cbIncludeAllReg = new System.Windows.Forms.CheckBox();
            this.cbIncludeFilterReg = new System.Windows.Forms.CheckBox();
            this.cbIncludeCert = new System.Windows.Forms.CheckBox();
            this.cbIncludeLogFiles = new System.Windows.Forms.CheckBox();
            this.bClose = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.rbOffice32 = new System.Windows.Forms.RadioButton();
            this.rbOffice64 = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.bCollect = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tCollectStatus = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lbOpenOutputFolder = new System.Windows.Forms.LinkLabel();
            this.label9 = new System.Windows.Forms.Label();
            this.bSetLogTrace = new System.Windows.Forms.Button();
            this.tLogLevel1 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.gbOfficeArch = new System.Windows.Forms.GroupBox();
            this.bSetLogInfo = new System.Windows.Forms.Button();
            this.cbIncludeProgramFiles = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.bDeleteLogFiles = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tLogLevel2 = new System.Windows.Forms.TextBox();
            this.bSetLogDebug = new System.Windows.Forms.Button();
            this.bCreateMail = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.bDeleteOutputFolder = new System.Windows.Forms.Button();
            this.gbOfficeArch.SuspendLayout();
            this.SuspendLayout();
            // 
            // tOutputFolder
            // 
            this.tOutputFolder.Location = new System.Drawing.Point(107, 263);
            this.tOutputFolder.Name = "tOutputFolder";
            this.tOutputFolder.Size = new System.Drawing.Size(312, 20);
            this.tOutputFolder.TabIndex = 0;
            this.tOutputFolder.TextChanged += new System.EventHandler(this.tOutputFolder_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(104, 247);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Output Folder";
            // 
            // bChooseOutputFolder
            // 
            this.bChooseOutputFolder.Location = new System.Drawing.Point(425, 260);
            this.bChooseOutputFolder.Name = "bChooseOutputFolder";
            this.bChooseOutputFolder.Size = new System.Drawing.Size(103, 23);
            this.bChooseOutputFolder.TabIndex = 2;
            this.bChooseOutputFolder.Text = "Choose Folder...";
            this.bChooseOutputFolder.UseVisualStyleBackColor = true;
            this.bChooseOutputFolder.Click += new System.EventHandler(this.bChooseOutputFolder_Click);
            // 
            // cbIncludeAllReg
            // 
            this.cbIncludeAllReg.AutoSize = true;
            this.cbIncludeAllReg.Checked = true;
            this.cbIncludeAllReg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIncludeAllReg.Location = new System.Drawing.Point(107, 313);
            this.cbIncludeAllReg.Name = "cbIncludeAllReg";
            this.cbIncludeAllReg.Size = new System.Drawing.Size(179, 17);
            this.cbIncludeAllReg.TabIndex = 3;
            this.cbIncludeAllReg.Text = "Include all related registry entries";
            this.cbIncludeAllReg.UseVisualStyleBackColor = true;
            // 
            // cbIncludeFilterReg
            // 
            this.cbIncludeFilterReg.AutoSize = true;
            this.cbIncludeFilterReg.Checked = true;
            this.cbIncludeFilterReg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIncludeFilterReg.Location = new System.Drawing.Point(107, 290);
            this.cbIncludeFilterReg.Name = "cbIncludeFilterReg";
            this.cbIncludeFilterReg.Size = new System.Drawing.Size(255, 17);
            this.cbIncludeFilterReg.TabIndex = 4;
            this.cbIncludeFilterReg.Text = "Include NORLANIA Office Add-In specific registry entries";
            this.cbIncludeFilterReg.UseVisualStyleBackColor = true;
            // 
            // cbIncludeCert
            // 
            this.cbIncludeCert.AutoSize = true;
            this.cbIncludeCert.Checked = true;
            this.cbIncludeCert.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIncludeCert.Location = new System.Drawing.Point(107, 337);
            this.cbIncludeCert.Name = "cbIncludeCert";
            this.cbIncludeCert.Size = new System.Drawing.Size(260, 17);
            this.cbIncludeCert.TabIndex = 5;
            this.cbIncludeCert.Text = "Include check of NORLANIA Trusted Publisher certificate";
            this.cbIncludeCert.UseVisualStyleBackColor = true;
            // 
            // cbIncludeLogFiles
            // 
            this.cbIncludeLogFiles.AutoSize = true;
            this.cbIncludeLogFiles.Checked = true;
            this.cbIncludeLogFiles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIncludeLogFiles.Location = new System.Drawing.Point(107, 361);
            this.cbIncludeLogFiles.Name = "cbIncludeLogFiles";
            this.cbIncludeLogFiles.Size = new System.Drawing.Size(134, 17);
            this.cbIncludeLogFiles.TabIndex = 6;
            this.cbIncludeLogFiles.Text = "Include log files of user";
            this.cbIncludeLogFiles.UseVisualStyleBackColor = true;
            // 
            // bClose
            // 
            this.bClose.Location = new System.Drawing.Point(453, 690);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(75, 23);
            this.bClose.TabIndex = 7;
            this.bClose.Text = "Close";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(237, 20);
            this.label2.TabIndex = 8;
            this.label2.Text = "Step 1 - Prepare diagnostics";
            // 
            // rbOffice32
            // 
            this.rbOffice32.AutoSize = true;
            this.rbOffice32.Checked = true;
            this.rbOffice32.Location = new System.Drawing.Point(9, 15);
            this.rbOffice32.Name = "rbOffice32";
            this.rbOffice32.Size = new System.Drawing.Size(123, 17);
            this.rbOffice32.TabIndex = 10;
            this.rbOffice32.TabStop = true;
            this.rbOffice32.Text = "Office 32 bit (default)";
            this.rbOffice32.UseVisualStyleBackColor = true;
            this.rbOffice32.CheckedChanged += new System.EventHandler(this.rbOffice32_CheckedChanged);
            // 
            // rbOffice64
            // 
            this.rbOffice64.AutoSize = true;
            this.rbOffice64.Location = new System.Drawing.Point(145, 15);
            this.rbOffice64.Name = "rbOffice64";
            this.rbOffice64.Size = new System.Drawing.Size(82, 17);
            this.rbOffice64.TabIndex = 11;
            this.rbOffice64.Text = "Office 64 bit";
            this.rbOffice64.UseVisualStyleBackColor = true;
            this.rbOffice64.CheckedChanged += new System.EventHandler(this.rbOffice64_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(12, 147);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(305, 20);
            this.label3.TabIndex = 12;
            this.label3.Text = "Step 2 - Start / restart the Office app";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(104, 177);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(318, 26);
            this.label4.TabIndex = 13;
            this.label4.Text = "Restart Word and/or Outlook to activate the changes from step 1.\r\nThen try to reproduce the issue or defect.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(12, 218);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(288, 20);
            this.label5.TabIndex = 14;
            this.label5.Text = "Step 3 - Collect diagnostics results";
            // 
            // bCollect
            // 
            this.bCollect.Enabled = false;
            this.bCollect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCollect.Location = new System.Drawing.Point(104, 407);
            this.bCollect.Name = "bCollect";
            this.bCollect.Size = new System.Drawing.Size(75, 23);
            this.bCollect.TabIndex = 15;
            this.bCollect.Text = "Collect";
            this.bCollect.UseVisualStyleBackColor = true;
            this.bCollect.Click += new System.EventHandler(this.bCollect_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(12, 449);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(228, 20);
            this.label6.TabIndex = 16;
            this.label6.Text = "Step 4 - Review and submit";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(102, 483);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(134, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "Review the collected data:";
            // 
            // tCollectStatus
            // 
            this.tCollectStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tCollectStatus.Location = new System.Drawing.Point(186, 412);
            this.tCollectStatus.Name = "tCollectStatus";
            this.tCollectStatus.ReadOnly = true;
            this.tCollectStatus.Size = new System.Drawing.Size(342, 13);
            this.tCollectStatus.TabIndex = 18;
            this.tCollectStatus.WordWrap = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(198, 508);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(330, 39);
            this.label8.TabIndex = 19;
            this.label8.Text = resources.GetString("label8.Text");
            // 
            // lbOpenOutputFolder
            // 
            this.lbOpenOutputFolder.AutoSize = true;
            this.lbOpenOutputFolder.Location = new System.Drawing.Point(230, 483);
            this.lbOpenOutputFolder.Name = "lbOpenOutputFolder";
            this.lbOpenOutputFolder.Size = new System.Drawing.Size(95, 13);
            this.lbOpenOutputFolder.TabIndex = 20;
            this.lbOpenOutputFolder.TabStop = true;
            this.lbOpenOutputFolder.Text = "Open output folder";
            this.lbOpenOutputFolder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbOpenOutputFolder_LinkClicked);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(207, 83);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(241, 13);
            this.label9.TabIndex = 21;
            this.label9.Text = "Enable detailed log output in Add-In (Trace mode)";
            // 
            // bSetLogTrace
            // 
            this.bSetLogTrace.Location = new System.Drawing.Point(104, 82);
            this.bSetLogTrace.Name = "bSetLogTrace";
            this.bSetLogTrace.Size = new System.Drawing.Size(98, 23);
            this.bSetLogTrace.TabIndex = 22;
            this.bSetLogTrace.Text = "Set Trace Level";
            this.bSetLogTrace.UseVisualStyleBackColor = true;
            this.bSetLogTrace.Click += new System.EventHandler(this.bSetLogTrace_Click);
            // 
            // tLogLevel1
            // 
            this.tLogLevel1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tLogLevel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tLogLevel1.Location = new System.Drawing.Point(340, 99);
            this.tLogLevel1.Name = "tLogLevel1";
            this.tLogLevel1.ReadOnly = true;
            this.tLogLevel1.ShortcutsEnabled = false;
            this.tLogLevel1.Size = new System.Drawing.Size(99, 13);
            this.tLogLevel1.TabIndex = 23;
            this.tLogLevel1.Text = "undefined";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(207, 99);
            this.label10.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(132, 13);
            this.label10.TabIndex = 24;
            this.label10.Text = "Log level is currently set to";
            // 
            // gbOfficeArch
            // 
            this.gbOfficeArch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbOfficeArch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gbOfficeArch.Controls.Add(this.rbOffice32);
            this.gbOfficeArch.Controls.Add(this.rbOffice64);
            this.gbOfficeArch.Location = new System.Drawing.Point(105, 36);
            this.gbOfficeArch.Margin = new System.Windows.Forms.Padding(0);
            this.gbOfficeArch.Name = "gbOfficeArch";
            this.gbOfficeArch.Padding = new System.Windows.Forms.Padding(0);
            this.gbOfficeArch.Size = new System.Drawing.Size(233, 40);
            this.gbOfficeArch.TabIndex = 25;
            this.gbOfficeArch.TabStop = false;
            // 
            // bSetLogInfo
            // 
            this.bSetLogInfo.Location = new System.Drawing.Point(104, 590);
            this.bSetLogInfo.Name = "bSetLogInfo";
            this.bSetLogInfo.Size = new System.Drawing.Size(111, 23);
            this.bSetLogInfo.TabIndex = 26;
            this.bSetLogInfo.Text = "Clear Trace Level";
            this.bSetLogInfo.UseVisualStyleBackColor = true;
            this.bSetLogInfo.Click += new System.EventHandler(this.bSetLogInfo_Click);
            // 
            // cbIncludeProgramFiles
            // 
            this.cbIncludeProgramFiles.AutoSize = true;
            this.cbIncludeProgramFiles.Checked = true;
            this.cbIncludeProgramFiles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIncludeProgramFiles.Location = new System.Drawing.Point(107, 384);
            this.cbIncludeProgramFiles.Name = "cbIncludeProgramFiles";
            this.cbIncludeProgramFiles.Size = new System.Drawing.Size(160, 17);
            this.cbIncludeProgramFiles.TabIndex = 27;
            this.cbIncludeProgramFiles.Text = "Include program file versions";
            this.cbIncludeProgramFiles.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(12, 558);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(219, 20);
            this.label11.TabIndex = 28;
            this.label11.Text = "Step 5 - Optional clean-up";
            // 
            // bDeleteLogFiles
            // 
            this.bDeleteLogFiles.Location = new System.Drawing.Point(104, 624);
            this.bDeleteLogFiles.Name = "bDeleteLogFiles";
            this.bDeleteLogFiles.Size = new System.Drawing.Size(111, 23);
            this.bDeleteLogFiles.TabIndex = 29;
            this.bDeleteLogFiles.Text = "Delete Log Files...";
            this.bDeleteLogFiles.Click += new System.EventHandler(this.bDeleteLogFiles_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(219, 591);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(177, 13);
            this.label12.TabIndex = 30;
            this.label12.Text = "Disable detailed log output in Add-In";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(219, 605);
            this.label13.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(132, 13);
            this.label13.TabIndex = 32;
            this.label13.Text = "Log level is currently set to";
            // 
            // tLogLevel2
            // 
            this.tLogLevel2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tLogLevel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tLogLevel2.Location = new System.Drawing.Point(352, 605);
            this.tLogLevel2.Name = "tLogLevel2";
            this.tLogLevel2.ReadOnly = true;
            this.tLogLevel2.ShortcutsEnabled = false;
            this.tLogLevel2.Size = new System.Drawing.Size(99, 13);
            this.tLogLevel2.TabIndex = 31;
            this.tLogLevel2.Text = "undefined";
            // 
            // bSetLogDebug
            // 
            this.bSetLogDebug.Location = new System.Drawing.Point(104, 111);
            this.bSetLogDebug.Name = "bSetLogDebug";
            this.bSetLogDebug.Size = new System.Drawing.Size(98, 23);
            this.bSetLogDebug.TabIndex = 34;
            this.bSetLogDebug.Text = "Set Debug Level";
            this.bSetLogDebug.UseVisualStyleBackColor = true;
            this.bSetLogDebug.Click += new System.EventHandler(this.bSetLogDebug_Click);
            // 
            // bCreateMail
            // 
            this.bCreateMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCreateMail.Location = new System.Drawing.Point(104, 507);
            this.bCreateMail.Name = "bCreateMail";
            this.bCreateMail.Size = new System.Drawing.Size(88, 23);
            this.bCreateMail.TabIndex = 35;
            this.bCreateMail.Text = "Create Mail";
            this.bCreateMail.UseVisualStyleBackColor = true;
            this.bCreateMail.Click += new System.EventHandler(this.bCreateMail_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(219, 629);
            this.label14.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(123, 13);
            this.label14.TabIndex = 36;
            this.label14.Text = "Delete all Add-In log files";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(219, 661);
            this.label15.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(118, 13);
            this.label15.TabIndex = 38;
            this.label15.Text = "Delete the output folder";
            // 
            // bDeleteOutputFolder
            // 
            this.bDeleteOutputFolder.Location = new System.Drawing.Point(104, 656);
            this.bDeleteOutputFolder.Name = "bDeleteOutputFolder";
            this.bDeleteOutputFolder.Size = new System.Drawing.Size(111, 23);
            this.bDeleteOutputFolder.TabIndex = 37;
            this.bDeleteOutputFolder.Text = "Delete Output folder";
            this.bDeleteOutputFolder.Click += new System.EventHandler(this.bDeleteOutputFolder_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 719);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.bDeleteOutputFolder);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.bCreateMail);
            this.Controls.Add(this.bSetLogDebug);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.tLogLevel2);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.bDeleteLogFiles);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cbIncludeProgramFiles);
            this.Controls.Add(this.bSetLogInfo);
            this.Controls.Add(this.gbOfficeArch);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tLogLevel1);
            this.Controls.Add(this.bSetLogTrace);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lbOpenOutputFolder);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tCollectStatus);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.bCollect);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.cbIncludeLogFiles);
            this.Controls.Add(this.cbIncludeCert);
            this.Controls.Add(this.cbIncludeFilterReg);
            this.Controls.Add(this.cbIncludeAllReg);
            this.Controls.Add(this.bChooseOutputFolder);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tOutputFolder);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "NORLANIA Office Add-In Diagnostics";
            this.gbOfficeArch.ResumeLayout(false);
            this.gbOfficeArch.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tOutputFolder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bChooseOutputFolder;
        private System.Windows.Forms.CheckBox cbIncludeAllReg;
        private System.Windows.Forms.CheckBox cbIncludeFilterReg;
        private System.Windows.Forms.CheckBox cbIncludeCert;
        private System.Windows.Forms.CheckBox cbIncludeLogFiles;
        private System.Windows.Forms.Button bClose;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbOffice32;
        private System.Windows.Forms.RadioButton rbOffice64;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button bCollect;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tCollectStatus;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.LinkLabel lbOpenOutputFolder;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button bSetLogTrace;
        private System.Windows.Forms.TextBox tLogLevel1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox gbOfficeArch;
        private System.Windows.Forms.Button bSetLogInfo;
        private System.Windows.Forms.CheckBox cbIncludeProgramFiles;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button bDeleteLogFiles;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tLogLevel2;
        private System.Windows.Forms.Button bSetLogDebug;
        private System.Windows.Forms.Button bCreateMail;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button bDeleteOutputFolder;
    }
}
