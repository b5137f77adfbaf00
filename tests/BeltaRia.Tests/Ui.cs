using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

// The screens share one UI thread's open forms and message boxes: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BeltaRia.Tests
{
    /// <summary>
    /// Answers the program's modal message boxes from a WinForms timer (the modal loop keeps pumping)
    /// and records their texts.
    /// </summary>
    public sealed class MessageBoxes : IDisposable
    {
        private static readonly FieldInfo TextField = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
            .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

        private readonly Timer timer = new Timer { Interval = 50 };
        public readonly List<string> Texts = new List<string>();

        public MessageBoxes(DialogResult answer = DialogResult.OK)
        {
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm" && form.Visible)
                    {
                        Texts.Add((string)TextField.GetValue(form));
                        form.DialogResult = answer;
                    }
                }
            };
            timer.Start();
        }

        public string All { get { return string.Join("\n", Texts); } }

        public void Dispose()
        {
            timer.Dispose();
        }

        /// <summary>
        /// Closes the main window and its screens (under Mono, disposing an MDI window with open children stalls).
        /// </summary>
        public static void Close(Form main)
        {
            using (new MessageBoxes(DialogResult.Yes))
            {
                foreach (Form child in main.MdiChildren)
                {
                    child.Close();
                }
                main.Close();
            }
        }
    }
}
