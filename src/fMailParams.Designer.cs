namespace SQLProcexp
{
    partial class fMailParams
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

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bClose = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.bTestMailTo = new System.Windows.Forms.Button();
            this.tMailTo = new System.Windows.Forms.TextBox();
            this.txtSMTPUser = new System.Windows.Forms.TextBox();
            this.lSMTPUser = new System.Windows.Forms.Label();
            this.lSMTPPwd = new System.Windows.Forms.Label();
            this.txtPasswordMail = new System.Windows.Forms.TextBox();
            this.tSMTP = new System.Windows.Forms.TextBox();
            this.lSmtp = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tSMTPPort = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkNeedSSL = new System.Windows.Forms.CheckBox();
            this.tFromMail = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tMailBody = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.chkSMTPNeedCred = new System.Windows.Forms.CheckBox();
            this.tMailSubject = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lResultTest = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // bClose
            // 
            this.bClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bClose.Location = new System.Drawing.Point(279, 432);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(75, 23);
            this.bClose.TabIndex = 1;
            this.bClose.Text = "Ok";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new System.EventHandler(this.bOk_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(198, 432);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 2;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // bTestMailTo
            // 
            this.bTestMailTo.Location = new System.Drawing.Point(12, 432);
            this.bTestMailTo.Name = "bTestMailTo";
            this.bTestMailTo.Size = new System.Drawing.Size(180, 23);
            this.bTestMailTo.TabIndex = 3;
            this.bTestMailTo.Text = "Test (will save params)";
            this.bTestMailTo.UseVisualStyleBackColor = true;
            this.bTestMailTo.Click += new System.EventHandler(this.bTestMailTo_Click);
            // 
            // tMailTo
            // 
            this.tMailTo.Location = new System.Drawing.Point(124, 178);
            this.tMailTo.Multiline = true;
            this.tMailTo.Name = "tMailTo";
            this.tMailTo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tMailTo.Size = new System.Drawing.Size(230, 73);
            this.tMailTo.TabIndex = 4;
            // 
            // txtSMTPUser
            // 
            this.txtSMTPUser.Location = new System.Drawing.Point(124, 100);
            this.txtSMTPUser.Name = "txtSMTPUser";
            this.txtSMTPUser.Size = new System.Drawing.Size(230, 20);
            this.txtSMTPUser.TabIndex = 76;
            // 
            // lSMTPUser
            // 
            this.lSMTPUser.AutoSize = true;
            this.lSMTPUser.Location = new System.Drawing.Point(50, 103);
            this.lSMTPUser.Name = "lSMTPUser";
            this.lSMTPUser.Size = new System.Drawing.Size(68, 13);
            this.lSMTPUser.TabIndex = 78;
            this.lSMTPUser.Text = "SMTP User :";
            this.lSMTPUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lSMTPPwd
            // 
            this.lSMTPPwd.AutoSize = true;
            this.lSMTPPwd.Location = new System.Drawing.Point(40, 129);
            this.lSMTPPwd.Name = "lSMTPPwd";
            this.lSMTPPwd.Size = new System.Drawing.Size(78, 13);
            this.lSMTPPwd.TabIndex = 79;
            this.lSMTPPwd.Text = "Pwd (crypted) :";
            this.lSMTPPwd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPasswordMail
            // 
            this.txtPasswordMail.Location = new System.Drawing.Point(124, 126);
            this.txtPasswordMail.Name = "txtPasswordMail";
            this.txtPasswordMail.PasswordChar = '.';
            this.txtPasswordMail.Size = new System.Drawing.Size(230, 20);
            this.txtPasswordMail.TabIndex = 77;
            // 
            // tSMTP
            // 
            this.tSMTP.Location = new System.Drawing.Point(124, 51);
            this.tSMTP.Name = "tSMTP";
            this.tSMTP.Size = new System.Drawing.Size(153, 20);
            this.tSMTP.TabIndex = 80;
            // 
            // lSmtp
            // 
            this.lSmtp.AutoSize = true;
            this.lSmtp.Location = new System.Drawing.Point(75, 54);
            this.lSmtp.Name = "lSmtp";
            this.lSmtp.Size = new System.Drawing.Size(43, 13);
            this.lSmtp.TabIndex = 81;
            this.lSmtp.Text = "SMTP :";
            this.lSmtp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(120, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(159, 20);
            this.label7.TabIndex = 82;
            this.label7.Text = "Alert mail parameters";
            // 
            // tSMTPPort
            // 
            this.tSMTPPort.Location = new System.Drawing.Point(321, 51);
            this.tSMTPPort.Name = "tSMTPPort";
            this.tSMTPPort.Size = new System.Drawing.Size(33, 20);
            this.tSMTPPort.TabIndex = 83;
            this.tSMTPPort.Text = "123";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(283, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 84;
            this.label1.Text = "Port :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkNeedSSL
            // 
            this.chkNeedSSL.AutoSize = true;
            this.chkNeedSSL.Location = new System.Drawing.Point(286, 77);
            this.chkNeedSSL.Name = "chkNeedSSL";
            this.chkNeedSSL.Size = new System.Drawing.Size(46, 17);
            this.chkNeedSSL.TabIndex = 85;
            this.chkNeedSSL.Text = "SSL";
            this.chkNeedSSL.UseVisualStyleBackColor = true;
            // 
            // tFromMail
            // 
            this.tFromMail.Location = new System.Drawing.Point(124, 152);
            this.tFromMail.Name = "tFromMail";
            this.tFromMail.Size = new System.Drawing.Size(230, 20);
            this.tFromMail.TabIndex = 86;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(63, 155);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 87;
            this.label2.Text = "Mail from :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tMailBody
            // 
            this.tMailBody.Location = new System.Drawing.Point(124, 283);
            this.tMailBody.Multiline = true;
            this.tMailBody.Name = "tMailBody";
            this.tMailBody.Size = new System.Drawing.Size(230, 143);
            this.tMailBody.TabIndex = 88;
            this.tMailBody.Text = "Hello DBA,\r\n\r\nSQLProcexp was disconnected unexpectedly from the server %s\r\n";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(69, 260);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 89;
            this.label3.Text = "Subject :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(1, 178);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(117, 60);
            this.label4.TabIndex = 90;
            this.label4.Text = "Mail to :\r\n(SMTP separator depending)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkSMTPNeedCred
            // 
            this.chkSMTPNeedCred.AutoSize = true;
            this.chkSMTPNeedCred.Location = new System.Drawing.Point(124, 77);
            this.chkSMTPNeedCred.Name = "chkSMTPNeedCred";
            this.chkSMTPNeedCred.Size = new System.Drawing.Size(139, 17);
            this.chkSMTPNeedCred.TabIndex = 91;
            this.chkSMTPNeedCred.Text = "SMTP Need credentials";
            this.chkSMTPNeedCred.UseVisualStyleBackColor = true;
            this.chkSMTPNeedCred.CheckedChanged += new System.EventHandler(this.chkSMTPNeedCred_CheckedChanged);
            // 
            // tMailSubject
            // 
            this.tMailSubject.Location = new System.Drawing.Point(124, 257);
            this.tMailSubject.Name = "tMailSubject";
            this.tMailSubject.Size = new System.Drawing.Size(230, 20);
            this.tMailSubject.TabIndex = 92;
            this.tMailSubject.Text = "SQLProcexp alert, disconnected from : %s";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(4, 286);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 122);
            this.label5.TabIndex = 93;
            this.label5.Text = "Body :\r\n(%s = server name)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lResultTest
            // 
            this.lResultTest.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lResultTest.Location = new System.Drawing.Point(12, 468);
            this.lResultTest.Name = "lResultTest";
            this.lResultTest.Size = new System.Drawing.Size(342, 75);
            this.lResultTest.TabIndex = 94;
            this.lResultTest.Text = "Apparently the mail was sent without error.\r\ncheck your mails(s) to verify...";
            this.lResultTest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fMailParams
            // 
            this.AcceptButton = this.bClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(369, 552);
            this.ControlBox = false;
            this.Controls.Add(this.lResultTest);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tMailSubject);
            this.Controls.Add(this.chkSMTPNeedCred);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tMailBody);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tFromMail);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkNeedSSL);
            this.Controls.Add(this.tSMTPPort);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tSMTP);
            this.Controls.Add(this.lSmtp);
            this.Controls.Add(this.txtSMTPUser);
            this.Controls.Add(this.lSMTPUser);
            this.Controls.Add(this.lSMTPPwd);
            this.Controls.Add(this.txtPasswordMail);
            this.Controls.Add(this.tMailTo);
            this.Controls.Add(this.bTestMailTo);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fMailParams";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Activated += new System.EventHandler(this.fMailParams_Activated);
            this.Load += new System.EventHandler(this.fMailParams_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button bClose;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.Button bTestMailTo;
        private System.Windows.Forms.TextBox tMailTo;
        private System.Windows.Forms.TextBox txtSMTPUser;
        private System.Windows.Forms.Label lSMTPUser;
        private System.Windows.Forms.Label lSMTPPwd;
        private System.Windows.Forms.TextBox txtPasswordMail;
        private System.Windows.Forms.TextBox tSMTP;
        private System.Windows.Forms.Label lSmtp;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tSMTPPort;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkNeedSSL;
        private System.Windows.Forms.TextBox tFromMail;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tMailBody;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkSMTPNeedCred;
        private System.Windows.Forms.TextBox tMailSubject;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lResultTest;
    }
}
