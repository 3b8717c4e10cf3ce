/*
 * Shows a ConfigView filling a 478 by 617 window and runs the WinForms message loop until that
 * window closes.
 */
using System;
using System.Windows.Forms;
using ConfigEditor;

static class Program
{
    [STAThread]
    static void Main()
    {
        Form form = new Form { Text = "ConfigView example", ClientSize = new System.Drawing.Size(478, 617) };
        form.Controls.Add(new ConfigView { Dock = DockStyle.Fill });
        Application.Run(form);
    }
}
