/*
 * Builds the main object for the server named by the first argument, or this machine's name, and
 * shows the alert-mail dialog modally over it.
 */
using System;
using System.Windows.Forms;

namespace SQLProcexp
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string serverName = args.Length > 0 ? args[0] : Environment.MachineName;
            new fMailParams(new fSQLProcexp(serverName)).ShowDialog();
        }
    }
}
