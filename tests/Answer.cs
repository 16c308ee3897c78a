using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SuperSpellCheckerLibrary.Tests
{
    /// <summary>
    /// Answers the modal dialogs that a call opens, as a user would: each step is a button to
    /// click or an item to choose in the dialog's list; once the steps run out a dialog is
    /// cancelled. A message box is closed and its text kept. Seen lists all of it in order.
    /// </summary>
    sealed class Answer : IDisposable
    {
        readonly Timer timer = new Timer { Interval = 50 };
        readonly Queue<string> steps;
        public readonly List<string> Seen = new List<string>();

        public Answer(params string[] steps)
        {
            this.steps = new Queue<string>(steps);
            timer.Tick += Tick;
            timer.Start();
        }

        void Tick(object sender, EventArgs e)
        {
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal);
            if (form == null)
                return;

            if (form.GetType().Name == "MessageBoxForm")
            {
                Seen.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                form.Close();
                return;
            }

            string step = steps.Count > 0 ? steps.Dequeue() : "btCancel";
            Seen.Add(step);
            Control[] found = form.Controls.Find(step, false);
            if (found.Length > 0)
                ((Button)found[0]).PerformClick();
            else
                form.Controls.OfType<ListBox>().First().SelectedItem = step;
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
