using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace MidaVio.Tests
{
    /// <summary>Drives a view as a user would: pumps its messages and answers the dialogs it opens.</summary>
    public sealed class Ui : IDisposable
    {
        /// <summary>Texts of the message boxes answered so far.</summary>
        public List<string> Messages { get; } = new List<string>();
        /// <summary>The file that the next file dialogs choose.</summary>
        public string FileToChoose { get; set; }
        /// <summary>Called once with each other dialog (a Form shown modally), which it must close.</summary>
        public Action<Form> OnDialog { get; set; }
        private readonly HashSet<Form> _handled = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 50 };

        public Ui()
        {
            _timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && _handled.Add(f)).ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add(Get<string>(form, "msgbox_text"));
                        form.DialogResult = DialogResult.Yes; // also closes an OK box
                    }
                    else if (form.GetType().Name == "DialogForm")
                        ChooseFile(Get<FileDialog>(form, "owner"), FileToChoose);
                    else
                        form.BeginInvoke(new Action(() => OnDialog(form)));
                }
            };
            _timer.Start();
        }

        /// <summary>Types the file name into a file dialog and clicks its Open/Save button.</summary>
        public static void ChooseFile(FileDialog dialog, string fileName)
        {
            Get<ComboBox>(dialog, "fileNameComboBox").Text = fileName;
            Get<Button>(dialog, "openSaveButton").PerformClick();
        }

        public static T Get<T>(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>Pumps messages until the condition holds (or for the given time when it has none).</summary>
        public static bool Pump(Func<bool> until = null, int ms = 10000)
        {
            var end = DateTime.Now.AddMilliseconds(until == null ? 300 : ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (until != null && until())
                    return true;
                Thread.Sleep(20);
            }
            return until == null;
        }

        /// <summary>Clicks the button and pumps until the condition holds; fails the test when it never does.</summary>
        public void Click(Control control, Func<bool> until = null)
        {
            ((Button)control).PerformClick();
            if (!Pump(until))
                throw new TimeoutException("Condition not met after clicking " + control.Name + "; messages: " + string.Join(" | ", Messages));
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
