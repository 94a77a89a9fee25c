using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PCEHR.Adaptor.Tests.Support
{
    /// <summary>
    /// Answers the modal windows (message boxes and dialogs) that the module opens while a test runs
    /// on the test's thread, and records what they said. Use: using (var d = Dialogs.Answer(...)) { ... }
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        private readonly Timer _timer = new Timer { Interval = 100 };
        private readonly Func<Form, bool> _answer;
        private readonly HashSet<Form> _seen = new HashSet<Form>();

        /// <summary>The text of each message box shown, in order.</summary>
        public List<string> Messages { get; } = new List<string>();

        /// <summary>Each other modal form shown, in order.</summary>
        public List<Form> Forms { get; } = new List<Form>();

        private Dialogs(Func<Form, bool> answer)
        {
            _answer = answer;
            _timer.Tick += OnTick;
            _timer.Start();
        }

        /// <summary>
        /// messageBoxResult answers every message box; answer is called for any other modal form and
        /// returns true once it has closed it (set its DialogResult).
        /// </summary>
        public static Dialogs Answer(DialogResult messageBoxResult = DialogResult.OK, Func<Form, bool> answer = null)
        {
            return new Dialogs(form =>
            {
                if (form.GetType().FullName.StartsWith("System.Windows.Forms.MessageBox"))
                {
                    form.DialogResult = messageBoxResult;
                    return true;
                }
                return answer != null && answer(form);
            });
        }

        private void OnTick(object sender, EventArgs e)
        {
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                if (_seen.Add(form))
                {
                    var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        Messages.Add((string)text.GetValue(form));
                    }
                    else
                    {
                        Forms.Add(form);
                    }
                }
                if (_answer(form))
                {
                    _seen.Remove(form);
                }
            }
        }

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
        }
    }
}
