using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

// The tests share the working directory and the X display, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace テープ起こしヘルパー.Tests
{
    /// <summary>
    /// Starts the main window in a new, empty working directory, types into it through the X
    /// server with xdotool as a person does, and answers each modal dialog with the next queued
    /// answer. A dialog with no answer queued is cancelled; every dialog shown is listed in seen.
    /// </summary>
    public abstract class Harness : IDisposable
    {
        protected readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        protected readonly List<string> seen = new List<string>();
        private readonly string oldDir = Environment.CurrentDirectory;
        private readonly Queue<KeyValuePair<string, Action<Form>>> answers = new Queue<KeyValuePair<string, Action<Form>>>();
        private readonly List<mainForm> forms = new List<mainForm>();
        private System.Windows.Forms.Timer timer;
        private Form answered;
        protected static readonly Encoding ShiftJis = Encoding.GetEncoding("Shift_JIS");

        /// <summary>
        /// Mono's file dialog opens in the folder it last used, here a test's deleted folder, or
        /// else on the desktop, with a warning that stops the test when that folder is missing.
        /// </summary>
        static Harness()
        {
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
        }

        protected Harness()
        {
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            foreach (mainForm form in forms) form.Dispose();
            if (timer != null) timer.Dispose();
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(dir, true);
        }

        protected mainForm Start()
        {
            if (timer == null)
            {
                timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += AnswerDialog;
                timer.Start();
            }
            mainForm form = new mainForm();
            forms.Add(form);
            form.Show();
            Pump();
            return form;
        }

        /// <summary>
        /// The next answer is given only to a dialog of its type; any other dialog is cancelled.
        /// </summary>
        private void AnswerDialog(object sender, EventArgs e)
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (dialog == answered) return;
            answered = dialog;
            if (dialog == null) return;
            seen.Add(dialog.GetType().Name);
            if (answers.Count > 0 && answers.Peek().Key == dialog.GetType().Name) answers.Dequeue().Value(dialog);
            else dialog.DialogResult = DialogResult.Cancel;
        }

        protected void Answer(string dialogType, Action<Form> answer)
        {
            answers.Enqueue(new KeyValuePair<string, Action<Form>>(dialogType, answer));
        }

        protected void Choose(DialogResult result)
        {
            Answer("MessageBoxForm", dialog => dialog.DialogResult = result);
        }

        /// <summary>
        /// Types the path into an open or save dialog's file name box and presses its button.
        /// </summary>
        protected void FileName(string path)
        {
            Answer("DialogForm", dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            });
        }

        protected static void Click(Control parent, string text)
        {
            parent.Controls.OfType<Button>().First(b => b.Text == text).PerformClick();
            Pump();
        }

        protected static void Menu(mainForm form, params string[] path)
        {
            ToolStripItemCollection items = form.MenuStrip1.Items;
            ToolStripMenuItem item = null;
            foreach (string text in path)
            {
                item = items.OfType<ToolStripMenuItem>().First(i => i.Text == text);
                items = item.DropDownItems;
            }
            item.PerformClick();
            Pump();
        }

        /// <summary>
        /// Sends xdotool's words (such as "keydown alt key Up keyup alt") to the form's window,
        /// with the remark text box focused.
        /// </summary>
        protected static void Keys(mainForm form, string words)
        {
            form.TextBoxSpeak.Focus();
            Pump();
            foreach (string arguments in new[] { "windowfocus --sync " + form.Handle, words })
            {
                Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false }).WaitForExit(10000);
            }
            Pump();
        }

        /// <summary>
        /// Runs a message loop for a moment. Mono's DoEvents would skip the key preprocessing that
        /// the menu shortcuts and mainForm.ProcessDialogKey rest on.
        /// </summary>
        protected static void Pump()
        {
            ApplicationContext loop = new ApplicationContext();
            System.Windows.Forms.Timer stop = new System.Windows.Forms.Timer { Interval = 200 };
            stop.Tick += (sender, e) => { stop.Dispose(); loop.ExitThread(); };
            stop.Start();
            Application.Run(loop);
        }

        internal static Remark Transcript(mainForm form)
        {
            return form.Controls.OfType<Remark>().Single();
        }

        internal static SpeakersCombobox Speakers(mainForm form)
        {
            return form.Controls.OfType<SpeakersCombobox>().Single();
        }

        internal static MediaPlayer Player(mainForm form)
        {
            return form.Controls.OfType<MediaPlayer>().Single();
        }
    }
}
