/*
 * Starts the Windows Forms app: builds one shared HelpForm in a static field, then runs
 * ConsensusAdvisorForm as the main window.
 */
using System;
using System.Windows.Forms;

namespace DASACT
{
    static class Program
    {
        public static HelpForm HelpForm;
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            HelpForm = new HelpForm();
            Application.Run(new ConsensusAdvisorForm());
        }
    }
}
