/*
 * A rich text box that holds the transcript, opens and saves it as a .txt file, and tracks unsaved
 * edits. Every text change sets a flag, a successful open or save clears it, and getChangeFlag
 * exposes it to the close check. The save dialog's FileName also serves as the current document
 * path. Opening a file stores its path there, so a later overwrite save writes back to that file
 * without asking.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace テープ起こしヘルパー
{
    class Remark : RichTextBox
    {
        OpenFileDialog openFileDialog;
        SaveFileDialog saveFileDialog;
        FontDialog fontDialog;
        private bool changeFlag = false;

        public Remark()
        {
            this.Width = 631;
            this.Height = 291;
            this.Location = new Point(12, 29);
            this.Text = "";
            this.ScrollBars = RichTextBoxScrollBars.Both;
            this.openFileDialog = new OpenFileDialog();
            this.saveFileDialog = new SaveFileDialog();
            this.fontDialog = new FontDialog();
            this.openFileDialog.Filter = "テキストファイル(*.txt)|*.txt;";
            this.saveFileDialog.Filter = "テキストファイル(*.txt)|*.txt;";
            this.TextChanged += new EventHandler(Remark_TextChanged);
        }
        public bool getChangeFlag()
        {
            return changeFlag;
        }
        public bool openTextFile()
        {
            string filePath = this.getSelectedFile(this.openFileDialog, true);
            // getSelectedFile reports a cancelled dialog with the literal string "false", and that
            // value is the only cancel signal callers check.
            if (filePath != "false")
            {
                // ファイルを開く
                this.Text = Filer.loadTextFileAll(filePath);
                this.saveFileDialog.FileName = filePath;
                // Assigning Text above raised TextChanged and set the flag, so it has to be
                // cleared after the load, not before.
                this.changeFlag = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// With isSelected true the dialog always opens (save as); with false it opens only when no
        /// path is known yet.
        /// </summary>
        public bool saveTextFile(bool isSelected)
        {
            string filePath = this.getSelectedFile(this.saveFileDialog, isSelected);
            if (filePath != "false")
            {
                // 保存したい文字列を出力する
                Filer.writeTextFile(filePath, this.Text);
                changeFlag = false;
                return true;
            }
            return false;

        }

        public bool overSaveTextFile()
        {
            return saveTextFile(false);
        }

        public void addRemark(string str)
        {
            this.Text += str + "\n";
            // Putting the caret at the end and scrolling to it keeps the newest line in view after
            // each append.
            this.SelectionStart = this.Text.Length;
            this.Focus();
            this.ScrollToCaret();
        }

        public void changeFont()
        {
            if (this.fontDialog.ShowDialog() == DialogResult.OK)
            {
                this.Font = fontDialog.Font;
            }
        } 

        private void Remark_TextChanged(object sender, EventArgs e)
        {
            this.changeFlag = true;
        }
        private string getSelectedFile(FileDialog fd, bool isOpen)
        {
            // Opening always asks. A first overwrite save after startup also asks because FileName
            // is still empty, and later saves reuse the stored path.
            if (isOpen || fd.FileName == "")
            {
                DialogResult result = fd.ShowDialog();
                if (result == DialogResult.OK)
                {
                    return fd.FileName;
                }
                else
                {
                    return "false";
                }
            }
            return fd.FileName;
        }


    }
}
