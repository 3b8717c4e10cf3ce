/*
 * Runs a ConfigEditorForm, given the path config.cfg, as the application's main window.
 */
using System;
using System.Windows.Forms;

namespace ConfigEditor
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new ConfigEditorForm("config.cfg"));
        }
    }
}
