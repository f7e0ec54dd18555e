using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WiFiModuleProtocolTester.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WiFiModuleProtocolTester.Tests
{
    /// <summary>
    /// The program started the way Program.Main starts it, on a UI thread of its own, with the
    /// settings pointing at a device-information file. Tests do their UI steps on that thread.
    /// </summary>
    public class App : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "wmpt-" + Guid.NewGuid().ToString("N"));
        public readonly MainForm MainForm;
        readonly Thread ui;
        readonly Control uiControl;
        readonly ManualResetEventSlim modalDone = new ManualResetEventSlim(true);

        public App()
        {
            Directory.CreateDirectory(Dir);
            NewInfoFile();
            ui = new Thread(() => typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            MainForm = WaitFor(() => Application.OpenForms.OfType<MainForm>().FirstOrDefault());
            // Mono records no creating thread for a Form, so a Form's Invoke runs the step on the
            // calling thread; a child control's Invoke takes it to the UI thread.
            uiControl = WaitFor(() => MainForm.Controls.Cast<Control>().FirstOrDefault(c => c.IsHandleCreated && c.InvokeRequired));

            // The first frame after start loads the C# runtime binder in the middle of
            // Protocol3.RecvByte; under Mono that takes longer than the 100 ms gap after which a
            // partial frame is dropped, so that frame is lost. Test frames go first.
            using (var line = new Line(this))
            {
                for (int i = 0; i < 60 && !line.Log.Contains("【通信测试】OK"); i++)
                {
                    line.SendFrame(0x01);
                    Thread.Sleep(500);
                }
                Assert.True(line.Log.Contains("【通信测试】OK"), line.Log);
            }
        }

        public void Dispose()
        {
            Ui(() => MainForm.Close());
            ui.Join(10000);
            Directory.Delete(Dir, true);
        }

        public T Ui<T>(Func<T> f)
        {
            return (T)uiControl.Invoke(f);
        }

        public void Ui(Action a)
        {
            uiControl.Invoke(a);
        }

        /// <summary>
        /// Starts a step that opens a modal window and returns that window once it is shown.
        /// </summary>
        public Form Modal(Action a)
        {
            Finish();
            modalDone.Reset();
            var before = Ui(() => Application.OpenForms.Cast<Form>().ToList());
            uiControl.BeginInvoke(new Action(() =>
            {
                try { a(); }
                finally { modalDone.Set(); }
            }));
            return WaitFor(() => Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.Visible)));
        }

        /// <summary>
        /// Waits until the step that opened the last modal window has run to its end.
        /// </summary>
        public void Finish()
        {
            Assert.True(modalDone.Wait(10000), "the step behind a modal window did not end");
        }

        /// <summary>
        /// Answers a Mono file dialog with a file, as typing its name and pressing Open does.
        /// </summary>
        public void ChooseFile(Form dialog, string path)
        {
            Ui(() =>
            {
                dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = path;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            });
        }

        /// <summary>
        /// The text of a Mono message box, which it closes.
        /// </summary>
        public string MessageOf(Form box)
        {
            string text = Ui(() =>
            {
                box.Close();
                return Get<string>(box, "msgbox_text");
            });
            Finish();
            return text;
        }

        /// <summary>
        /// Points the settings at a copy of the sample device-information file.
        /// </summary>
        public string NewInfoFile()
        {
            string path = Path.Combine(Dir, Guid.NewGuid().ToString("N") + ".info");
            JsonManager.Save(Sample.Info(), path);
            Settings.Default.DeviceInfoFilePath = path;
            return path;
        }

        public static T WaitFor<T>(Func<T> f, int ms = 10000) where T : class
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            T value;
            while ((value = f()) == null)
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(20);
            }
            return value;
        }

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        public static object Call(object o, string method, params object[] args)
        {
            try
            {
                return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<App>
    {
    }
}
