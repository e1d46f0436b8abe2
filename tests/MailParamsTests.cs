/*
 * Drives the alert-mail dialog through its named controls from inside its Shown event, then checks
 * what reached the registry and what the local SMTP listener received. The constructor deletes the
 * settings key before every test, so each test starts from defaults. Run opens the dialog modally
 * and closes it after the actions if they left it open. Fill sets every field, and Test clicks the
 * test button and returns the result label. The key path is the one the app uses, so running these
 * tests erases the app's settings for the current Windows user.
 */
using System;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace SQLProcexp.Tests
{
    // Each job through the alert-mail dialog, shown modal over the real main class as Program does.
    public class MailParamsTests
    {
        const string Body = "Hello,\r\n\r\nserver %s is gone\r\nagain %s\r\n";
        /// <summary>
        /// xUnit makes a new instance per test, so this object and the key wipe come fresh each
        /// time; srv1 is what %s must turn into.
        /// </summary>
        readonly fSQLProcexp main = new fSQLProcexp("srv1");

        public MailParamsTests()
        {
            // Passing false means no error when the key is already absent.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\SQLProcexp", false);
        }

        // Shows the dialog modal, runs the user's actions once it is shown, and closes it if they did not.
        DialogResult Run(Action<fMailParams> actions)
        {
            using (fMailParams dialog = new fMailParams(this.main))
            {
                // Shown fires once the modal loop runs, so the actions work on a live dialog and a
                // close there makes ShowDialog return.
                dialog.Shown += (sender, e) =>
                {
                    actions(dialog);
                    // Closing only when no result is set lets actions that click OK or Cancel
                    // choose the returned result; a plain Close on a modal form gives Cancel.
                    if (dialog.Visible && dialog.DialogResult == DialogResult.None)
                    {
                        dialog.Close();
                    }
                };
                return dialog.ShowDialog();
            }
        }

        static T Get<T>(Form dialog, string name) where T : Control
        {
            // Find searches nested containers; indexing [0] throws when no control has that name,
            // failing the test.
            return (T)dialog.Controls.Find(name, true)[0];
        }

        static void Fill(Form dialog, string smtp, int port, string user, string password)
        {
            Get<TextBox>(dialog, "tSMTP").Text = smtp;
            // Port 0 leaves the field empty, which TestShowsSendErrors uses to get a number-format
            // error.
            Get<TextBox>(dialog, "tSMTPPort").Text = port == 0 ? "" : port.ToString();
            // A null user unchecks the credentials box, so the send goes without login.
            Get<CheckBox>(dialog, "chkSMTPNeedCred").Checked = user != null;
            Get<TextBox>(dialog, "txtSMTPUser").Text = user ?? "";
            Get<TextBox>(dialog, "txtPasswordMail").Text = password ?? "";
            Get<TextBox>(dialog, "tFromMail").Text = "alerts@example.com";
            Get<TextBox>(dialog, "tMailTo").Text = "dba@example.com,ops@example.com";
            Get<TextBox>(dialog, "tMailSubject").Text = "Alert on %s";
            Get<TextBox>(dialog, "tMailBody").Text = Body;
        }

        static Label Test(Form dialog)
        {
            Get<Button>(dialog, "bTestMailTo").PerformClick();
            return Get<Label>(dialog, "lResultTest");
        }

        static bool CredentialFieldsEnabled(Form dialog)
        {
            return Get<TextBox>(dialog, "txtSMTPUser").Enabled && Get<TextBox>(dialog, "txtPasswordMail").Enabled
                && Get<CheckBox>(dialog, "chkNeedSSL").Enabled;
        }

        static int RefusedPort()
        {
            // Port 0 lets the system pick a free port; after Stop nothing listens there, so a
            // connection to it is refused.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void LoadShowsDefaultsThenStoredValues()
        {
            // With the key just deleted, the dialog is expected to show the same default subject
            // that sendMailAlert uses and keep the credential fields disabled.
            this.Run(dialog =>
            {
                Assert.Equal("SQLProcexp alert, disconnected from : %s", Get<TextBox>(dialog, "tMailSubject").Text);
                Assert.Equal("", Get<TextBox>(dialog, "tSMTPPort").Text);
                Assert.False(CredentialFieldsEnabled(dialog));
            });

            this.main.setParam("SMTP", "127.0.0.1", true);
            this.main.setParam("MailBody", Body, true);
            // Both "True" and "true" are written because Convert.ToBoolean ignores case; the
            // dialog is expected to honour either.
            this.main.setParam("SMTPNeedCred", "True", true);
            this.main.setParam("SMTPNeedSSL", "true", true);
            this.main.setParam("UserMail", "bob", true);
            this.Run(dialog =>
            {
                Assert.Equal("127.0.0.1", Get<TextBox>(dialog, "tSMTP").Text);
                Assert.Equal(Body, Get<TextBox>(dialog, "tMailBody").Text);
                Assert.Equal("bob", Get<TextBox>(dialog, "txtSMTPUser").Text);
                Assert.True(Get<CheckBox>(dialog, "chkNeedSSL").Checked);
                Assert.True(CredentialFieldsEnabled(dialog));
            });
        }

        [Fact]
        public void ToggleNeedCredentialsSavesAtOnce()
        {
            this.Run(dialog =>
            {
                // Setting Checked raises CheckedChanged, and the value is expected in the registry
                // before Cancel, so this toggle saves without OK.
                Get<CheckBox>(dialog, "chkSMTPNeedCred").Checked = true;
                Assert.True(CredentialFieldsEnabled(dialog));
                Assert.Equal("True", this.main.getParam("SMTPNeedCred", ""));
                Get<Button>(dialog, "bCancel").PerformClick();
            });
            Assert.Equal("True", this.main.getParam("SMTPNeedCred", ""));

            // Unchecking and leaving through Close rather than OK still has to store "False".
            this.Run(dialog => Get<CheckBox>(dialog, "chkSMTPNeedCred").Checked = false);
            Assert.Equal("False", this.main.getParam("SMTPNeedCred", ""));
        }

        [Fact]
        public void OkSavesEveryField()
        {
            Assert.Equal(DialogResult.OK, this.Run(dialog =>
            {
                Fill(dialog, "127.0.0.1", 2525, "bob", "secret");
                Get<CheckBox>(dialog, "chkNeedSSL").Checked = true;
                Get<Button>(dialog, "bClose").PerformClick();
            }));

            Assert.Equal("127.0.0.1", this.main.getParam("SMTP", ""));
            Assert.Equal("2525", this.main.getParam("SMTPPort", ""));
            Assert.Equal("True", this.main.getParam("SMTPNeedCred", ""));
            Assert.Equal("True", this.main.getParam("SMTPNeedSSL", ""));
            Assert.Equal("alerts@example.com", this.main.getParam("FromMail", ""));
            Assert.Equal("dba@example.com,ops@example.com", this.main.getParam("MailTo", ""));
            Assert.Equal("Alert on %s", this.main.getParam("MailSubject", ""));
            Assert.Equal(Body, this.main.getParam("MailBody", ""));
            string stored = this.main.getParam("PasswordMail", "");
            // The stored password must not be plain text, must decode with the user name it was
            // saved under, and gives "" under another name because decodePwd swallows the failure.
            Assert.NotEqual("secret", stored);
            Assert.Equal("secret", this.main.decodePwd(stored, "bob"));
            Assert.Equal("", this.main.decodePwd(stored, "alice"));
        }

        [Fact]
        public void CancelSavesNothing()
        {
            this.main.setParam("SMTP", "127.0.0.1", true);
            Assert.Equal(DialogResult.Cancel, this.Run(dialog =>
            {
                Get<TextBox>(dialog, "tSMTP").Text = "localhost";
                Get<Button>(dialog, "bCancel").PerformClick();
            }));
            Assert.Equal("127.0.0.1", this.main.getParam("SMTP", ""));

            // Escape, as the shown dialog handles the key.
            Assert.Equal(DialogResult.Cancel, this.Run(dialog =>
            {
                Get<TextBox>(dialog, "tSMTP").Text = "localhost";
                // ProcessDialogKey is protected on Form, so it is reached by reflection; for
                // Escape, Form clicks its cancel button when one is set.
                typeof(Form).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { Keys.Escape });
            }));
            Assert.Equal("127.0.0.1", this.main.getParam("SMTP", ""));
        }

        [Fact]
        public void TestSendsTheAlertMail()
        {
            using (SmtpListener smtp = new SmtpListener())
            {
                this.Run(dialog =>
                {
                    Fill(dialog, "127.0.0.1", smtp.Port, null, null);
                    Label result = Test(dialog);
                    Assert.Equal(Color.LightGreen, result.BackColor);
                    Assert.StartsWith("Apparently the mail was sent without error.", result.Text);
                });
                // The client sends QUIT after the message, so waiting here makes From, To and Data
                // complete before they are read.
                smtp.Wait();
                Assert.Equal("<alerts@example.com>", smtp.From);
                // Two comma-separated addresses produce two RCPT commands, and the listener joins
                // their bracketed values with no separator.
                Assert.Equal("<dba@example.com><ops@example.com>", smtp.To);
                Assert.Contains("Subject: Alert on srv1\r\n", smtp.Data);
                Assert.Contains("\r\n\r\n" + Body.Replace("%s", "srv1"), smtp.Data);
                // No credentials were filled, so no AUTH LOGIN arrived and User stays null.
                Assert.Null(smtp.User);
            }
            // The key was empty before, so the typed server can only be stored because the test
            // button saved it.
            Assert.Equal("127.0.0.1", this.main.getParam("SMTP", ""));
        }

        // Test logs in with the user and the password typed, even after the dialog was saved again.
        [Fact]
        public void SavingAgainKeepsTheTypedPassword()
        {
            using (SmtpListener smtp = new SmtpListener())
            {
                this.Run(dialog =>
                {
                    Fill(dialog, "127.0.0.1", smtp.Port, "bob", "secret");
                    Get<Button>(dialog, "bClose").PerformClick();
                });
                // Because the user name is the encryption entropy, changing only the user means
                // the dialog has to protect the password again under the new name for the login to
                // carry it.
                this.Run(dialog => Get<Button>(dialog, "bClose").PerformClick());
                this.Run(dialog =>
                {
                    Get<TextBox>(dialog, "txtSMTPUser").Text = "alice";
                    Get<Button>(dialog, "bClose").PerformClick();
                });
                // The label is discarded; the send is judged by what the listener received.
                this.Run(dialog => Test(dialog));
                smtp.Wait();
                Assert.Equal("alice", smtp.User);
                Assert.Equal("secret", smtp.Password);
            }
        }

        [Fact]
        public void TestShowsSendErrors()
        {
            using (SmtpListener smtp = new SmtpListener())
            {
                this.Run(dialog =>
                {
                    // Three failures in one dialog: a refused connection, an empty port, then SSL
                    // against a server whose EHLO reply offers no STARTTLS.
                    Fill(dialog, "127.0.0.1", RefusedPort(), null, null);
                    Label result = Test(dialog);
                    Assert.Equal(Color.Salmon, result.BackColor);
                    Assert.StartsWith("An error was throw :", result.Text);
                    Assert.Contains("Connection refused", result.Text);

                    Fill(dialog, "127.0.0.1", 0, null, null);
                    Assert.Contains("Input string was not in a correct format.", Test(dialog).Text);

                    Fill(dialog, "127.0.0.1", smtp.Port, "bob", "secret");
                    Get<CheckBox>(dialog, "chkNeedSSL").Checked = true;
                    Assert.Contains("Server does not support secure connections.", Test(dialog).Text);
                });
                smtp.Wait();
                // Only the third attempt reaches the listener, and it fails before DATA, so Data
                // stays null.
                Assert.Null(smtp.Data);
            }
        }
    }
}
