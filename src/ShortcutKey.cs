/*
 * Lets the user bind each of eight Alt or Ctrl arrow chords to one action, with one drop-down list
 * per chord. The constructor builds the lists first and then fills them from the saved file, one
 * line per list in order. OK joins the eight lists' texts with "\n" and writes them over the file.
 * Each list is a DropDownList, so a saved line that matches no action name leaves that list with
 * no selection, and OK then writes an empty line for it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace テープ起こしヘルパー
{
    /// <summary>
    /// Shortcut dialog: one drop-down list a slot, in the order mainForm.setShortCut reads
    /// ./shortcut.txt. OK writes the eight choices back, one a line; Cancel writes nothing.
    /// </summary>
    class ShortcutKey : Form
    {
        /// <summary>
        /// Holds eight slots to match the eight keyNames; this order is both the label order on
        /// screen and the line order in the file.
        /// </summary>
        private ComboBox[] comboBoxes = new ComboBox[8];
        private Button buttonOK;
        private Button buttonCancel;
        private string shortcutsFilePath = "./shortcut.txt";
        private string[] keyNames = { "Alt+↑", "Alt+↓", "Alt+←", "Alt+→", "Ctrl+↑", "Ctrl+↓", "Ctrl+←", "Ctrl+→" };
        /// <summary>
        /// The action names as mainForm.setDelegate registers them; "" is no action.
        /// </summary>
        private string[] actionNames = {
            "", "音量を上げる", "音量を下げる",
            "ラウンドロビンを無効にする", "ラウンドロビンを有効にする", "ラウンドロビンを切り替える",
            "発言者を一つ前に切り替える", "発言者を一つ後に切り替える", "プレイヤーを一時停止",
            "プレイヤーを５秒巻き戻し", "プレイヤーを４秒巻き戻し", "プレイヤーを３秒巻き戻し",
            "プレイヤーを２秒巻き戻し", "プレイヤーを１秒巻き戻し", "プレイヤーを５秒早送り",
            "プレイヤーを４秒早送り", "プレイヤーを３秒早送り", "プレイヤーを２秒早送り",
            "プレイヤーを１秒早送り" };

        public ShortcutKey()
        {
            InitializeComponent();
            Queue<string> shortcutTexts = Filer.loadTextFileLine(shortcutsFilePath);
            foreach (ComboBox comboBox in comboBoxes)
            {
                // A file with fewer than eight lines leaves the remaining lists on "", the
                // no-action entry, and lines beyond the eighth are ignored.
                comboBox.SelectedItem = shortcutTexts.Count > 0 ? shortcutTexts.Dequeue() : "";
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Filer.writeTextFile(shortcutsFilePath, String.Join("\n", comboBoxes.Select(comboBox => comboBox.Text)));
        }

        private void InitializeComponent()
        {
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            for (int index = 0; index < comboBoxes.Length; index++)
            {
                Label label = new Label();
                label.AutoSize = true;
                label.Location = new Point(12, 15 + index * 27);
                label.Text = keyNames[index];
                this.comboBoxes[index] = new ComboBox();
                this.comboBoxes[index].DropDownStyle = ComboBoxStyle.DropDownList;
                this.comboBoxes[index].Location = new Point(70, 12 + index * 27);
                this.comboBoxes[index].Size = new Size(220, 20);
                this.comboBoxes[index].Items.AddRange(actionNames);
                this.Controls.Add(label);
                this.Controls.Add(this.comboBoxes[index]);
            }
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(134, 228);
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(215, 228);
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.Text = "キャンセル";
            // 
            // ShortcutKey
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(302, 263);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = "ショートカットキー";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
