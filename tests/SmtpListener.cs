/*
 * Listens on a free loopback port from the constructor and serves a single client on a background
 * task with a fixed line-based SMTP dialogue; tests point the mail client at Port. Serve fills the
 * public fields as commands arrive, and Wait blocks until that task ends, so the fields should be
 * read only after Wait. Dispose stops the listener; an accept still pending then fails inside the
 * task.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace SQLProcexp.Tests
{
    // The tests' SMTP server on 127.0.0.1: takes one session, offers AUTH LOGIN and keeps what it was sent.
    sealed class SmtpListener : IDisposable
    {
        /// <summary>
        /// Port 0 makes the system choose a free port, which Port reads back after Start.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly Task session;
        public string From, To, Data, User, Password;

        public SmtpListener()
        {
            this.listener.Start();
            this.session = Task.Run(() => this.Serve());
        }

        public int Port
        {
            get { return ((IPEndPoint)this.listener.LocalEndpoint).Port; }
        }

        // Waits for the end of the session, so that what it was sent can be read.
        public void Wait()
        {
            // Capped at ten seconds; after that it returns even if the session is still open.
            this.session.Wait(TimeSpan.FromSeconds(10));
        }

        void Serve()
        {
            using (TcpClient client = this.listener.AcceptTcpClient())
            using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII))
            using (StreamWriter writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" })
            {
                writer.WriteLine("220 localhost");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Only this upper-cased copy is used for matching, so values cut from the
                    // original line keep their case.
                    string command = line.ToUpperInvariant();
                    if (command.StartsWith("EHLO"))
                    {
                        writer.WriteLine("250-localhost");
                        writer.WriteLine("250 AUTH LOGIN");
                    }
                    else if (command == "AUTH LOGIN")
                    {
                        // Each 334 challenge is answered by one base64 line, decoded as UTF-8 into
                        // User and then Password.
                        writer.WriteLine("334 VXNlcm5hbWU6");
                        this.User = Decode(reader.ReadLine());
                        writer.WriteLine("334 UGFzc3dvcmQ6");
                        this.Password = Decode(reader.ReadLine());
                        writer.WriteLine("235 Authenticated");
                    }
                    else if (command.StartsWith("MAIL FROM:"))
                    {
                        // Substring(10) drops the ten characters of "MAIL FROM:", and Trim leaves
                        // the bracketed address.
                        this.From = line.Substring(10).Trim();
                        writer.WriteLine("250 OK");
                    }
                    else if (command.StartsWith("RCPT TO:"))
                    {
                        // Appending keeps every recipient, so two RCPT commands give two bracketed
                        // addresses back to back.
                        this.To += line.Substring(8).Trim();
                        writer.WriteLine("250 OK");
                    }
                    else if (command == "DATA")
                    {
                        writer.WriteLine("354 End with .");
                        StringBuilder data = new StringBuilder();
                        // Lines up to the lone dot are kept with CRLF restored, so Data holds the
                        // headers, the blank line and the body as they were sent.
                        while ((line = reader.ReadLine()) != ".")
                        {
                            data.Append(line).Append("\r\n");
                        }
                        this.Data = data.ToString();
                        writer.WriteLine("250 Queued");
                    }
                    else if (command == "QUIT")
                    {
                        writer.WriteLine("221 Bye");
                        // Leaving the loop disposes the connection and completes the task, which
                        // releases Wait.
                        break;
                    }
                    else
                    {
                        // Any other command gets 502 and the session continues.
                        writer.WriteLine("502 Command not implemented");
                    }
                }
            }
        }

        static string Decode(string base64)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(base64));
        }

        public void Dispose()
        {
            this.listener.Stop();
        }
    }
}
