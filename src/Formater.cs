using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace テープ起こしヘルパー
{
    /// <summary>
    /// Remark format dialog. The format is read from ./format.txt and kept, and FormatString fills
    /// its tags: @SPEAKER with the speaker, @REMARK with the remark and @NEWLINE with a line break.
    /// </summary>
    class Formater : Form
    {
        private TextBox textBoxFormat;
        private Label labelTags;
        private Button buttonOK;
        private Button buttonCancel;
        private string format = "";
        private string formatFilePath = "./format.txt";

        public Formater()
        {
            InitializeComponent();
            loadFormatFile(null, null);
        }

        /// <summary>
        /// Runs on each Load as well, so the dialog always opens with the format as saved.
        /// </summary>
        public void loadFormatFile(object sender, EventArgs e)
        {
            format = Filer.loadTextFileAll(formatFilePath);
            textBoxFormat.Text = format;
        }

        /// <summary>
        /// The tags are replaced in one pass, so a tag typed in the speaker or the remark stays as
        /// typed.
        /// </summary>
        public string FormatString(string speaker, string remark)
        {
            return Regex.Replace(format, "@SPEAKER|@REMARK|@NEWLINE", match =>
                match.Value == "@SPEAKER" ? speaker : match.Value == "@REMARK" ? remark : "\n");
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Filer.writeTextFile(formatFilePath, textBoxFormat.Text);
            loadFormatFile(null, null);
        }

        private void InitializeComponent()
        {
            this.textBoxFormat = new TextBox();
            this.labelTags = new Label();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // textBoxFormat
            // 
            this.textBoxFormat.Location = new Point(12, 12);
            this.textBoxFormat.Size = new Size(360, 19);
            // 
            // labelTags
            // 
            this.labelTags.AutoSize = true;
            this.labelTags.Location = new Point(12, 40);
            this.labelTags.Text = "@SPEAKER：発言者　@REMARK：発言内容　@NEWLINE：改行";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(216, 64);
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(297, 64);
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.Text = "キャンセル";
            // 
            // Formater
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(384, 99);
            this.Controls.Add(this.textBoxFormat);
            this.Controls.Add(this.labelTags);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = "フォーマット";
            this.Load += new EventHandler(this.loadFormatFile);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
