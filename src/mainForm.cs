/*
 * Builds the main transcription window around a transcript box, a speaker combo box, a media
 * player and a single-line input, with menus for files, settings and text encoding. On load it
 * first writes any missing default settings files, so the speaker and shortcut reads that follow
 * find a file even on first run. It then registers named actions and reads which action each of
 * eight key slots runs. Adding a remark formats the speaker and text into a line, appends it to
 * the transcript, and may move to the next speaker. Alt or Ctrl plus an arrow in the input line
 * runs the action named for that slot, and closing asks whether to save unsaved edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace テープ起こしヘルパー
{
    public class mainForm : Form
    {
        internal MenuStrip MenuStrip1;
        internal ToolStripMenuItem ファイルToolStripMenuItem;
        internal ToolStripMenuItem 開くToolStripMenuItem;
        internal ToolStripMenuItem 名前をつけて保存ToolStripMenuItem;
        internal ToolStripMenuItem 上書き保存ToolStripMenuItem;
        internal ToolStripMenuItem 終了ToolStripMenuItem;
        internal ToolStripMenuItem 設定ToolStripMenuItem;
        internal TextBox TextBoxSpeak;
        internal Label Label2;
        internal Label Label1;
        private SaveFileDialog saveFileDialog1;
        private Button button1;
        private ToolStripMenuItem 発言者一覧ToolStripMenuItem;
        private ToolStripMenuItem フォーマットToolStripMenuItem;
        private ToolStripMenuItem フォントToolStripMenuItem;
        private ToolStripMenuItem RoundRobinCheck;
        private ToolStripMenuItem テキストファイルToolStripMenuItem;
        private ToolStripMenuItem 音声ファイルToolStripMenuItem;
        private ToolStripMenuItem ショートカットキーToolStripMenuItem;
        private ToolStripMenuItem 文字コードToolStripMenuItem;
        private ToolStripMenuItem shiftJISToolStripMenuItem;
        private ToolStripMenuItem eUCJPToolStripMenuItem;
        private ToolStripMenuItem iso2022jpToolStripMenuItem;
        private ToolStripMenuItem utf8ToolStripMenuItem;

        private Remark remark = new Remark();
        private SpeakersCombobox combobox = new SpeakersCombobox();
        private MediaPlayer mediaPlayer = new MediaPlayer();
        private Formater formater = new Formater();
        /// <summary>
        /// Maps an action name, as written one per line in the shortcut file, to what it does;
        /// setDelegate fills it once at load.
        /// </summary>
        private Dictionary<string, Action> shortcutTable = new Dictionary<string, Action>();
        /// <summary>
        /// Action names for eight key slots: indices 0–3 are Alt with Up, Down, Left and Right, and
        /// 4–7 are the same arrows with Ctrl.
        /// </summary>
        private string[] shortcuts = new string[8];
        /// <summary>
        /// Relative paths, so they resolve against the process's current directory.
        /// </summary>
        private string speakersFilePath = "./speakers.txt";
        private string shortcutsFilePath = "./shortcut.txt";
        private string formatFilePath = "./format.txt";

        private System.ComponentModel.IContainer components = null;

        public mainForm()
        {
            InitializeComponent();
            // The custom controls set their own position and size in their constructors, so they
            // only need adding here.
            this.Controls.Add(remark);
            
            this.Controls.Add(combobox);
            this.Controls.Add(mediaPlayer);
        }
        
        private void mainForm_Load(object sender, EventArgs e)
        {
            makeDefaultFile();
            setCombobox();
            // Must run only once, since Dictionary.Add throws on a name that is already present.
            setDelegate();
            setShortCut();
        }

        private void テキストファイルToolStripMenuItem_Click(object sender, EventArgs e)
        {
            remark.openTextFile();
        }

        private void 音声ファイルToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mediaPlayer.setMediaFile();
        }

        private void 名前をつけて保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            remark.saveTextFile(true);
        }

        private void 上書き保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            remark.overSaveTextFile();
        }

        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Also runs when the exit menu calls Close, so both ways of closing go through the same
        /// unsaved-edits check.
        /// </summary>
        private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!checkSaved())
            {
                e.Cancel = true;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Both a speaker and text are required; if either is empty nothing is added and the
            // input is left as typed.
            if (combobox.getSelectedItem() == "" || TextBoxSpeak.Text == "") return;
            remark.addRemark(
                formater.FormatString(
                    combobox.getSelectedItem(),
                    TextBoxSpeak.Text
                )
            );
            // Clearing and refocusing the input lets the next remark be typed straight away.
            TextBoxSpeak.Text = "";
            TextBoxSpeak.Focus();
            // When round-robin is checked, each added remark is followed by combobox.roundDown.
            if (RoundRobinCheck.Checked)
            {
                combobox.roundDown();
            }
        }

        private void 発言者一覧ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SpeakerList form = new SpeakerList();
            // The speaker list is reloaded only when the dialog returns OK; the dialog form is
            // disposed either way because ShowDialog does not dispose it on close.
            if (form.ShowDialog() == DialogResult.OK)
            {
                setCombobox();
            }
            form.Dispose();
        }

        private void フォーマットToolStripMenuItem_Click(object sender, EventArgs e)
        {
            formater.ShowDialog();
        }

        private void フォントToolStripMenuItem_Click(object sender, EventArgs e)
        {
            remark.changeFont();
        }

        private void ショートカットキーToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShortcutKey form = new ShortcutKey();
            // The shortcut file is read again only when the dialog returns OK.
            if (form.ShowDialog() == DialogResult.OK)
            {
                setShortCut();
            }
            form.Dispose();
        }

        private void EncodingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unchecks all four encoding items and then checks the clicked one, so exactly one
            // stays checked.
            shiftJISToolStripMenuItem.Checked = false;
            utf8ToolStripMenuItem.Checked = false;
            iso2022jpToolStripMenuItem.Checked = false;
            eUCJPToolStripMenuItem.Checked = false;
            ((ToolStripMenuItem)sender).Checked = true;
            
            // A menu item's ToString gives its Text, so Filer receives a name such as "utf-8".
            Filer.setEncoding(sender.ToString());
        }

        private void RoundRobinCheck_Click(object sender, EventArgs e)
        {
            // CheckOnClick is not set on this item, so the handler flips the check itself.
            RoundRobinCheck.Checked = !RoundRobinCheck.Checked;
        }

        [System.Security.Permissions.UIPermission(System.Security.Permissions.SecurityAction.Demand,Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (TextBoxSpeak.Focused)
            {
                // Enter in the input line acts like the add button, and returning true stops
                // further processing of the key.
                if ((keyData & Keys.KeyCode) == Keys.Return)
                {
                    button1_Click(null, null);
                    return true;
                }
                // Mono moves the focus on an arrow key even with Alt held, which would take an
                // Alt+arrow shortcut away from TextBoxSpeak_KeyUp.
                if ((keyData & Keys.Alt) == Keys.Alt) return false;
            }
            return base.ProcessDialogKey(keyData);
        }

        private void TextBoxSpeak_KeyUp(object sender, KeyEventArgs e)
        {
            // Stays empty for keys other than the four arrows, and the empty name maps to a no-op
            // action.
            string KeyString = "";
            // The modifiers must equal Alt exactly, so Alt+Shift+Up matches neither branch.
            if (Control.ModifierKeys == Keys.Alt)
            {
                if (e.KeyCode == Keys.Up)
                {
                    KeyString = shortcuts[0];
                }
                else if (e.KeyCode == Keys.Down)
                {
                    KeyString = shortcuts[1];
                }
                else if (e.KeyCode == Keys.Left)
                {
                    KeyString = shortcuts[2];
                }
                else if (e.KeyCode == Keys.Right)
                {
                    KeyString = shortcuts[3];
                }
                // With the default file, Alt+Up reads slot 0, the first line, whose action calls
                // combobox.roundUp.
                shortcutTable[KeyString].Invoke();
            }
            else if (Control.ModifierKeys == Keys.Control)
            {
                if (e.KeyCode == Keys.Up)
                {
                    KeyString = shortcuts[4];
                }
                else if (e.KeyCode == Keys.Down)
                {
                    KeyString = shortcuts[5];
                }
                else if (e.KeyCode == Keys.Left)
                {
                    KeyString = shortcuts[6];
                }
                else if (e.KeyCode == Keys.Right)
                {
                    KeyString = shortcuts[7];
                }
                shortcutTable[KeyString].Invoke();
            }
        }

        private void setCombobox()
        {
            Queue<string> speakers = Filer.loadTextFileLine(speakersFilePath);
            // Clearing first makes a reload replace the list rather than add to it.
            combobox.clear();
            combobox.add(speakers);
        }

        /// <summary>
        /// Returns false on Cancel, which keeps the form open. Yes saves to the current path, or asks
        /// for one when none has been set yet, and also keeps the form open when that is cancelled.
        /// </summary>
        private bool checkSaved()
        {
            if (remark.getChangeFlag())
            {
                DialogResult dr = MessageBox.Show("ファイルの変更を保存しておりません。保存しますか？", "確認", MessageBoxButtons.YesNoCancel);
                if (dr == DialogResult.Yes)
                {
                    return remark.overSaveTextFile();
                }
                else if (dr == DialogResult.No)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        private void setShortCut()
        {
            int index;
            Queue<string> shortcutTexts = Filer.loadTextFileLine(shortcutsFilePath);
            // Slots are blanked first, so if the file has fewer lines the remaining slots keep the
            // empty no-op name; lines fill the slots in file order.
            for (index = 0; index < shortcuts.Length; index++) shortcuts[index] = "";
            index = 0;
            while (shortcutTexts.Count > 0)
            {
                shortcuts[index++] = shortcutTexts.Dequeue();
            }
        }

        private void setDelegate()
        {
            // Volume actions step by 10, and seek actions move playback 1 to 5 seconds back or
            // forward.
            shortcutTable.Add("音量を上げる", () =>
            {
                mediaPlayer.changeToVolume(10);
            });
            shortcutTable.Add("音量を下げる", () =>
            {
                mediaPlayer.changeToVolume(-10);
            });
            shortcutTable.Add("ラウンドロビンを無効にする", () =>
            {
                RoundRobinCheck.Checked = false;
            });
            shortcutTable.Add("ラウンドロビンを有効にする", () =>
            {
                RoundRobinCheck.Checked = true;
            });
            shortcutTable.Add("ラウンドロビンを切り替える", () =>
            {
                RoundRobinCheck.Checked = !RoundRobinCheck.Checked;
            });
            shortcutTable.Add("発言者を一つ前に切り替える", () =>
            {
                combobox.roundUp();
            });
            shortcutTable.Add("発言者を一つ後に切り替える", () =>
            {
                combobox.roundDown();
            });
            shortcutTable.Add("プレイヤーを一時停止", () =>
            {
                mediaPlayer.pause();
            });
            shortcutTable.Add("プレイヤーを５秒巻き戻し", () =>
            {
                mediaPlayer.changeToPlayerTime(-5d);
            });
            shortcutTable.Add("プレイヤーを４秒巻き戻し", () =>
            {
                mediaPlayer.changeToPlayerTime(-4d);
            });
            shortcutTable.Add("プレイヤーを３秒巻き戻し", () =>
            {
                mediaPlayer.changeToPlayerTime(-3d);
            });
            shortcutTable.Add("プレイヤーを２秒巻き戻し", () =>
            {
                mediaPlayer.changeToPlayerTime(-2d);
            });
            shortcutTable.Add("プレイヤーを１秒巻き戻し", () =>
            {
                mediaPlayer.changeToPlayerTime(-1d);
            });
            shortcutTable.Add("プレイヤーを５秒早送り", () =>
            {
                mediaPlayer.changeToPlayerTime(5d);
            });
            shortcutTable.Add("プレイヤーを４秒早送り", () =>
            {
                mediaPlayer.changeToPlayerTime(4d);
            });
            shortcutTable.Add("プレイヤーを３秒早送り", () =>
            {
                mediaPlayer.changeToPlayerTime(3d);
            });
            shortcutTable.Add("プレイヤーを２秒早送り", () =>
            {
                mediaPlayer.changeToPlayerTime(2d);
            });
            shortcutTable.Add("プレイヤーを１秒早送り", () =>
            {
                mediaPlayer.changeToPlayerTime(1d);
            });
            // The empty name maps to a no-op, so unassigned slots and non-arrow keys still find an
            // entry.
            shortcutTable.Add("", () =>
            {

            });
        }

        private void makeDefaultFile()
        {
            // Each default is written only when its file is missing, so existing settings are
            // never replaced.
            if (!Filer.isFilePath(speakersFilePath))
            {
                string speakersDefault = "Aさん\nBさん";
                Filer.writeTextFile(speakersFilePath, speakersDefault);
                MessageBox.Show("設定ファイルが存在しなかったため、デフォルの設定にしました");
            }
            if (!Filer.isFilePath(formatFilePath))
            {
                string formatDefault = "@SPEAKER @NEWLINE 「@REMARK」";
                Filer.writeTextFile(formatFilePath, formatDefault);
                // Called with a null sender and null args so formater reads the format file that
                // was just written.
                formater.loadFormatFile(null, null);
            }
            if (!Filer.isFilePath(shortcutsFilePath))
            {
                // The eight lines fill slots 0–7. Alt+Up and Alt+Down switch to the previous and
                // next speaker, and Alt+Left and Alt+Right seek 5 s back and forward. Ctrl+Up and
                // Ctrl+Down change the volume, and Ctrl+Left and Ctrl+Right seek 1 s back and
                // forward.
                string shortcutDefault = "発言者を一つ前に切り替える\n発言者を一つ後に切り替える\nプレイヤーを５秒巻き戻し\n";
                shortcutDefault += "プレイヤーを５秒早送り\n音量を上げる\n音量を下げる\nプレイヤーを１秒巻き戻し\n";
                shortcutDefault += "プレイヤーを１秒早送り";
                Filer.writeTextFile(shortcutsFilePath, shortcutDefault);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the component container when disposing, then lets Form release everything
            // else.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the menus, labels, input box and add button and wires their handlers. Ctrl+O,
        /// Ctrl+L and Ctrl+S are bound to opening text, opening audio and overwrite saving.
        /// Round-robin and Shift-JIS start checked. Layout is suspended while items are added and
        /// resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.MenuStrip1 = new MenuStrip();
            this.ファイルToolStripMenuItem = new ToolStripMenuItem();
            this.開くToolStripMenuItem = new ToolStripMenuItem();
            this.テキストファイルToolStripMenuItem = new ToolStripMenuItem();
            this.音声ファイルToolStripMenuItem = new ToolStripMenuItem();
            this.名前をつけて保存ToolStripMenuItem = new ToolStripMenuItem();
            this.上書き保存ToolStripMenuItem = new ToolStripMenuItem();
            this.終了ToolStripMenuItem = new ToolStripMenuItem();
            this.設定ToolStripMenuItem = new ToolStripMenuItem();
            this.発言者一覧ToolStripMenuItem = new ToolStripMenuItem();
            this.フォーマットToolStripMenuItem = new ToolStripMenuItem();
            this.フォントToolStripMenuItem = new ToolStripMenuItem();
            this.ショートカットキーToolStripMenuItem = new ToolStripMenuItem();
            this.RoundRobinCheck = new ToolStripMenuItem();
            this.文字コードToolStripMenuItem = new ToolStripMenuItem();
            this.shiftJISToolStripMenuItem = new ToolStripMenuItem();
            this.eUCJPToolStripMenuItem = new ToolStripMenuItem();
            this.iso2022jpToolStripMenuItem = new ToolStripMenuItem();
            this.utf8ToolStripMenuItem = new ToolStripMenuItem();
            this.TextBoxSpeak = new TextBox();
            this.Label2 = new Label();
            this.Label1 = new Label();
            this.saveFileDialog1 = new SaveFileDialog();
            this.button1 = new Button();
            this.MenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuStrip1
            // 
            this.MenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.ファイルToolStripMenuItem,
            this.設定ToolStripMenuItem});
            this.MenuStrip1.Location = new Point(0, 0);
            this.MenuStrip1.Name = "MenuStrip1";
            this.MenuStrip1.Size = new Size(663, 26);
            this.MenuStrip1.TabIndex = 6;
            this.MenuStrip1.Text = "MenuStrip1";
            // 
            // ファイルToolStripMenuItem
            // 
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.開くToolStripMenuItem,
            this.名前をつけて保存ToolStripMenuItem,
            this.上書き保存ToolStripMenuItem,
            this.終了ToolStripMenuItem});
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            this.ファイルToolStripMenuItem.Size = new Size(68, 22);
            this.ファイルToolStripMenuItem.Text = "ファイル";
            // 
            // 開くToolStripMenuItem
            // 
            this.開くToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.テキストファイルToolStripMenuItem,
            this.音声ファイルToolStripMenuItem});
            this.開くToolStripMenuItem.Name = "開くToolStripMenuItem";
            this.開くToolStripMenuItem.Size = new Size(183, 22);
            this.開くToolStripMenuItem.Text = "開く";
            // 
            // テキストファイルToolStripMenuItem
            // 
            this.テキストファイルToolStripMenuItem.Name = "テキストファイルToolStripMenuItem";
            this.テキストファイルToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.O;
            this.テキストファイルToolStripMenuItem.Size = new Size(220, 22);
            this.テキストファイルToolStripMenuItem.Text = "テキストファイル";
            this.テキストファイルToolStripMenuItem.Click += new EventHandler(this.テキストファイルToolStripMenuItem_Click);
            // 
            // 音声ファイルToolStripMenuItem
            // 
            this.音声ファイルToolStripMenuItem.Name = "音声ファイルToolStripMenuItem";
            this.音声ファイルToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.L;
            this.音声ファイルToolStripMenuItem.Size = new Size(220, 22);
            this.音声ファイルToolStripMenuItem.Text = "音声ファイル";
            this.音声ファイルToolStripMenuItem.Click += new EventHandler(this.音声ファイルToolStripMenuItem_Click);
            // 
            // 名前をつけて保存ToolStripMenuItem
            // 
            this.名前をつけて保存ToolStripMenuItem.Name = "名前をつけて保存ToolStripMenuItem";
            this.名前をつけて保存ToolStripMenuItem.Size = new Size(183, 22);
            this.名前をつけて保存ToolStripMenuItem.Text = "名前をつけて保存";
            this.名前をつけて保存ToolStripMenuItem.Click += new EventHandler(this.名前をつけて保存ToolStripMenuItem_Click);
            // 
            // 上書き保存ToolStripMenuItem
            // 
            this.上書き保存ToolStripMenuItem.Name = "上書き保存ToolStripMenuItem";
            this.上書き保存ToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.S;
            this.上書き保存ToolStripMenuItem.Size = new Size(183, 22);
            this.上書き保存ToolStripMenuItem.Text = "上書き保存";
            this.上書き保存ToolStripMenuItem.Click += new EventHandler(this.上書き保存ToolStripMenuItem_Click);
            // 
            // 終了ToolStripMenuItem
            // 
            this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
            this.終了ToolStripMenuItem.Size = new Size(183, 22);
            this.終了ToolStripMenuItem.Text = "終了";
            this.終了ToolStripMenuItem.Click += new EventHandler(this.終了ToolStripMenuItem_Click);
            // 
            // 設定ToolStripMenuItem
            // 
            this.設定ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.発言者一覧ToolStripMenuItem,
            this.フォーマットToolStripMenuItem,
            this.フォントToolStripMenuItem,
            this.ショートカットキーToolStripMenuItem,
            this.RoundRobinCheck,
            this.文字コードToolStripMenuItem});
            this.設定ToolStripMenuItem.Name = "設定ToolStripMenuItem";
            this.設定ToolStripMenuItem.Size = new Size(44, 22);
            this.設定ToolStripMenuItem.Text = "設定";
            // 
            // 発言者一覧ToolStripMenuItem
            // 
            this.発言者一覧ToolStripMenuItem.Name = "発言者一覧ToolStripMenuItem";
            this.発言者一覧ToolStripMenuItem.Size = new Size(232, 22);
            this.発言者一覧ToolStripMenuItem.Text = "発言者一覧";
            this.発言者一覧ToolStripMenuItem.Click += new EventHandler(this.発言者一覧ToolStripMenuItem_Click);
            // 
            // フォーマットToolStripMenuItem
            // 
            this.フォーマットToolStripMenuItem.Name = "フォーマットToolStripMenuItem";
            this.フォーマットToolStripMenuItem.Size = new Size(232, 22);
            this.フォーマットToolStripMenuItem.Text = "フォーマット";
            this.フォーマットToolStripMenuItem.Click += new EventHandler(this.フォーマットToolStripMenuItem_Click);
            // 
            // フォントToolStripMenuItem
            // 
            this.フォントToolStripMenuItem.Name = "フォントToolStripMenuItem";
            this.フォントToolStripMenuItem.Size = new Size(232, 22);
            this.フォントToolStripMenuItem.Text = "フォント";
            this.フォントToolStripMenuItem.Click += new EventHandler(this.フォントToolStripMenuItem_Click);
            // 
            // ショートカットキーToolStripMenuItem
            // 
            this.ショートカットキーToolStripMenuItem.Name = "ショートカットキーToolStripMenuItem";
            this.ショートカットキーToolStripMenuItem.Size = new Size(232, 22);
            this.ショートカットキーToolStripMenuItem.Text = "ショートカットキー";
            this.ショートカットキーToolStripMenuItem.Click += new EventHandler(this.ショートカットキーToolStripMenuItem_Click);
            // 
            // RoundRobinCheck
            // 
            this.RoundRobinCheck.Checked = true;
            this.RoundRobinCheck.CheckState = CheckState.Checked;
            this.RoundRobinCheck.Name = "RoundRobinCheck";
            this.RoundRobinCheck.Size = new Size(232, 22);
            this.RoundRobinCheck.Text = "発言者をラウンドロビンする";
            this.RoundRobinCheck.Click += new EventHandler(this.RoundRobinCheck_Click);
            // 
            // 文字コードToolStripMenuItem
            // 
            this.文字コードToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.shiftJISToolStripMenuItem,
            this.eUCJPToolStripMenuItem,
            this.iso2022jpToolStripMenuItem,
            this.utf8ToolStripMenuItem});
            this.文字コードToolStripMenuItem.Name = "文字コードToolStripMenuItem";
            this.文字コードToolStripMenuItem.Size = new Size(232, 22);
            this.文字コードToolStripMenuItem.Text = "文字コード";
            // 
            // shiftJISToolStripMenuItem
            // 
            this.shiftJISToolStripMenuItem.Checked = true;
            this.shiftJISToolStripMenuItem.CheckState = CheckState.Checked;
            this.shiftJISToolStripMenuItem.Name = "shiftJISToolStripMenuItem";
            this.shiftJISToolStripMenuItem.Size = new Size(152, 22);
            this.shiftJISToolStripMenuItem.Text = "shift_jis";
            this.shiftJISToolStripMenuItem.Click += new EventHandler(this.EncodingToolStripMenuItem_Click);
            // 
            // eUCJPToolStripMenuItem
            // 
            this.eUCJPToolStripMenuItem.Name = "eUCJPToolStripMenuItem";
            this.eUCJPToolStripMenuItem.Size = new Size(152, 22);
            this.eUCJPToolStripMenuItem.Text = "EUC-JP";
            this.eUCJPToolStripMenuItem.Click += new EventHandler(this.EncodingToolStripMenuItem_Click);
            // 
            // iso2022jpToolStripMenuItem
            // 
            this.iso2022jpToolStripMenuItem.Name = "iso2022jpToolStripMenuItem";
            this.iso2022jpToolStripMenuItem.Size = new Size(152, 22);
            this.iso2022jpToolStripMenuItem.Text = "iso-2022-jp";
            this.iso2022jpToolStripMenuItem.Click += new EventHandler(this.EncodingToolStripMenuItem_Click);
            // 
            // utf8ToolStripMenuItem
            // 
            this.utf8ToolStripMenuItem.Name = "utf8ToolStripMenuItem";
            this.utf8ToolStripMenuItem.Size = new Size(152, 22);
            this.utf8ToolStripMenuItem.Text = "utf-8";
            this.utf8ToolStripMenuItem.Click += new EventHandler(this.EncodingToolStripMenuItem_Click);
            // 
            // TextBoxSpeak
            // 
            this.TextBoxSpeak.Location = new Point(246, 326);
            this.TextBoxSpeak.Name = "TextBoxSpeak";
            this.TextBoxSpeak.Size = new Size(337, 19);
            this.TextBoxSpeak.TabIndex = 11;
            this.TextBoxSpeak.KeyUp += new KeyEventHandler(this.TextBoxSpeak_KeyUp);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new Point(186, 329);
            this.Label2.Name = "Label2";
            this.Label2.Size = new Size(53, 12);
            this.Label2.TabIndex = 10;
            this.Label2.Text = "発言内容";
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new Point(12, 329);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(41, 12);
            this.Label1.TabIndex = 9;
            this.Label1.Text = "発言者";
            // 
            // button1
            // 
            this.button1.Location = new Point(589, 324);
            this.button1.Name = "button1";
            this.button1.Size = new Size(63, 23);
            this.button1.TabIndex = 12;
            this.button1.Text = "追加";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // mainForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(663, 396);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.MenuStrip1);
            this.Controls.Add(this.TextBoxSpeak);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "mainForm";
            this.Text = "テープ起こしヘルパー";
            this.FormClosing += new FormClosingEventHandler(this.mainForm_FormClosing);
            this.Load += new EventHandler(this.mainForm_Load);
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
