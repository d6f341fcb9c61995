using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrileRex.Tests
{
    /// <summary>
    /// The program as it runs: the main window on its own UI thread, with the stand-in web server
    /// as its HTTP proxy. Every test touches Ui first, so the shared controls are made on that thread.
    /// </summary>
    static class Ui
    {
        public static readonly string Root;
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly logginNameSpace.loggin Main;
        /// <summary>The text of the new-version offer that the main window made at start.</summary>
        public static readonly string UpdateOffer;
        /// <summary>The stand-in web server; it ends when its standard input closes, so it is held here.</summary>
        private static readonly Process Web;

        static Ui()
        {
            Root = Dir;
            while (!Directory.Exists(Path.Combine(Root, "stubs")))
            {
                Root = Path.GetDirectoryName(Root.TrimEnd('/'));
            }
            Environment.CurrentDirectory = Dir;
            File.WriteAllLines(Path.Combine(Dir, "PrileRexConfig.txt"), new[] { "[0]", "Blend=0;", "PingHost=127.0.0.1;", "[8]", "__ChC0=True;", "__ChC1=True;", "[10]", "Mode=1;" });
            foreach (string old in new[] { Path.Combine(Application.StartupPath, "PrileRex.xml"), Path.Combine(Application.StartupPath, "PrileRex下载"), Path.Combine(Dir, "DataFiles") })
            {
                if (File.Exists(old)) File.Delete(old);
                if (Directory.Exists(old)) Directory.Delete(old, true);
            }
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Web = Process.Start(new ProcessStartInfo("python3", Path.Combine(Root, "stubs", "webserver.py") + " " + port) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            Web.StandardOutput.ReadLine();
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);

            Boxes.Answer("检测到新版本", "Cancel", false);
            ManualResetEvent shown = new ManualResetEvent(false);
            logginNameSpace.loggin main = null;
            Thread thread = new Thread(delegate ()
            {
                main = new logginNameSpace.loggin();
                main.Shown += delegate { shown.Set(); };
                System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 100 };
                answerer.Tick += delegate { Boxes.AnswerMessageBoxes(); };
                answerer.Start();
                Application.Run(main);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            shown.WaitOne(60000);
            Main = main;
            WaitFor(() => Boxes.Answered("检测到新版本") != null, "the update offer at start", 30000);
            UpdateOffer = Boxes.Answered("检测到新版本");
        }

        public static void Run(Action action)
        {
            Run<object>(() => { action(); return null; });
        }

        /// <summary>Runs on the UI thread and returns what the action threw there, or null.</summary>
        public static Exception Thrown(Action action)
        {
            return Run<Exception>(() =>
            {
                try { action(); return null; }
                catch (Exception e) { return e; }
            });
        }

        /// <summary>Runs on the UI thread; a test fails rather than hangs when that thread is held.</summary>
        public static T Run<T>(Func<T> function)
        {
            IAsyncResult result = Main.BeginInvoke(function);
            Assert.True(result.AsyncWaitHandle.WaitOne(30000), "the UI thread did not answer");
            return (T)Main.EndInvoke(result);
        }

        public static void WaitFor(Func<bool> condition, string what, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < milliseconds, "timed out waiting for " + what);
                Thread.Sleep(50);
            }
        }

        public static object Get(object owner, string name)
        {
            Type type = owner as Type ?? owner.GetType();
            return type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(owner is Type ? null : owner);
        }

        public static void Set(object owner, string name, object value)
        {
            owner.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(owner, value);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            Type type = owner as Type ?? owner.GetType();
            return type.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).Invoke(owner is Type ? null : owner, args);
        }

        /// <summary>
        /// Runs an action that shows a message box on the UI thread, answers the box, and returns its text.
        /// </summary>
        public static string Answering(string containing, string button, Action action)
        {
            Boxes.Answer(containing, button, true);
            IAsyncResult result = Main.BeginInvoke(action);
            string box = null;
            WaitFor(() => (box = Boxes.Answered(containing)) != null, "a message box with " + containing);
            Main.EndInvoke(result);
            return box;
        }

        /// <summary>The lines of the message console.</summary>
        public static string Console()
        {
            return Run(() => ((RichTextBox)Get(shareOCX.commandShow1, "richTextBox1")).Text);
        }
    }

    /// <summary>
    /// Answers message boxes from a timer on the UI thread, which also ticks while a box is open.
    /// </summary>
    static class Boxes
    {
        private static readonly Dictionary<string, string> answers = new Dictionary<string, string>();
        private static readonly List<string> answered = new List<string>();
        /// <summary>The file that the next open-file dialog is answered with.</summary>
        public static string FileName;

        /// <summary>From now on, message boxes whose text contains these words are answered with that button.</summary>
        public static void Answer(string containing, string button, bool forget)
        {
            lock (answers)
            {
                if (forget) answered.RemoveAll(text => text.Contains(containing));
                answers[containing] = button;
            }
        }

        /// <summary>The text of an answered message box that contains these words; null when there is none.</summary>
        public static string Answered(string containing)
        {
            lock (answers) return answered.FirstOrDefault(text => text.Contains(containing));
        }

        /// <summary>Runs on the UI thread's timer, which also ticks while a message box is open.</summary>
        public static void AnswerMessageBoxes()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (form.GetType().Name == "DialogForm" && FileName != null)
                {
                    object dialog = form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = FileName;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
                    FileName = null;
                }
                string text = form.GetType().Name == "MessageBoxForm" ? (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form) : null;
                lock (answers)
                {
                    foreach (KeyValuePair<string, string> answer in answers)
                    {
                        if (text != null && text.Contains(answer.Key))
                        {
                            answered.Add(text);
                            foreach (Control control in form.Controls)
                            {
                                if (control.Text == answer.Value) ((Button)control).PerformClick();
                            }
                            break;
                        }
                    }
                }
            }
        }

    }
}
