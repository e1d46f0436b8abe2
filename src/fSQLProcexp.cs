/*
 * Keeps the alert-mail settings as string values under one key in the current user's registry hive
 * and sends the disconnection alert built from them. The mail password is protected with the
 * Windows data protection API, bound to the current Windows account and to the SMTP user name.
 * sendMailAlert reads every setting through getParam at send time, so anything written by setParam
 * applies to the next send. A stored password decodes only under the user name it was encoded
 * with; otherwise decodePwd gives an empty string.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace SQLProcexp
{
    public class fSQLProcexp
    {
        const string paramsKey = @"Software\SQLProcexp";
        string serverName;

        public fSQLProcexp(string serverName)
        {
            this.serverName = serverName;
        }

        public string getParam(string name, string defaultValue)
        {
            // OpenSubKey returns null until the key has been created, so reads fall back to the
            // default until the first setParam.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(paramsKey))
            {
                object value = key == null ? null : key.GetValue(name);
                return value == null ? defaultValue : value.ToString();
            }
        }

        public void setParam(string name, string value, bool save)
        {
            // CreateSubKey opens the key or creates it, so the first write needs no setup; values
            // are stored as strings, which is why booleans come back as "True" or "False" text.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(paramsKey))
            {
                key.SetValue(name, value);
                if (save)
                {
                    // Flush pushes the write to disk now; reads in this process see the value
                    // either way.
                    key.Flush();
                }
            }
        }

        public string encodePwd(string pwd, string user)
        {
            // The user name is the entropy, so unprotecting needs both the same name and the same
            // Windows account; the bytes are base64 text so they fit a string registry value.
            byte[] crypted = ProtectedData.Protect(Encoding.UTF8.GetBytes(pwd), Encoding.UTF8.GetBytes(user), DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(crypted);
        }

        public string decodePwd(string encodedPwd, string user)
        {
            try
            {
                byte[] pwd = ProtectedData.Unprotect(Convert.FromBase64String(encodedPwd), Encoding.UTF8.GetBytes(user), DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(pwd);
            }
            catch (Exception)
            {
                // Nothing stored yet, or stored for another user name.
                return "";
            }
        }

        public string sendMailAlert()
        {
            try
            {
                // Every %s becomes the server name: a stored subject "Alert on %s" on server srv1
                // gives "Alert on srv1".
                string subject = this.getParam("MailSubject", "SQLProcexp alert, disconnected from : %s").Replace("%s", this.serverName);
                string body = this.getParam("MailBody", "Hello DBA,\r\n\r\nSQLProcexp was disconnected unexpectedly from the server %s\r\n").Replace("%s", this.serverName);
                // MailTo goes in as one string, so a comma-separated list gives one recipient per
                // address; an empty SMTPPort makes Convert.ToInt32 throw a FormatException, which
                // the catch returns as text.
                using (MailMessage mail = new MailMessage(this.getParam("FromMail", ""), this.getParam("MailTo", ""), subject, body))
                using (SmtpClient smtp = new SmtpClient(this.getParam("SMTP", ""), Convert.ToInt32(this.getParam("SMTPPort", ""))))
                {
                    // Convert.ToBoolean ignores case, so "True" and "true" both turn on login and
                    // SSL; an unparsable value throws and is reported like a send failure.
                    if (Convert.ToBoolean(this.getParam("SMTPNeedCred", "false")))
                    {
                        string user = this.getParam("UserMail", "");
                        smtp.Credentials = new NetworkCredential(user, this.decodePwd(this.getParam("PasswordMail", ""), user));
                        smtp.EnableSsl = Convert.ToBoolean(this.getParam("SMTPNeedSSL", "false"));
                    }
                    smtp.Send(mail);
                }
                // An empty string means success, so callers tell success from failure by whether
                // the text is empty.
                return "";
            }
            catch (Exception ex)
            {
                // The inner exception holds the cause, such as a refused connection.
                return ex.InnerException == null ? ex.Message : ex.Message + Environment.NewLine + ex.InnerException.Message;
            }
        }
    }
}
