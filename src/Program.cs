/*
 * Starts the Windows Forms application with one main form that receives a settings object.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Eigenschappen e = new Eigenschappen();
            // The settings path depends on the working directory at launch, not on where the
            // executable lives.
            e.naamEigenschappenbestand = System.Environment.CurrentDirectory + "/provisie.EIG";

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainApplicationForm(e));
        }
    }
}
