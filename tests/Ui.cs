using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using GarvedexApi;
using GarvedexEntity;
using GarvedexUtilities.USB;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DalmeVio.Tests
{
    /// <summary>
    /// Runs a test on a UI thread of its own, with the stand-ins' data in a temporary folder. A
    /// timer answers the FormHelper dialogs (keeping their text in Messages) and Mono's message
    /// boxes, picks the files queued in Files in open-file dialogs, and runs the script given for
    /// a form when it opens.
    /// </summary>
    public sealed class Ui : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "dalmevio-" + Guid.NewGuid().ToString("N"));
        public readonly List<string> Messages = new List<string>();
        public readonly Queue<string> Files = new Queue<string>();
        public bool ConfirmAnswer = true;
        private readonly Dictionary<string, Action<Form>> scripts = new Dictionary<string, Action<Form>>();
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        private Exception failure;
        private string picking;
        private readonly DateTime deadline = DateTime.Now.AddMinutes(2);

        /// <summary>Mono's WinForms posts every completion to the thread that first used it, so
        /// all tests share one UI thread.</summary>
        private static readonly BlockingCollection<Action> work = StartUiThread();

        private static BlockingCollection<Action> StartUiThread()
        {
            BlockingCollection<Action> queue = new BlockingCollection<Action>();
            Thread thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Action action in queue.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return queue;
        }

        public static void Run(Action<Ui> test)
        {
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            work.Add(() =>
            {
                try
                {
                    using (Ui ui = new Ui())
                    {
                        try
                        {
                            test(ui);
                        }
                        finally
                        {
                            ui.Check();
                        }
                    }
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                done.Set();
            });
            Assert.True(done.WaitOne(TimeSpan.FromMinutes(3)), "the test did not finish");
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        private Ui()
        {
            ApiStore.DataFolder = Path.Combine(Folder, "data");
            KeyFile.KeyFolder = Path.Combine(Folder, "keys");
            Directory.CreateDirectory(KeyFile.KeyFolder);
            Program.configEntity = new ConfigEntity { OrderSource = "03", APP_ID = "DalmeVio", CAOU = "DalmeVio", FileUrl = Path.Combine(Folder, "data", "files") + Path.DirectorySeparatorChar, ScreenHeight = 1080 };
            timer.Tick += Drive;
            timer.Start();
        }

        /// <summary>Runs script once when a form of that name is first shown.</summary>
        public void On(string formName, Action<Form> script)
        {
            scripts[formName] = script;
        }

        private void Drive(object sender, EventArgs e)
        {
            if (DateTime.Now > deadline)
            {
                // A dialog nobody answers would hold the shared UI thread: close them all.
                failure = failure ?? new TimeoutException("open forms left unanswered; messages: " + string.Join(" | ", Messages));
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    form.Close();
                }
                return;
            }
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !seen.Contains(f)).ToList())
            {
                seen.Add(form);
                // Mono holds a timer back while its Tick runs, so the form is handled from the
                // message loop, where the timer goes on answering the dialogs it opens.
                form.BeginInvoke(new Action(() => Handle(form)));
            }
        }

        private void Handle(Form form)
        {
            Action<Form> script;
            if (form.Name == "FormHelperDialog")
            {
                Messages.Add(form.Text + "：" + form.Controls.Find("labMsg", true)[0].Text);
                Find<Button>(form, ConfirmAnswer || form.Controls.Find("btnCancel", true).Length == 0 ? "btnOk" : "btnCancel").PerformClick();
            }
            else if (form.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm")
            {
                picking = Files.Count > 0 ? Files.Dequeue() : null;
                Pick(form);
            }
            else if (form.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm")
            {
                // Mono's file dialog says that the folder it remembers is gone: OK, and once that
                // Open click is over, the file is picked again from the home folder.
                All(form).OfType<Button>().First(b => b.Text == "OK").PerformClick();
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm").ToList())
                {
                    dialog.BeginInvoke(new Action(() =>
                    {
                        OnClick(All(dialog).First(c => c.Text == "Personal"));
                        Pick(dialog);
                    }));
                }
            }
            else if (scripts.TryGetValue(form.Name, out script))
            {
                try
                {
                    script(form);
                }
                catch (Exception ex)
                {
                    failure = failure ?? ex;
                    form.Close();
                }
            }
        }

        private void Pick(Form dialog)
        {
            All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = picking ?? "";
            All(dialog).OfType<Button>().First(b => b.Text == (picking == null ? "Cancel" : "Open")).PerformClick();
        }

        private static IEnumerable<Control> All(Control root)
        {
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        private void Check()
        {
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        /// <summary>Pumps the message loop until done, for at most the seconds given.</summary>
        public void PumpUntil(Func<bool> done, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                Check();
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("waited in vain; messages: " + string.Join(" | ", Messages));
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>A click as the user makes it, also on a PictureBox or a hidden button.</summary>
        public static void Click(Control root, string name)
        {
            OnClick(root.Controls.Find(name, true).Single());
        }

        private static void OnClick(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Inserts the sample key, due for renewal in two months, or a changed copy of it.</summary>
        public void InsertKey(string fileName = "sample-key.json", Func<string, string> change = null)
        {
            string json = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample-key.json"))
                .Replace("2027-01-31 23:59:59", DateTime.Now.AddMonths(2).ToString("yyyy-MM-dd HH:mm:ss"));
            File.WriteAllText(Path.Combine(KeyFile.KeyFolder, fileName), change == null ? json : change(json));
        }

        public static bool IsFront(Control control)
        {
            return control.Parent.Controls.GetChildIndex(control) == 0;
        }

        /// <summary>Starts the main window as Program does and waits for the key detection.</summary>
        public MainForm StartMain()
        {
            MainForm main = new MainForm();
            bool shown = false;
            main.Shown += (s, e) => shown = true;
            main.Show();
            PumpUntil(() => shown && !Program.configEntity.IsJc);
            return main;
        }

        /// <summary>Logs in by phone in the business view.</summary>
        public void LogIn(MainForm main, string phone = "13800000000")
        {
            Find<TextBox>(main, "txtPhone").Text = phone;
            Find<Button>(main, "btnLogin").PerformClick();
            PumpUntil(() => !string.IsNullOrEmpty(Program.configEntity.Access_Token));
        }

        public static T Store<T>(Func<ApiStore, T> read)
        {
            return ApiStore.Use(read);
        }

        /// <summary>The test's own payment: the billing stand-in never marks an order paid itself.</summary>
        public static void MarkPaid(string orderid)
        {
            Store(s => s.orders.Single(o => o.orderid == orderid).status = "4");
        }

        public void Dispose()
        {
            timer.Stop();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
            Application.DoEvents();
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
