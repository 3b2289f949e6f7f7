using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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

        public static byte[] Bytes(int start, int count)
        {
            return ShareData.DataList.Skip(start).Take(count).ToArray();
        }
    }
}
