using System;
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

        // Presses the button of the next message box, and gives back the text it showed.
        internal static Func<string> Answer(string button)
        {
            string said = null;
            WhenShown(f => f.GetType().Name == "MessageBoxForm", box =>
            {
                said = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
            });
            return () => said;
        }

        internal static Button Button(Form form, string text)
        {
            return form.Controls.OfType<Button>().First(b => b.Text == text);
        }
    }
}
