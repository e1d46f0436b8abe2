/*
 * Loads the alert-mail settings from the owning fSQLProcexp form through getParam, lets the user
 * edit them, and writes them back through setParam when Ok or the test button is pressed. The test
 * button saves first, then calls sendMailAlert on the owner and shows the returned error text in
 * lResultTest, where an empty string means success. The inConfig flag is raised during Load so the
 * credentials checkbox handler does not save its value while the fields are still being filled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SQLProcexp
{
    public partial class fMailParams : Form
    {
        /// <summary>
        /// Owning form that supplies getParam, setParam, encodePwd, decodePwd and sendMailAlert; it
        /// is set by the constructor and used by every handler.
        /// </summary>
        fSQLProcexp fSQLProc;
        /// <summary>
        /// True only while fMailParams_Load fills the controls; chkSMTPNeedCred_CheckedChanged
        /// checks it before saving.
        /// </summary>
        bool inConfig;

        public fMailParams(fSQLProcexp fSQLProc)
        {
            this.fSQLProc = fSQLProc;
            this.InitializeComponent();
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void fMailParams_Load(object sender, EventArgs e)
        {
            this.inConfig = true;

            this.lResultTest.Text = "Test result";
            this.tFromMail.Text = this.fSQLProc.getParam("FromMail", "");
            this.tMailSubject.Text = this.fSQLProc.getParam("MailSubject", "SQLProcexp alert, disconnected from : %s");
            this.tMailBody.Text = this.fSQLProc.getParam("MailBody", "Hello DBA,\r\n\r\nSQLProcexp was disconnected unexpectedly from the server %s\r\n");
            this.tSMTP.Text = this.fSQLProc.getParam("SMTP", "");
            this.tSMTPPort.Text = this.fSQLProc.getParam("SMTPPort", "");
            // Convert.ToBoolean reads the "True" or "False" text that saveMailParams writes with
            // bool.ToString; any other text throws a FormatException.
            this.chkSMTPNeedCred.Checked =Convert.ToBoolean(this.fSQLProc.getParam("SMTPNeedCred","false"));
            // This is called directly because setting Checked to the value it already has raises
            // no CheckedChanged, and the credential controls would then keep their designer
            // enabled state.
            this.chkSMTPNeedCred_CheckedChanged(null, null);
            this.chkNeedSSL.Checked = Convert.ToBoolean(this.fSQLProc.getParam("SMTPNeedSSL", "false"));
            this.txtSMTPUser.Text = this.fSQLProc.getParam("UserMail", "");
            // The user name must be loaded before this line because decodePwd takes it as its
            // second argument.
            this.txtPasswordMail.Text = this.fSQLProc.decodePwd(this.fSQLProc.getParam("PasswordMail", ""), this.txtSMTPUser.Text);
            this.tMailTo.Text = this.fSQLProc.getParam("MailTo", "");
            this.inConfig = false;
        }

        private void fMailParams_Activated(object sender, EventArgs e)
        {
            // Activated fires on each activation, so focus returns to the test button every time
            // the dialog comes back to the front.
            this.bTestMailTo.Focus();
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            this.saveMailParams();
        }

        private void saveMailParams()
        {
            this.fSQLProc.setParam("FromMail", this.tFromMail.Text,true);
            this.fSQLProc.setParam("MailSubject", this.tMailSubject.Text, true);
            this.fSQLProc.setParam("MailBody", this.tMailBody.Text, true);
            this.fSQLProc.setParam("SMTP", this.tSMTP.Text, true);
            this.fSQLProc.setParam("SMTPPort", this.tSMTPPort.Text, true);
            this.fSQLProc.setParam("SMTPNeedCred", this.chkSMTPNeedCred.Checked.ToString(), true);
            this.fSQLProc.setParam("SMTPNeedSSL", this.chkNeedSSL.Checked.ToString(), true);
            this.fSQLProc.setParam("UserMail", this.txtSMTPUser.Text, true);
            // The password is stored through encodePwd with the user name as a second argument; Load
            // shows it decoded, so changing only the user name stores the same password for that user.
            this.fSQLProc.setParam("PasswordMail", this.fSQLProc.encodePwd(this.txtPasswordMail.Text, this.txtSMTPUser.Text), true);
            this.fSQLProc.setParam("MailTo", this.tMailTo.Text, true);
        }

        private void bTestMailTo_Click(object sender, EventArgs e)
        {
            // Saving comes before the test, so the stored settings match the screen when
            // sendMailAlert runs, as the button caption warns.
            this.saveMailParams();
            string errorMsg=this.fSQLProc.sendMailAlert();
            if (errorMsg != "")
            {
                this.lResultTest.BackColor = Color.Salmon;
                this.lResultTest.Text = "An error was throw :" + Environment.NewLine + errorMsg;
            }
            else
            {
                this.lResultTest.BackColor = Color.LightGreen ;
                this.lResultTest.Text = "Apparently the mail was sent without error." + Environment.NewLine + "check your mails(s) to verify...";
            }            
        }

        private void chkSMTPNeedCred_CheckedChanged(object sender, EventArgs e)
        {
            // User, password and SSL are enabled or disabled together, so SSL can be changed only
            // while credentials are on, though saveMailParams still stores all their values.
            if (this.chkSMTPNeedCred.Checked)
            {
                this.lSMTPUser.Enabled = true;
                this.txtSMTPUser.Enabled = true;
                this.lSMTPPwd.Enabled = true;
                this.txtPasswordMail.Enabled = true;
                this.chkNeedSSL.Enabled = true;
            }
            else
            {
                this.lSMTPUser.Enabled = false;
                this.txtSMTPUser.Enabled = false;
                this.lSMTPPwd.Enabled = false;
                this.txtPasswordMail.Enabled = false;
                this.chkNeedSSL.Enabled = false;
            }

            // Outside Load, toggling the box saves SMTPNeedCred at once, even if the dialog is
            // then cancelled.
            if (!this.inConfig)
            {
                this.fSQLProc.setParam("SMTPNeedCred", this.chkSMTPNeedCred.Checked.ToString(),true);
            }
        }
    }
}
