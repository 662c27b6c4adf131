using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share the process's current folder, environment and registry.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WinfixNEW.Tests
{
    /// <summary>
    /// The program's window.
    /// </summary>
    public abstract class WindowTest : WindowTest<Winfix>
    {
        protected string[] ConsoleLines
        {
            get { return Find<ListBox>("console").Items.Cast<Winfix.wfconsole>().Select(line => line.Message).ToArray(); }
        }
    }

    /// <summary>
    /// A version of the main window, shown as the program shows it. The tests run in the stand-in
    /// Windows that stubs/run lays out (tests/run), and lay out the rest themselves, with forward
    /// slashes: MONO_IOMAP maps file reads, writes and deletes, but not existence checks or folders.
    /// </summary>
    public abstract class WindowTest<TWindow> : IDisposable where TWindow : Form, new()
    {
        protected readonly TWindow window = new TWindow();
        protected static readonly string Profile = "C:/Users/" + Environment.UserName;

        static WindowTest()
        {
            // xunit moves into the tests' own folder: go back to the stand-in Windows whose
            // profile (C:/Users/<user>) stubs/run made HOME.
            Directory.SetCurrentDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "../../.."));
        }

        protected WindowTest()
        {
            window.Show();
            Application.DoEvents();
        }

        protected T Find<T>(string name) where T : Control
        {
            return (T)window.Controls.Find(name, true).Single();
        }

        protected void Click(params string[] buttons)
        {
            foreach (string button in buttons)
            {
                Find<Button>(button).PerformClick();
                Application.DoEvents();
            }
        }

        // Draws a console row as Windows asks for it; -1 is the row an empty owner-drawn list is
        // drawn with when it gets the focus.
        protected void DrawConsoleRow(int index)
        {
            ListBox console = Find<ListBox>("console");
            using (Graphics graphics = console.CreateGraphics())
            {
                typeof(ListBox).GetMethod("OnDrawItem", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(console, new object[] { new DrawItemEventArgs(graphics, console.Font, console.ClientRectangle, index, DrawItemState.Focus) });
            }
        }

        protected static void Fresh(string folder)
        {
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            Directory.CreateDirectory(folder);
        }

        protected static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(condition());
        }

        public void Dispose()
        {
            window.Dispose();
        }
    }
}
