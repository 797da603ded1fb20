using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The program keeps its state in process-wide places (settings, LocalApplicationData, ServerCompression.Mode).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ArmaAddonSynchroniser.Tests
{
    /// <summary>
    /// A temp folder for one test; LocalApplicationData (XDG_DATA_HOME under Mono) points into it, so the
    /// ArmaAddonSync folder, the server list, the log and the cache database are the test's own.
    /// </summary>
    public class TempFolder : IDisposable
    {
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "aas-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Mono's settings provider takes its defaults from the entry assembly's .config, and the test host has no
        /// entry assembly: its one hook for another file points it at the program's own exe.config, so that the
        /// settings are saved and read back as they are in the program.
        /// </summary>
        static TempFolder()
        {
            typeof(System.Configuration.LocalFileSettingsProvider).Assembly.GetType("System.Configuration.CustomizableFileSettingsProvider")
                .GetField("webConfigurationFileMapType", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, typeof(ProgramConfigurationFileMap));
        }

        private class ProgramConfigurationFileMap : System.Configuration.ConfigurationFileMap
        {
            public ProgramConfigurationFileMap()
                : base(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ArmaAddonSynchroniser.exe.config"))
            {
            }
        }

        public TempFolder()
        {
            Directory.CreateDirectory(Path);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", System.IO.Path.Combine(Path, "appdata"));
            Directory.CreateDirectory(AppDir);
            AppDomain.CurrentDomain.SetData("DataDirectory", AppDir);
            Properties.Settings.Default.Reset();
            Properties.Settings.Default.LogFile = System.IO.Path.Combine(AppDir, "test.log");
            ServerCompression.Mode = ".zip";
        }

        public string AppDir
        {
            get { return System.IO.Path.Combine(Path, "appdata", "ArmaAddonSync"); }
        }

        public string Make(string relative, string content)
        {
            string file = System.IO.Path.Combine(Path, relative);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
            File.WriteAllText(file, content);
            return file;
        }

        public void Dispose()
        {
            try { Directory.Delete(Path, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// Serves a folder over HTTP on 127.0.0.1, like the plain addon server.
    /// </summary>
    public class StaticHttpServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string root;
        public readonly string Url;

        public StaticHttpServer(string root)
        {
            this.root = root;
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                string relative = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).Trim('/');
                string file = Path.Combine(root, relative);
                if (File.Exists(file))
                {
                    byte[] body = File.ReadAllBytes(file);
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Stop();
            listener.Close();
        }
    }

    /// <summary>
    /// Answers every message box that opens, on whatever thread, and records its text.
    /// </summary>
    public class MessageBoxAnswerer : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        public DialogResult Answer;
        private readonly System.Threading.Timer timer;

        public MessageBoxAnswerer(DialogResult answer = DialogResult.OK)
        {
            Answer = answer;
            timer = new System.Threading.Timer(Poll, null, 100, 100);
        }

        private void Poll(object state)
        {
            Form[] forms;
            try
            {
                forms = new Form[Application.OpenForms.Count];
                ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
            }
            catch (Exception) { return; }
            foreach (Form form in forms)
            {
                if (form == null || !form.GetType().FullName.Contains("MessageBox") || !form.IsHandleCreated || form.Tag != null)
                    continue;
                form.Tag = this;
                FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                lock (Texts)
                    Texts.Add(field != null ? (string)field.GetValue(form) : form.Text);
                DialogResult answer = Answer;
                form.BeginInvoke(new MethodInvoker(delegate
                {
                    form.DialogResult = answer;
                    form.Close();
                }));
            }
        }

        public string All
        {
            get { lock (Texts) return string.Join("\n", Texts); }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>
    /// The one UI thread of the test run, with a message loop that lasts as long as the run. Mono posts every
    /// BackgroundWorker event of the process to one control, made on the first thread that ran a form, and its
    /// X11 driver lets two UI threads take each other's X events (a scrolling grid then waits forever): so every
    /// form of the tests lives on this thread, and that control is this thread's own.
    /// </summary>
    internal static class LastingUiThread
    {
        private static Control invoker;

        private static void Ensure()
        {
            lock (typeof(LastingUiThread))
            {
                if (invoker != null)
                    return;
                ManualResetEvent ready = new ManualResetEvent(false);
                Thread thread = new Thread(() =>
                {
                    invoker = new Control();
                    invoker.CreateControl();
                    ready.Set();
                    Application.Run();
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
                ready.WaitOne();
                FieldInfo field = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
                if (field != null)
                    field.SetValue(null, invoker);
            }
        }

        /// <summary>Runs action on the UI thread, after the events posted so far, and waits for it.</summary>
        public static void Run(Action action)
        {
            Ensure();
            invoker.Invoke(new MethodInvoker(action));
        }

        /// <summary>Starts action on the UI thread and returns at once.</summary>
        public static void Post(Action action)
        {
            Ensure();
            invoker.BeginInvoke(new MethodInvoker(action));
        }

        /// <summary>Waits until the events posted so far have run.</summary>
        public static void Flush()
        {
            Run(() => { });
        }
    }

    /// <summary>
    /// Shows a form on the UI thread, as Program's message loop does, so that the program's background threads
    /// can Invoke onto it.
    /// </summary>
    public class FormHost<T> : IDisposable where T : Form
    {
        public T Form;

        public FormHost(Func<T> create)
        {
            ManualResetEvent shown = new ManualResetEvent(false);
            // Posted, not run: a form that shows a dialog while it loads (the -auto start) is shown only after it.
            LastingUiThread.Post(() =>
            {
                Form = create();
                Form.Shown += (s, e) => shown.Set();
                Form.Show();
            });
            Assert.True(shown.WaitOne(30000), "the form did not show");
        }

        public void Do(Action<T> action)
        {
            LastingUiThread.Run(() => action(Form));
        }

        public R Get<R>(Func<T, R> read)
        {
            R result = default(R);
            LastingUiThread.Run(() => result = read(Form));
            return result;
        }

        /// <summary>A private control or field of the form, by its name.</summary>
        public static R Field<R>(object owner, string name)
        {
            return (R)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public void WaitUntil(Func<T, bool> condition, int milliseconds = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!Get(condition))
            {
                Assert.True(DateTime.Now < end, "timed out waiting");
                Thread.Sleep(100);
            }
        }

        public void Dispose()
        {
            LastingUiThread.Run(() =>
            {
                if (!Form.IsDisposed)
                    Form.Close();
            });
        }
    }
}
