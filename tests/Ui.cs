using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using service.Forms;
using Xunit;



namespace service.Tests
{
    /// <summary>
    /// Runs the main window on one UI thread, as the program does, and answers its modal dialogs
    /// and message boxes in order with a Timer that finds them in Application.OpenForms.
    /// </summary>
    class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        static Control invoker;

        public readonly Teszt W = new Teszt();
        /// <summary>The title and text of every dialog and message box that was answered.</summary>
        public readonly List<string> Seen = new List<string>();
        readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        readonly HashSet<Form> handled = new HashSet<Form>();

        static void Start()
        {
            if (invoker != null)
                return;
            // Mono's X input method races when the data table dialog opens on its worker thread.
            Environment.SetEnvironmentVariable("MONO_WINFORMS_XIM_STYLE", "disabled");
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread t = new Thread(() => { invoker = new Control(); invoker.CreateControl(); ready.Set(); Application.Run(); });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            ready.WaitOne();
        }

        /// <summary>
        /// Shows a new main window (its Load runs), runs the test on the UI thread, then closes it.
        /// </summary>
        public static void Run(Action<Ui> test)
        {
            Exception error = null;
            Start();
            invoker.Invoke(new Action(() =>
            {
                Ui ui = new Ui();
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => ui.Answer();
                timer.Start();
                try
                {
                    ui.W.Show();
                    Application.DoEvents();
                    test(ui);
                }
                catch (Exception ex) { error = ex; }
                timer.Stop();
                ui.W.Close();
            }));
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        void Answer()
        {
            Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x != W && x.Visible && !handled.Contains(x));
            if (f == null)
                return;
            handled.Add(f);
            FieldInfo text = f.GetType().GetField("msgbox_text", Any);
            Seen.Add(f.Text + ": " + (text != null ? text.GetValue(f) : string.Join("|", Boxes(f).Select(b => b.Text))));
            if (answers.Count > 0)
                answers.Dequeue()(f);
            else
                f.Close();
        }

        /// <summary>Queues the answers for the next dialogs, in the order they open.</summary>
        public Ui Then(params Action<Form>[] steps)
        {
            foreach (Action<Form> s in steps)
                answers.Enqueue(s);
            return this;
        }

        public static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x))
                    yield return y;
            }
        }

        public static List<TextBox> Boxes(Form f)
        {
            return All(f).OfType<TextBox>().ToList();
        }

        /// <summary>Clicks the button with that text (OK, Yes, No, Beolvasás…).</summary>
        public static Action<Form> Press(string button)
        {
            return f => Click(All(f).OfType<Button>().First(b => b.Text == button));
        }

        /// <summary>Runs the step after the timer's tick, so that a message box it opens is answered too.</summary>
        public static Action<Form> Later(Action<Form> step)
        {
            return f => f.BeginInvoke(new Action(() => step(f)));
        }

        public static void Click(Control b)
        {
            typeof(Control).GetMethod("OnClick", Any).Invoke(b, new object[] { EventArgs.Empty });
        }

        /// <summary>Fills the dialog's text boxes in order (null leaves one as it is) and presses OK.</summary>
        public static Action<Form> Fill(params string[] values)
        {
            return f =>
            {
                List<TextBox> boxes = Boxes(f);
                for (int i = 0; i < values.Length; i++)
                    if (values[i] != null)
                        boxes[i].Text = values[i];
                Click((Control)f.AcceptButton);
            };
        }

        /// <summary>Answers a file dialog with that path.</summary>
        public static Action<Form> File(string path)
        {
            return f =>
            {
                All(f).OfType<ComboBox>().ElementAt(1).Text = path;
                Click((Control)f.AcceptButton);
            };
        }

        public T Get<T>(string field)
        {
            return (T)typeof(Teszt).GetField(field, Any).GetValue(W);
        }

        /// <summary>Clicks a visible menu item; a hidden one's handler is called directly.</summary>
        public Ui Item(string field)
        {
            ToolStripMenuItem item = Get<ToolStripMenuItem>(field);
            for (ToolStripItem i = item; i != null; i = i.OwnerItem)
                Assert.True(i.Available, field + " is hidden");
            item.PerformClick();
            return this;
        }

        public Ui Call(string handler)
        {
            typeof(Teszt).GetMethod(handler, Any).Invoke(W, new object[] { W, EventArgs.Empty });
            return this;
        }

        public Ui Set(string field, string text)
        {
            Get<Control>(field).Text = text;
            return this;
        }

        public string Log { get { return Get<RichTextBox>("richTextBox1").Text; } }

        public string LastLine { get { return Log.TrimEnd('\n').Split('\n').Last(); } }

        /// <summary>Connects through Szerviz → connect, answering the port dialog.</summary>
        public Ui Connect()
        {
            return Then(f => { All(f).OfType<ComboBox>().First().Text = "COM1"; Click((Control)f.AcceptButton); }).Item("kapcsolódásAzECRhezToolStripMenuItem");
        }
    }
}
