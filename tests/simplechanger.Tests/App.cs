using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using simplechanger.Properties;
using Xunit;

namespace simplechanger.Tests {
    /// <summary>
    /// xUnit shares one App between all classes in the "App" collection, so the window starts once
    /// and those tests never run in parallel.
    /// </summary>
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<App> { }

    // Starts the program's main window once for the test run, on a UI thread of its own, as Program.Main does,
    // after importing the WindowMetrics defaults with the stand-in reg.exe and accepting the terms.
    public class App : IDisposable {
        public Form1 Form;
        readonly Thread thread;
        Control invoker; // calls reach the UI thread through it: Mono may leave Form1 without a handle after ShowInTaskbar recreates it

        public App() {
            // actionTick plays a sound: without a sound card ALSA's null device takes it (else Mono's player spins)
            string asoundrc = Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".asoundrc");
            // An existing .asoundrc is left untouched.
            if (!File.Exists(asoundrc)) File.WriteAllText(asoundrc, "pcm.!default { type null }\n");
            ImportDefaults();
            Settings.Default.accept = true;
            Settings.Default.Save();

            ManualResetEvent shown = new ManualResetEvent(false);
            thread = new Thread(() => {
                // The invoker is created on the UI thread before Form1, so its handle belongs to
                // that thread whatever happens to Form1's handle.
                invoker = new Control();
                invoker.CreateControl();
                Form = new Form1();
                Form.Shown += (s, e) => shown.Set();
                Application.Run(Form);
            });
            // Background, so that a hung UI thread cannot keep the test process alive. WinForms
            // needs the STA apartment.
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Blocks the fixture until Form1 raises Shown, for up to two minutes.
            Assert.True(shown.WaitOne(120000), "the main window did not show");
        }

        public void Dispose() {
            Ui(() => Form.Close());
            // Closing the main form ends Application.Run, which lets Join return.
            thread.Join();
        }

        public static void ImportDefaults() {
            string file = Path.GetTempFileName();
            // Encoding.Unicode writes a byte order mark, which reg import expects. A non-zero exit
            // code fails the calling test.
            File.WriteAllText(file, Resources.WindowMetrics_20H2_ENG, Encoding.Unicode);
            using (Process process = Process.Start(new ProcessStartInfo("reg.exe", "import \"" + file + "\"") { UseShellExecute = false })) {
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
        }

        // Runs on the UI thread; a dialog left open past the time limit is described and closed, and the test fails.
        public T Ui<T>(Func<T> func) {
            // Invoked asynchronously so this thread can time out. A modal dialog runs its own
            // message loop, so the second Invoke below still reaches the UI thread while func is
            // waiting on it.
            IAsyncResult result = invoker.BeginInvoke(func);
            if (!result.AsyncWaitHandle.WaitOne(60000)) {
                string open = (string)invoker.Invoke(new Func<string>(() => {
                    Form[] forms = Application.OpenForms.Cast<Form>().Where(f => f != Form).ToArray();
                    string text = string.Join(" | ", forms.Select(f => f.GetType().Name + ": " + Describe(f)));
                    foreach (Form f in forms) f.Close();
                    return text;
                }));
                throw new TimeoutException("still open: " + open);
            }
            // EndInvoke rethrows any exception from func, so assertions made on the UI thread fail
            // the test.
            return (T)invoker.EndInvoke(result);
        }

        public void Ui(Action action) {
            Ui<object>(() => { action(); return null; });
        }

        static string Describe(Control control) {
            return control.Text + " " + string.Join(" ", control.Controls.Cast<Control>().Select(Describe));
        }

        // Answers the next dialog of type T to open, from a timer on the UI thread, as a user would.
        public static void Answer<T>(Action<T> answer, Func<T, bool> match = null) where T : Form {
            // A WinForms timer ticks on the thread that created it, so Answer must be called on
            // the UI thread, before the action that opens the dialog. It is disposed before
            // answering so one call answers exactly one dialog. If no dialog ever opens, it keeps
            // polling.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 100 };
            timer.Tick += (s, e) => {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f)));
                if (form == null) return;
                timer.Dispose();
                answer(form);
            };
            timer.Start();
        }

        // Answers the next file dialog (Mono's own dialog form) with a full file name.
        public static void AnswerFile(string fileName) {
            Answer<Form>(form => {
                // These are Mono's private field names for its file dialog form and the FileDialog
                // it serves.
                object dialog = Get<object>(form, "owner");
                Get<ComboBox>(dialog, "fileNameComboBox").Text = fileName;
                Get<Button>(dialog, "openSaveButton").PerformClick();
            }, form => form.GetType().Name == "DialogForm");
        }

        public static T Get<T>(object target, string name) {
            // Base types are walked because GetField does not return private fields declared in a
            // base class.
            for (Type type = target.GetType(); type != null; type = type.BaseType) {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        public static object Call(object target, string name, params object[] args) {
            // Looks up the method by name only, so an overloaded name throws
            // AmbiguousMatchException.
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static void Click(Form form, string name) {
            object item = Get<object>(form, name);
            // Anything that is not a ToolStripItem must be a Button, otherwise the cast throws.
            if (item is ToolStripItem) ((ToolStripItem)item).PerformClick();
            else ((Button)item).PerformClick();
        }

        public static void Raise(Control control, string method) {
            // Calls a protected On... method such as OnClick, raising the event as user input
            // would.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        const string trialValue = "4b1c653b-99fb-4056-baa2-9f15a576d722";

        // Reads, or puts back, the trial record that ClassKey keeps under SOFTWARE\Pridevex.
        public static byte[] TrialRecord(byte[] value = null) {
            // CreateSubKey lets a read work even when the key is absent. A missing value reads as
            // null.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Pridevex")) {
                if (value != null) key.SetValue(trialValue, value, RegistryValueKind.Binary);
                return (byte[])key.GetValue(trialValue);
            }
        }

        public static object WindowMetrics(string name) {
            // OpenSubKey returns null when the key is absent, so this requires the WindowMetrics
            // key to exist.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(ClassFontChange.srcPath)) {
                return key.GetValue(name);
            }
        }

        public static void SetWindowMetrics(string name, object value) {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ClassFontChange.srcPath)) {
                key.SetValue(name, value);
            }
        }
    }
}
