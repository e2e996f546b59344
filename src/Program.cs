/*
 * Runs the RYGL window after storing the first argument as the user and the second as the meeting
 * ID, each null when absent.
 */
using System;
using System.Windows.Forms;

namespace brivatro
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            MYSQL.Admin = args.Length > 0 ? args[0] : null;
            RYGL.MTID = args.Length > 1 ? args[1] : null;
            Application.Run(new RYGL());
        }
    }
}
