using System;
using System.Windows.Forms;

namespace PhotoSun_13
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. A picture path given on the command line is
        /// opened by Form1_Load.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
