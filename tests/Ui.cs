using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DBCompact.Tests
{
    // Answers the windows that the program opens, from the message loop that shows them,
    // as a user would.
    internal static class Ui
    {
        internal static void WhenShown(Func<Form, bool> fits, Action<Form> act)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(fits);
                if (form == null)
                {
                    return;
                }
                timer.Dispose();
                form.BeginInvoke(act, form);
            };
            timer.Start();
        }

        // Presses the given buttons on the message boxes that come up next, one box each, and
        // gives back the texts that they showed.
        internal static List<string> Answer(params string[] buttons)
        {
            var said = new List<string>();
            Form answered = null;
            Action next = null;
            next = () => WhenShown(f => f.GetType().Name == "MessageBoxForm" && f != answered, box =>
            {
                answered = box;
                said.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                var button = Button(box, buttons[said.Count - 1]);
                if (said.Count < buttons.Length)
                {
                    next();
                }
                button.PerformClick();
            });
            next();
            return said;
        }

        internal static Button Button(Form form, string text)
        {
            return form.Controls.OfType<Button>().First(b => b.Text == text);
        }
    }
}
