using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Reaches a form's designer fields and handlers, and answers the modal dialogs it opens.
/// </summary>
public static class Forms
{
    private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

    public static T Get<T>(object owner, string field)
    {
        return (T)owner.GetType().GetField(field, Members).GetValue(owner);
    }

    public static object Call(object owner, string method, params object[] arguments)
    {
        try
        {
            return owner.GetType().GetMethod(method, Members).Invoke(owner, arguments);
        }
        catch (TargetInvocationException e)
        {
            throw e.InnerException;
        }
    }

    /// <summary>
    /// Runs action, answering every modal dialog it opens; returns the dialogs' captions.
    /// </summary>
    public static List<string> Answering(DialogResult answer, Action action)
    {
        var captions = new List<string>();
        var timer = new Timer { Interval = 100 };
        timer.Tick += (sender, e) =>
        {
            foreach (Form form in new ArrayList(Application.OpenForms))
            {
                if (form.Modal)
                {
                    captions.Add(form.Text);
                    form.DialogResult = answer;
                }
            }
        };
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            timer.Dispose();
        }
        return captions;
    }

    /// <summary>
    /// Runs action, answering the file dialog it opens as a user does: the file name typed into
    /// its name box, then its Open or Save button. Mono's dialog starts in the Desktop folder when
    /// the folder it remembers is gone, and where that is missing too its Open or Save only warns
    /// that the folder does not exist: the warning is answered with its OK, and the name is given
    /// again from the user's own folder (Personal, on the dialog's left).
    /// </summary>
    public static void ChoosingFile(string fileName, Action action)
    {
        int tries = 0;
        var timer = new Timer { Interval = 100 };
        timer.Tick += (sender, e) =>
        {
            Form form = new ArrayList(Application.OpenForms).Cast<Form>().LastOrDefault(f => f.Modal);
            if (form == null)
                return;
            if (form.GetType().DeclaringType == typeof(MessageBox))
            {
                form.DialogResult = DialogResult.OK;
                return;
            }
            if (++tries > 2)
            {
                form.DialogResult = DialogResult.Cancel;
                return;
            }
            foreach (Control place in form.Controls.Cast<Control>().SelectMany(control => control.Controls.Cast<Control>()))
            {
                if (tries == 2 && place.Text == "Personal")
                    typeof(Control).GetMethod("OnClick", Members).Invoke(place, new object[] { EventArgs.Empty });
            }
            foreach (Control control in form.Controls)
            {
                if (control is ComboBox && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown)
                    control.Text = fileName;
            }
            foreach (Control control in form.Controls)
            {
                // Clicked once this tick has ended, so that the next ticks can answer a warning.
                if (control is Button && (control.Text == "Open" || control.Text == "Save"))
                    form.BeginInvoke((Action)((Button)control).PerformClick);
            }
        };
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            timer.Dispose();
        }
    }
}
