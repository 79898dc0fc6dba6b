using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AuditaNET;
using LORVAVEX.PROCNASA.BusinessLayer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Enterprise.Tests
{
    /// <summary>
    /// Drives real forms: pumps the message loop, and answers message boxes and modal dialogs
    /// from a WinForms timer while the code under test waits in their modal loop.
    /// </summary>
    public sealed class Ui : IDisposable
    {
        readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer { Interval = 50 };
        readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> m_steps = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        readonly HashSet<Form> m_done = new HashSet<Form>();
        readonly List<Form> m_before = Application.OpenForms.Cast<Form>().ToList();
        readonly Stopwatch m_idle = Stopwatch.StartNew();

        /// <summary>Texts of the message boxes answered, in order.</summary>
        public List<string> Messages { get; } = new List<string>();

        public Ui()
        {
            m_timer.Tick += delegate { Step(); };
            m_timer.Start();
        }

        /// <summary>Next, when a form of type T shows, runs the action on it.</summary>
        public Ui On<T>(Action<T> action) where T : Form
        {
            m_steps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => action((T)f)));
            return this;
        }

        /// <summary>Next, when a message box shows, records its text and clicks the button.</summary>
        public Ui Answer(string button)
        {
            m_steps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                Messages.Add((string)Field(f, "msgbox_text"));
                ((Button[])Field(f, "buttons")).First(b => b != null && b.Text.Replace("&", "") == button).PerformClick();
            }));
            return this;
        }

        public int Pending
        {
            get { return m_steps.Count; }
        }

        void Step()
        {
            if (m_steps.Count == 0) return;
            var step = m_steps.Peek();
            List<Form> open = Application.OpenForms.Cast<Form>().ToList();
            Form form = open.LastOrDefault(f => f.Visible && !m_done.Contains(f) && step.Key(f));
            if (form == null)
            {
                // A step that never comes: close the dialogs this script waited in, so that the
                // test goes on and fails on its Pending count instead of hanging.
                if (m_idle.ElapsedMilliseconds > 20000)
                {
                    m_idle.Restart();
                    foreach (Form f in open.Except(m_before).Reverse()) f.BeginInvoke(new Action(f.Close));
                }
                return;
            }
            m_idle.Restart();
            m_steps.Dequeue();
            if (form.GetType().Name == "MessageBoxForm") m_done.Add(form);
            form.BeginInvoke(new Action(() =>
            {
                try
                {
                    step.Value(form);
                }
                catch (Exception ex)
                {
                    Messages.Add("Error in the test's step: " + ex);
                    form.Close();
                }
            }));
        }

        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Runs the message loop until the condition holds, failing after the timeout.</summary>
        public static void WaitFor(Func<bool> condition, int timeoutMs = 10000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(sw.ElapsedMilliseconds < timeoutMs, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static void Pump(int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>All controls of type T inside the control, depth first.</summary>
        public static IEnumerable<T> Find<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T t) yield return t;
                foreach (T inner in Find<T>(c)) yield return inner;
            }
        }

        /// <summary>Clicks the toolbar, ribbon or menu item with that text, as a user does.</summary>
        public static void Click(Control root, string text)
        {
            Find<ToolStrip>(root).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == text).PerformClick();
        }

        /// <summary>Presses a key in the control, as the keyboard does.</summary>
        public static void Press(Control control, Keys key)
        {
            control.Focus();
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>Runs xdotool (the X server's real mouse and keys) and gives its output; fails after 20 s.</summary>
        public static string Xdotool(string arguments)
        {
            using (Process xdotool = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                var output = xdotool.StandardOutput.ReadToEndAsync();
                if (!xdotool.WaitForExit(20000)) xdotool.Kill();
                Assert.True(xdotool.HasExited && xdotool.ExitCode == 0, "xdotool " + arguments);
                return output.Result.Trim();
            }
        }

        /// <summary>Clicks the middle of the control's area with the X server's real mouse.</summary>
        public static void MouseClick(Control control, System.Drawing.Rectangle area)
        {
            System.Drawing.Point at = control.PointToScreen(new System.Drawing.Point(area.X + area.Width / 2, area.Y + area.Height / 2));
            Xdotool("mousemove " + at.X + " " + at.Y + " click 1");
            Pump(300);
        }

        /// <summary>Types into an editor: focuses it, sets its text, and moves on.</summary>
        public static void Type(Control editor, string text)
        {
            editor.Focus();
            editor.Text = text;
        }

        public void Dispose()
        {
            m_timer.Dispose();
        }
    }

    /// <summary>Runs each test in a fresh working folder, the program's current directory.</summary>
    public abstract class WorkFolderTest : IDisposable
    {
        readonly string m_oldDir = Environment.CurrentDirectory;
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "ent-" + Guid.NewGuid().ToString("N"));

        protected WorkFolderTest()
        {
            Directory.CreateDirectory(Dir);
            Environment.CurrentDirectory = Dir;
        }

        public virtual void Dispose()
        {
            Environment.CurrentDirectory = m_oldDir;
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// A small SMTP listener on 127.0.0.1 that accepts every message and keeps, for each, its
    /// recipients and its text with the body decoded, after a Received line that says "with
    /// ESMTPS" when the message came over STARTTLS (with the self-signed certificate localhost.pfx,
    /// which this process trusts while the listener runs).
    /// </summary>
    public sealed class SmtpListener : IDisposable
    {
        readonly TcpListener m_listener = new TcpListener(IPAddress.Loopback, 0);
        readonly List<KeyValuePair<string, string>> m_mails = new List<KeyValuePair<string, string>>();
        readonly X509Certificate2 m_certificate = new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "localhost.pfx"), "");

        public SmtpListener()
        {
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => certificate.GetCertHashString() == m_certificate.GetCertHashString();
            m_listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)m_listener.LocalEndpoint).Port; }
        }

        /// <summary>Recipient and text of each message received so far.</summary>
        public List<KeyValuePair<string, string>> Mails
        {
            get { lock (m_mails) return m_mails.ToList(); }
        }

        void Serve()
        {
            try
            {
                while (true)
                {
                    TcpClient client = m_listener.AcceptTcpClient();
                    new Thread(() => Talk(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception)
            {
                // The listener was stopped.
            }
        }

        /// <summary>One SMTP session: every command is accepted, DATA keeps the message.</summary>
        void Talk(TcpClient client)
        {
            try
            {
                using (client)
                {
                    Stream stream = client.GetStream();
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                    writer.WriteLine("220 localhost");
                    List<string> to = new List<string>();
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string cmd = line.ToUpperInvariant();
                        if (cmd.StartsWith("RCPT TO:")) to.Add(line.Substring(8).Trim(' ', '<', '>'));
                        if (cmd.StartsWith("EHLO") && !(stream is SslStream))
                        {
                            writer.WriteLine("250-localhost");
                            writer.WriteLine("250 STARTTLS");
                        }
                        else if (cmd == "STARTTLS")
                        {
                            writer.WriteLine("220 go on");
                            SslStream tls = new SslStream(stream);
                            tls.AuthenticateAsServer(m_certificate);
                            stream = tls;
                            reader = new StreamReader(tls, Encoding.ASCII);
                            writer = new StreamWriter(tls, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                        }
                        else if (cmd == "DATA")
                        {
                            writer.WriteLine("354 go on");
                            StringBuilder data = new StringBuilder("Received: with " + (stream is SslStream ? "ESMTPS" : "ESMTP") + "\r\n");
                            while ((line = reader.ReadLine()) != null && line != ".") data.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
                            lock (m_mails) foreach (string r in to) m_mails.Add(new KeyValuePair<string, string>(r, Decode(data.ToString())));
                            to.Clear();
                            writer.WriteLine("250 ok");
                        }
                        else if (cmd == "QUIT")
                        {
                            writer.WriteLine("221 bye");
                            break;
                        }
                        else writer.WriteLine("250 ok");
                    }
                }
            }
            catch (Exception)
            {
                // The client went away mid-session.
            }
        }

        /// <summary>Headers as they are, then the body decoded from base64 or quoted-printable.</summary>
        static string Decode(string message)
        {
            int split = message.IndexOf("\r\n\r\n");
            string head = message.Substring(0, split), body = message.Substring(split + 4);
            if (head.IndexOf("base64", StringComparison.OrdinalIgnoreCase) >= 0)
                body = Encoding.UTF8.GetString(Convert.FromBase64String(body.Replace("\r\n", "")));
            else if (head.IndexOf("quoted-printable", StringComparison.OrdinalIgnoreCase) >= 0)
                body = DecodeQuotedPrintable(body);
            return head + "\r\n\r\n" + body;
        }

        static string DecodeQuotedPrintable(string text)
        {
            text = text.Replace("=\r\n", "");
            List<byte> bytes = new List<byte>();
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '=' && i + 2 < text.Length)
                {
                    bytes.Add(Convert.ToByte(text.Substring(i + 1, 2), 16));
                    i += 2;
                }
                else bytes.Add((byte)text[i]);
            }
            return Encoding.UTF8.GetString(bytes.ToArray());
        }

        public void Dispose()
        {
            m_listener.Stop();
            ServicePointManager.ServerCertificateValidationCallback = null;
        }
    }

    /// <summary>
    /// AuditaNET tests: each starts on a clean database loaded from the program's db/schema.sql,
    /// and opens screens by name as the program's start does.
    /// </summary>
    public abstract class AuditaNetTest : WorkFolderTest
    {
        readonly List<Form> m_forms = new List<Form>();

        protected AuditaNetTest()
        {
            string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", "schema.sql"));
            CLS_DataAccess.ExecuteNonQuery("DROP SCHEMA public CASCADE; CREATE SCHEMA public; " + schema);
        }

        protected Form Start(string name)
        {
            Form form = Program.Pantallas[name]();
            m_forms.Add(form);
            form.Show();
            Ui.Pump(200);
            return form;
        }

        protected static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        public override void Dispose()
        {
            foreach (Form form in m_forms) form.Dispose();
            base.Dispose();
        }
    }
}
