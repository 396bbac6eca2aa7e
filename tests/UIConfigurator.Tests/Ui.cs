using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using UIConfigurator.Comms;
using UIConfigurator.Misc;
using UIConfigurator.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UIConfigurator.Tests
{
    /// <summary>
    /// Starts Form1 as Program does, pumps its messages and answers its dialogs.
    /// </summary>
    public static class Ui
    {
        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(target);
        }

        public static void Call(object target, string name, params object[] args)
        {
            target.GetType().GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)
                .Invoke(target, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
        }

        /// <summary>
        /// Fresh settings (no passwords, first run done unless asked) and a shown main window.
        /// </summary>
        public static Form1 Start(bool firstRun = false)
        {
            TxQueue.Instance().Shutdown();
            Modules.Clear();
            _unexpected = null;
            Properties.Settings.Default.Reset();
            Properties.Settings.Default.UpgradeRequired = false;
            Properties.Settings.Default.FirstRun = firstRun;
            Properties.Settings.Default.FirstConfig = false;
            var form = new Form1();
            var watchdog = new System.Windows.Forms.Timer { Interval = 3000 };
            watchdog.Tick += (s, e) => CloseUnexpectedDialog();
            form.Disposed += (s, e) =>
            {
                // The program has one Form1; here a disposed one must not log out a later test.
                watchdog.Dispose();
                Field<System.Windows.Forms.Timer>(form, "_logoutTimer").Dispose();
                Application.Idle -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, typeof(Form1).GetMethod("HandleApplicationIdle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance));
                Application.RemoveMessageFilter(form);
            };
            watchdog.Start();
            form.Show();
            Pump(() => form.Visible);
            return form;
        }

        private static bool _answering;
        private static Form _lastDialog;
        private static int _ticksOpen;

        private static string _unexpected;

        /// <summary>
        /// A dialog no test answers would hang the run: it is closed once it has stayed open a
        /// watchdog tick (twenty while a test answers dialogs), and the next Pump fails the test
        /// with its text.
        /// </summary>
        private static void CloseUnexpectedDialog()
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            _ticksOpen = dialog != null && dialog == _lastDialog ? _ticksOpen + 1 : 0;
            _lastDialog = dialog;
            if (_ticksOpen >= (_answering ? 20 : 1))
            {
                _unexpected = dialog.Text + ": " + string.Join(", ", All(dialog).Select(c => c.Text).Where(t => t != ""));
                Message(text => _unexpected += "\n" + text)(dialog);
                dialog.Close();
            }
        }

        public static void Pump(Func<bool> until, int timeoutMs = 10000)
        {
            var stopwatch = Stopwatch.StartNew();
            while (!until())
            {
                Assert.True(_unexpected == null, $"unexpected dialog: {_unexpected}");
                Assert.True(stopwatch.ElapsedMilliseconds < timeoutMs, "timed out waiting");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void Pump(int ms)
        {
            var stopwatch = Stopwatch.StartNew();
            Pump(() => stopwatch.ElapsedMilliseconds >= ms);
        }

        /// <summary>
        /// Runs action while answering the modal dialogs it opens, in turn: each answer gets the
        /// open dialog and returns false while it is not yet the one expected.
        /// </summary>
        public static void WithDialogs(Action action, params Func<Form, bool>[] answers)
        {
            int next = 0;
            Form answered = null;
            var sinceAnswer = new Stopwatch();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                try
                {
                    if (dialog != null && next < answers.Length && answers[next](dialog))
                    {
                        next++;
                        answered = dialog;
                        sinceAnswer.Restart();
                    }
                    else if (dialog != null && dialog == answered && sinceAnswer.ElapsedMilliseconds > 2000 && answers[next - 1](dialog))
                    {
                        // An answer that did not close its dialog is given again.
                        sinceAnswer.Restart();
                    }
                }
                catch (Exception)
                {
                    // The dialog is not built yet; the next tick tries again.
                }
            };
            timer.Start();
            _answering = true;
            try
            {
                action();
                Pump(() => next == answers.Length);
            }
            finally
            {
                _answering = false;
                timer.Dispose();
            }
        }

        /// <summary>
        /// An answer that clicks the button with this text.
        /// </summary>
        public static Func<Form, bool> Click(string text, Action<Form> before = null)
        {
            return dialog =>
            {
                Button button = All(dialog).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == text);
                if (button == null)
                {
                    return false;
                }
                before?.Invoke(dialog);
                button.PerformClick();
                return true;
            };
        }

        /// <summary>
        /// An answer that records the dialog's text and clicks OK.
        /// </summary>
        public static Func<Form, bool> Message(Action<string> seen)
        {
            // Mono's message box draws its text itself, so it is read from the form's fields.
            return Click("OK", dialog => seen(string.Join("\n", dialog.GetType()
                .GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Select(f => f.GetValue(dialog)).OfType<string>().Append(dialog.Text))));
        }

        public static System.Collections.Generic.IEnumerable<Control> All(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                {
                    yield return grandChild;
                }
            }
        }
    }
}
