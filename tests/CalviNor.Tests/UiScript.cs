using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace CalviNor.Tests
{
    // Test helper for the tools' windows: runs steps on the UI thread while the code under test pumps messages
    // (a modal dialog's loop, or Pump). Every message box that opens meanwhile is recorded ("caption: text") and
    // answered (Yes for a question, OK otherwise). A step is retried on every tick until it returns true; after
    // the last step, or on time-out, the modal dialogs opened meanwhile are closed so that the code under test
    // returns; message boxes are answered until the script is disposed.
    internal sealed class UiScript : IDisposable
    {
        private static readonly FieldInfo MessageText = typeof(Form).Assembly
            .GetType("System.Windows.Forms.MessageBox+MessageBoxForm")?.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
        // Mono's message box gives its Yes button no DialogResult: its buttons are told by this field.
        private static readonly FieldInfo MessageButtons = typeof(Form).Assembly
            .GetType("System.Windows.Forms.MessageBox+MessageBoxForm")?.GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance);

        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly Queue<Func<bool>> steps = new Queue<Func<bool>>();
        private readonly HashSet<Form> before;
        private readonly DateTime deadline;

        public readonly List<string> Messages = new List<string>();
        public Exception Error;
        public bool TimedOut;

        /// <summary>The answer given to a message box with Yes/No buttons.</summary>
        public DialogResult QuestionAnswer = DialogResult.Yes;

        public UiScript(int timeoutSeconds = 120)
        {
            before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            deadline = DateTime.Now.AddSeconds(timeoutSeconds);
            timer.Tick += Tick;
            timer.Start();
        }

        public bool Done
        {
            get { return steps.Count == 0; }
        }

        public UiScript Step(Func<bool> step)
        {
            steps.Enqueue(step);
            return this;
        }

        public UiScript Step(Action step)
        {
            return Step(() => { step(); return true; });
        }

        /// <summary>The open form of that type (not one open before the script), or null.</summary>
        public T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
        }

        /// <summary>
        /// Clicks the button from the message loop (not from inside a step, so that the message boxes and dialogs
        /// its handler opens are seen by the following ticks).
        /// </summary>
        public static void Click(Control root, string name)
        {
            var button = Find<ButtonBase>(root, name);
            button.BeginInvoke(new Action(() => ((IButtonControl)button).PerformClick()));
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>Pumps messages until the condition holds (or the script times out).</summary>
        public void Pump(Func<bool> until)
        {
            while (!until() && !TimedOut)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
            {
                Messages.Add(box.Text + ": " + (MessageText != null ? MessageText.GetValue(box) as string : ""));
                bool question = MessageButtons != null ? MessageButtons.GetValue(box).ToString().StartsWith("Yes")
                    : box.Controls.OfType<Button>().Any(b => b.DialogResult == DialogResult.Yes);
                box.DialogResult = question ? QuestionAnswer : DialogResult.OK;
                return;
            }
            if (DateTime.Now > deadline)
            {
                TimedOut = true;
                steps.Clear();
                CloseDialogs();
                return;
            }
            if (steps.Count == 0)
                return;
            try
            {
                if (steps.Peek()())
                    steps.Dequeue();
            }
            catch (Exception ex)
            {
                Error = ex;
                steps.Clear();
            }
            if (steps.Count == 0)
                CloseDialogs();
        }

        private void CloseDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Modal).ToList())
                form.Close();
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
