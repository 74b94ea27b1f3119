/*
 * Shows the saved speaker names in a multiline box, one per line. OK joins the box's lines with
 * "\n" and writes them over the file, keeping any blank lines.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace テープ起こしヘルパー
{
    /// <summary>
    /// Speakers dialog: one speaker a line. OK writes the lines back to ./speakers.txt, and the
    /// caller then rebuilds the speaker box from it; Cancel writes nothing.
    /// </summary>
    class SpeakerList : Form
    {
        private TextBox textBoxSpeakers;
        private Button buttonOK;
        private Button buttonCancel;
        private string speakersFilePath = "./speakers.txt";

        public SpeakerList()
        {
            InitializeComponent();
            // Each file line becomes one box line, in file order.
            this.textBoxSpeakers.Lines = Filer.loadTextFileLine(speakersFilePath).ToArray();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Filer.writeTextFile(speakersFilePath, String.Join("\n", this.textBoxSpeakers.Lines));
        }

        private void InitializeComponent()
        {
            this.textBoxSpeakers = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // textBoxSpeakers
            // 
            this.textBoxSpeakers.Location = new Point(12, 12);
            this.textBoxSpeakers.Multiline = true;
            this.textBoxSpeakers.ScrollBars = ScrollBars.Vertical;
            this.textBoxSpeakers.Size = new Size(200, 160);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(56, 180);
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(137, 180);
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.Text = "キャンセル";
            // 
            // SpeakerList
            // 
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(224, 215);
            this.Controls.Add(this.textBoxSpeakers);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = "発言者一覧";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
