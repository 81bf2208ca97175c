using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Ralnelix.Forms;

namespace Ralnelix.Tests
{
    /// <summary>
    /// Runs pages in the program's own main window on the test thread, pumping its message loop,
    /// and answers the message boxes the pages raise.
    /// </summary>
    internal sealed class Ui : IDisposable
    {
        private readonly System.Windows.Forms.Timer answerTimer = new System.Windows.Forms.Timer { Interval = 100 };
        public RalnelixMain Main { get; }
        /// <summary>The answer given to each message box; the texts seen are collected.</summary>
        public DialogResult Answer { get; set; } = DialogResult.OK;
        public System.Collections.Generic.List<string> Messages { get; } = new System.Collections.Generic.List<string>();

        private readonly SynchronizationContext previousContext = SynchronizationContext.Current;

        public Ui()
        {
            // The splash loads the oil databases before the main window opens.
            OilDatabase.InitializeAsync().GetAwaiter().GetResult();
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Main = new RalnelixMain();
            Main.Show();
            SynchronizationContext.SetSynchronizationContext(new MainContext(Main));
            answerTimer.Tick += (s, e) => AnswerDialogs();
            answerTimer.Start();
            PumpUntil(() => Current != null);
        }

        public Page Current => (Page)Field(Main, "currentPage");

        /// <summary>Shows a page as the main window's next page.</summary>
        public T Show<T>(T page) where T : Page
        {
            Call(Main, "ShowNextPage", page);
            PumpUntil(() => Current == page);
            return page;
        }

        /// <summary>Pumps until the current page is of type T.</summary>
        public T WaitFor<T>(int ms = 30000) where T : Page
        {
            PumpUntil(() => Current is T, ms);
            return (T)Current;
        }

        public static void PumpUntil(Func<bool> condition, int ms = 30000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > ms)
                    throw new TimeoutException("Condition not met in time");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void Pump(int ms) => PumpUntil(() => false, ms, true);

        private static void PumpUntil(Func<bool> condition, int ms, bool untilTimeout)
        {
            try { PumpUntil(condition, ms); } catch (TimeoutException) when (untilTimeout) { }
        }

        public static object Field(object target, string name) =>
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);

        public static object Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);

        /// <summary>Calls a click handler as the control's Click event would.</summary>
        public static void Click(object page, string handler) => Call(page, handler, null, EventArgs.Empty);

        private void AnswerDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form.Modal && form.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add(string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text)) + " " + Field(form, "msgbox_text"));
                    form.DialogResult = Answer;
                }
            }
        }

        /// <summary>Mono's WindowsFormsSynchronizationContext posts to a control of the first thread that used it.</summary>
        private sealed class MainContext : SynchronizationContext
        {
            private readonly Control main;
            public MainContext(Control main) => this.main = main;
            public override void Post(SendOrPostCallback d, object state) => main.BeginInvoke(d, state);
            public override void Send(SendOrPostCallback d, object state) => main.Invoke(d, state);
            public override SynchronizationContext CreateCopy() => this;
        }

        public void Dispose()
        {
            // Closing the window closes the current page, which stops its port scan and frees
            // its ports once its pending work has run on this loop.
            Main.Close();
            PumpUntil(() => Current.IsDisposed, 10000, true);
            Pump(3000);
            answerTimer.Stop();
            Main.Dispose();
            Application.DoEvents();
            SynchronizationContext.SetSynchronizationContext(previousContext);
        }
    }
}
