using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using Timer = System.Windows.Forms.Timer;

namespace Y13R.Tests
{
    /// <summary>
    /// The cable for the whole run: socat joins /dev/ttyUSB0 to the module end.
    /// </summary>
    [SetUpFixture]
    public class Cable
    {
        public const string Port = "/dev/ttyUSB0";
        public const string ModuleEnd = "/tmp/y13r-test-module";
        public static readonly string Stubs = Path.Combine(Path.GetDirectoryName(typeof(Cable).Assembly.Location), "../../stubs/bin/");
        private Process socat;

        [SetUp]
        public void Start()
        {
            // A link left by a killed cable would look ready before socat has made the new one.
            File.Delete(ModuleEnd);
            this.socat = Process.Start("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + ModuleEnd);
            for (int wait = 0; wait < 50 && !File.Exists(ModuleEnd); ++wait)
                Thread.Sleep(100);
        }

        [TearDown]
        public void Stop() => this.socat.Kill();
    }

    /// <summary>
    /// A FormMain made as Program makes it, its port opened by its own timer1 on /dev/ttyUSB0, and
    /// a new module stand-in with an S50 card for each test. Replies are handled on this thread,
    /// as the host stand-in does for the program, and modal boxes are answered by a timer.
    /// </summary>
    public abstract class FormMainTest
    {
        protected FormMain form;
        private Process module;

        [TestFixtureSetUp]
        public void ShowForm()
        {
            this.form = FormMainTest.Open();
        }

        [TestFixtureTearDown]
        public void HideForm()
        {
            FormMainTest.Hide(this.form);
            this.module.Kill();
        }

        [SetUp]
        public void StartS50()
        {
            this.Module("S50");
            this.Box("textBoxAddress").Text = "0";
        }

        /// <summary>A test that failed while waiting must not leave its timeout box to the next.</summary>
        [TearDown]
        public void StopTimeout() => this.Field<Timer>("timerTimeout").Enabled = false;

        /// <summary>Shows a new FormMain and pumps until timer1 has opened /dev/ttyUSB0.</summary>
        public static FormMain Open()
        {
            FormMain form = new FormMain();
            form.Show();
            ComboBox ports = FormMainTest.Field<ComboBox>(form, "comboBoxSerialNumber");
            FormMainTest.Pump(() => ports.Items.Contains(Cable.Port), 3000);
            ports.SelectedItem = Cable.Port;
            SerialPort port = FormMainTest.Field<SerialPort>(form, "serialPort1");
            FormMainTest.Pump(() => port.IsOpen && port.PortName == Cable.Port, 3000);
            return form;
        }

        /// <summary>Never closed: FormClosing ends the process. The port goes to the next form.</summary>
        public static void Hide(FormMain form)
        {
            FormMainTest.Field<Timer>(form, "timer1").Enabled = false;
            FormMainTest.Field<SerialPort>(form, "serialPort1").Close();
            form.Hide();
        }

        public static T Field<T>(FormMain form, string name) =>
            (T)typeof(FormMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        public static bool Pump(Func<bool> done, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        /// <summary>Starts the module stand-in anew with the given card.</summary>
        protected void Module(string card)
        {
            if (this.module != null)
                this.module.Kill();
            ProcessStartInfo start = new ProcessStartInfo("mono", Cable.Stubs + "Y13RModule.exe " + Cable.ModuleEnd + " " + card);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            this.module = Process.Start(start);
            this.module.StandardOutput.ReadLine();
        }

        protected T Field<T>(string name) => FormMainTest.Field<T>(this.form, name);

        protected TextBox Box(string name) => this.Field<TextBox>(name);

        protected ListBox.ObjectCollection Log => this.Field<ListBox>("listBoxData").Items;

        /// <summary>The log's newest line, the received frame's when a reply was handled.</summary>
        protected string LastLog => (string)this.Log[0];

        /// <summary>The line before it, the sent frame's when a reply was handled.</summary>
        protected string SentLog => (string)this.Log[1];

        /// <summary>Types into a box: the key press first, then the text.</summary>
        protected void Type(string box, string text)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this.Box(box), new object[] { new KeyEventArgs(Keys.A) });
            this.Box(box).Text = text;
        }

        protected void Press(string button) => this.Field<Button>(button).PerformClick();

        /// <summary>Clicks a button and handles the reply, if one comes within a second.</summary>
        protected string Click(string button)
        {
            this.Press(button);
            this.Reply();
            return this.LastLog;
        }

        protected bool Reply()
        {
            SerialPort port = this.Field<SerialPort>("serialPort1");
            return FormMainTest.Pump(() => Host.Raise(port), 1000);
        }

        /// <summary>
        /// Runs the action while a timer waits for a modal box. A message box is closed and its text
        /// returned; a Tip or TipBaud is confirmed or dismissed and its type's name returned. Null
        /// when no box came within three seconds.
        /// </summary>
        protected string Dialog(Action action, bool confirm = false)
        {
            string text = null;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms)
                {
                    if (!box.Modal)
                        continue;
                    timer.Stop();
                    text = box is Tip ? box.GetType().Name : (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    if (confirm)
                        box.AcceptButton.PerformClick();
                    else
                        box.Close();
                    return;
                }
            };
            timer.Start();
            try
            {
                action();
                FormMainTest.Pump(() => text != null, 3000);
            }
            finally
            {
                timer.Stop();
            }
            return text;
        }
    }
}
