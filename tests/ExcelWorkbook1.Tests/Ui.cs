using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace ExcelWorkbook1.Tests
{
    /// <summary>
    /// Answers the program's modal dialogs (ShowDialog, MessageBox) as a person would: a WinForms timer,
    /// which keeps firing inside the dialog's own message loop, hands the newest visible modal form not
    /// yet handled to the next queued action, run from that loop (so a dialog it opens is answered too). A dialog left waiting for 30 s with nothing running on it
    /// is closed and reported by Done.
    /// </summary>
    public static class Ui
    {
        private static readonly Queue<Action<Form>> actions = new Queue<Action<Form>>();
        private static readonly List<Form> handled = new List<Form>();
        private static readonly List<Form> running = new List<Form>();
        private static readonly List<string> errors = new List<string>();
        private static Timer timer;
        private static Thread timerThread;
        private static DateTime waitingSince = DateTime.MaxValue;

        /// <summary>The texts of the message boxes answered with Answer, in order.</summary>
        public static List<string> Messages { get; } = new List<string>();

        /// <summary>Queues act for the next modal dialog that opens.</summary>
        public static void Then(Action<Form> act)
        {
            Watch();
            actions.Enqueue(act);
        }

        /// <summary>Queues: note the message box's text in Messages and press its button showing buttonText.</summary>
        public static void Answer(string buttonText = "OK") => Then(form =>
        {
            Messages.Add(Text(form));
            Click(form, buttonText);
        });

        /// <summary>The message of a MessageBox (Mono draws it, it keeps it in a field), else the form's title.</summary>
        public static string Text(Form form) =>
            form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string ?? form.Text;

        /// <summary>Presses the button of the form showing that text ("&amp;" ignored).</summary>
        public static void Click(Form form, string text) => All(form).OfType<Button>().Single(b => b.Text.Replace("&", "") == text).PerformClick();

        /// <summary>The control of that name anywhere on the form.</summary>
        public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>Fails when an answer failed, a dialog went unanswered or a queued answer found no dialog.</summary>
        public static void Done()
        {
            var failures = errors.Concat(actions.Select(a => "Respuesta sin diálogo")).ToList();
            Reset();
            Assert.Empty(failures);
        }

        internal static void Reset()
        {
            Watch();
            actions.Clear();
            handled.Clear();
            errors.Clear();
            Messages.Clear();
        }

        /// <summary>The timer runs on the test's thread, where the dialogs run their loops.</summary>
        private static void Watch()
        {
            if (timerThread == Thread.CurrentThread) return;
            timer?.Dispose();
            timer = new Timer { Interval = 100 };
            timer.Tick += Tick;
            timer.Start();
            timerThread = Thread.CurrentThread;
        }

        private static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        private static void Tick(object sender, EventArgs e)
        {
            var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (form != null && !handled.Contains(form) && actions.Count > 0)
            {
                var act = actions.Dequeue();
                waitingSince = DateTime.MaxValue;
                handled.Add(form);
                running.Add(form);
                form.BeginInvoke((Action)(() =>
                {
                    try
                    {
                        act(form);
                    }
                    catch (Exception ex)
                    {
                        errors.Add(ex.ToString());
                        form.Close();
                    }
                    running.Remove(form);
                }));
                return;
            }
            if (form == null || running.Contains(form)) waitingSince = DateTime.MaxValue;
            else if (waitingSince == DateTime.MaxValue) waitingSince = DateTime.Now;
            else if (DateTime.Now - waitingSince > TimeSpan.FromSeconds(30))
            {
                errors.Add("Diálogo sin respuesta: " + Text(form));
                waitingSince = DateTime.MaxValue;
                form.Close();
            }
        }
    }
}
