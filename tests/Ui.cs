using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Q1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Q1.Tests
{
    /// <summary>
    /// Drives the program as a user does: menus of the main window, named controls of its dialogs.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Shows a new main window in English over an empty memory image.
        /// </summary>
        public static FormMain Start()
        {
            ShareData.English = true;
            ShareData.DataList = new byte[0x400];
            ShareData.WriteAdminPassword = false;
            ShareData.NewAdminPassword = "";
            FormMain main = new FormMain();
            main.Show();
            Application.DoEvents();
            return main;
        }

        public static ToolStripItem Item(Form main, string name)
        {
            return Items(main.MainMenuStrip.Items).Single(i => i.Name == name);
        }

        static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                ToolStripMenuItem menu = item as ToolStripMenuItem;
                if (menu != null)
                    foreach (ToolStripItem child in Items(menu.DropDownItems))
                        yield return child;
            }
        }

        public static void Click(Form main, string item)
        {
            Item(main, item).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Opens a dialog through its menu item and returns it.
        /// </summary>
        public static T Open<T>(FormMain main, string item) where T : Form
        {
            Click(main, item);
            return main.MdiChildren.OfType<T>().Single();
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Types text into a box and presses Enter in it.
        /// </summary>
        public static void Enter(Control box, string text)
        {
            box.Text = text;
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(box, new object[] { new KeyEventArgs(Keys.Return) });
        }

        /// <summary>
        /// Lets the window work until the condition holds, at most 20 s.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condition());
        }

        public static byte[] Bytes(int start, int count)
        {
            return ShareData.DataList.Skip(start).Take(count).ToArray();
        }
    }
}

namespace Q1.Tests
{
    /// <summary>
    /// Answers the modal windows the main window opens: records the text of each message box and
    /// answers a question with the next of Answers, and fills the password dialog with Password.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        public readonly List<string> Shown = new List<string>();
        public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        public Action<FormPassword> Password;
        readonly HashSet<Form> answered = new HashSet<Form>();
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public Dialogs()
        {
            timer.Interval = 20;
            timer.Tick += Answer;
            timer.Start();
        }

        void Answer(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || answered.Contains(form))
                    continue;
                if (form is FormPassword && Password != null)
                {
                    answered.Add(form);
                    Password((FormPassword)form);
                }
                else if (form.GetType().Name == "MessageBoxForm")
                {
                    // Mono's message box keeps its text and buttons in these fields.
                    answered.Add(form);
                    Type type = form.GetType();
                    Shown.Add((string)type.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    MessageBoxButtons buttons = (MessageBoxButtons)type.GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    form.DialogResult = buttons == MessageBoxButtons.YesNo ? Answers.Dequeue() : DialogResult.OK;
                }
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
