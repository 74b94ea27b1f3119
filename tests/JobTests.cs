/*
 * Runs the program's jobs end to end. Each test starts the main window in its own empty folder and
 * drives it with menu clicks, button clicks and typed keys. It then checks the transcript box, the
 * speaker box, the player and the files on disk. Answers have to be queued before the action that
 * opens their dialog, and in the order the dialogs appear, because a dialog with no matching
 * answer is cancelled. Several tests compare the count of seen before and after an action to show
 * that no dialog appeared.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace テープ起こしヘルパー.Tests
{
    /// <summary>
    /// One test a job of ../shared/jobs.md, each through the main window as a user runs it.
    /// </summary>
    public class JobTests : Harness
    {
        [Fact]
        public void Job01_FirstStartWritesDefaultsAndShowsTheNoticeOnce()
        {
            // A fresh folder has no settings files, so the first start writes the three defaults
            // and shows one message box, which is cancelled because no answer is queued.
            mainForm form = Start();
            Assert.Equal(new[] { "MessageBoxForm" }, seen);
            Assert.Equal("Aさん\nBさん", File.ReadAllText("speakers.txt", ShiftJis));
            Assert.Equal("@SPEAKER @NEWLINE 「@REMARK」", File.ReadAllText("format.txt", ShiftJis));
            Assert.Equal(8, File.ReadAllLines("shortcut.txt", ShiftJis).Length);
            Assert.Equal(new[] { "Aさん", "Bさん" }, Speakers(form).Items.Cast<string>());
            Assert.Equal("Aさん", Speakers(form).getSelectedItem());

            // A second window in the same folder finds the files and shows no notice, so seen
            // keeps its single entry.
            Start();
            Assert.Single(seen);
        }

        [Fact]
        public void Job02_EnterAndAddButtonAppendRemarksAndMoveToTheNextSpeaker()
        {
            mainForm form = Start();
            Keys(form, "type hello");
            Keys(form, "key Return");
            // The default format with Aさん and hello gives "Aさん \n 「hello」", and the added remark
            // ends with one more "\n".
            Assert.Equal("Aさん \n 「hello」\n", Transcript(form).Text);
            Assert.Equal("", form.TextBoxSpeak.Text);
            Assert.Equal("Bさん", Speakers(form).getSelectedItem());

            // Enter on an empty remark box adds nothing.
            Keys(form, "key Return");
            Assert.Equal("Aさん \n 「hello」\n", Transcript(form).Text);

            form.TextBoxSpeak.Text = "bye";
            Click(form, "追加");
            Assert.Equal("Aさん \n 「hello」\nBさん \n 「bye」\n", Transcript(form).Text);
            // Round robin after Bさん wraps back to Aさん, the first of the two speakers.
            Assert.Equal("Aさん", Speakers(form).getSelectedItem());
        }

        [Fact]
        public void Job03_RoundRobinOffKeepsTheSpeaker()
        {
            mainForm form = Start();
            // Round robin starts on, as Job02 shows, so this first click turns it off and the
            // second click below turns it back on.
            Menu(form, "設定", "発言者をラウンドロビンする");
            form.TextBoxSpeak.Text = "hello";
            Click(form, "追加");
            Assert.Equal("Aさん", Speakers(form).getSelectedItem());

            Menu(form, "設定", "発言者をラウンドロビンする");
            form.TextBoxSpeak.Text = "again";
            Click(form, "追加");
            Assert.Equal("Bさん", Speakers(form).getSelectedItem());
        }

        [Fact]
        public void Job04_CtrlOOpensAShiftJisTranscript()
        {
            string path = Path.Combine(dir, "talk.txt");
            File.WriteAllText(path, "Aさん \n 「こんにちは」\n", ShiftJis);
            mainForm form = Start();
            FileName(path);
            // The file was written in Shift_JIS, the default encoding, and a transcript that has
            // just been loaded counts as unchanged.
            Keys(form, "keydown ctrl key o keyup ctrl");
            Assert.Equal("Aさん \n 「こんにちは」\n", Transcript(form).Text);
            Assert.False(Transcript(form).getChangeFlag());
        }

        [Fact]
        public void Job05_SaveAsThenCtrlSOverwritesWithoutAsking()
        {
            mainForm form = Start();
            // The first Ctrl+S on an unnamed transcript asks for a name, and this queued answer
            // gives it first.txt.
            FileName(Path.Combine(dir, "first.txt"));
            form.TextBoxSpeak.Text = "one";
            Click(form, "追加");
            Keys(form, "keydown ctrl key s keyup ctrl");
            Assert.Equal("Aさん \n 「one」\n", File.ReadAllText("first.txt", ShiftJis));

            FileName(Path.Combine(dir, "saved.txt"));
            Menu(form, "ファイル", "名前をつけて保存");
            form.TextBoxSpeak.Text = "two";
            Click(form, "追加");
            // Save As has named the transcript saved.txt, so this Ctrl+S must write there with no
            // dialog, and the count of seen stays the same.
            int dialogs = seen.Count;
            Keys(form, "keydown ctrl key s keyup ctrl");
            Assert.Equal(dialogs, seen.Count);
            Assert.Equal("Aさん \n 「one」\nBさん \n 「two」\n", File.ReadAllText("saved.txt", ShiftJis));
            Assert.False(Transcript(form).getChangeFlag());
        }

        [Fact]
        public void Job06_ExitAsksToSaveUnsavedChanges()
        {
            mainForm form = Start();
            form.TextBoxSpeak.Text = "one";
            Click(form, "追加");
            // Cancel in the save prompt keeps the window open.
            Choose(DialogResult.Cancel);
            Menu(form, "ファイル", "終了");
            Assert.False(form.IsDisposed);
            // Yes leads to a save dialog that has no queued answer; that dialog is cancelled, so
            // the window still stays open.
            Choose(DialogResult.Yes);
            Menu(form, "ファイル", "終了");
            Assert.False(form.IsDisposed);

            // Both the prompt and the save dialog are answered here, in the order they appear, so
            // closing saves to kept.txt.
            Choose(DialogResult.Yes);
            FileName(Path.Combine(dir, "kept.txt"));
            form.Close();
            Pump();
            Assert.True(form.IsDisposed);
            Assert.Equal("Aさん \n 「one」\n", File.ReadAllText("kept.txt", ShiftJis));

            form = Start();
            form.TextBoxSpeak.Text = "lost";
            Click(form, "追加");
            int dialogs = seen.Count;
            // No closes the window without saving, so no transcript file other than kept.txt
            // exists afterward.
            Choose(DialogResult.No);
            form.Close();
            Pump();
            Assert.True(form.IsDisposed);
            Assert.Equal(new[] { "kept.txt" }, Directory.GetFiles(dir, "*.txt").Select(Path.GetFileName).Except(new[] { "speakers.txt", "format.txt", "shortcut.txt" }));

            // An unchanged transcript closes with no prompt, so seen grows only by the No prompt
            // above.
            form = Start();
            form.Close();
            Pump();
            Assert.True(form.IsDisposed);
            Assert.Equal(dialogs + 1, seen.Count);
        }

        [Fact]
        public void Job07_CtrlLOpensARecordingInThePlayer()
        {
            string path = Path.Combine(dir, "talk.wav");
            // An empty file is enough, since the test checks only the player's URL and the file
            // name it shows.
            File.WriteAllBytes(path, new byte[0]);
            mainForm form = Start();
            FileName(path);
            Keys(form, "keydown ctrl key l keyup ctrl");
            Assert.Equal(path, Player(form).URL);
            Assert.Contains("talk.wav", Player(form).Text);
        }

        [Fact]
        public void Job08_DefaultShortcutsDriveSpeakerAndPlayer()
        {
            mainForm form = Start();
            // Alt+Up moves to the next speaker and Alt+Down moves back.
            Keys(form, "keydown alt key Up keyup alt");
            Assert.Equal("Bさん", Speakers(form).getSelectedItem());
            Keys(form, "keydown alt key Down keyup alt");
            Assert.Equal("Aさん", Speakers(form).getSelectedItem());

            // The position starts at 0. With the actions' steps of 1 to 5 seconds, only Alt+→
            // forwarding 5 and Ctrl+← rewinding 1 give 5+5−1 = 9, and only Alt+← rewinding 5 and
            // Ctrl+→ forwarding 1 then give 9−5+1 = 5.
            Keys(form, "keydown alt key Right key Right keyup alt");
            Keys(form, "keydown ctrl key Left keyup ctrl");
            Assert.Equal(9, Player(form).Ctlcontrols.currentPosition);
            Keys(form, "keydown alt key Left keyup alt");
            Keys(form, "keydown ctrl key Right keyup ctrl");
            Assert.Equal(5, Player(form).Ctlcontrols.currentPosition);

            // The volume is read first so the check does not depend on its starting value; two ups
            // and one down must leave a net rise of 10.
            int volume = Player(form).settings.volume;
            Keys(form, "keydown ctrl key Up key Up key Down keyup ctrl");
            Assert.Equal(volume + 10, Player(form).settings.volume);
        }

        [Fact]
        public void Job09_SpeakerListEditsRebuildTheSpeakerBox()
        {
            mainForm form = Start();
            Answer("SpeakerList", dialog =>
            {
                // OK's handler writes these lines, and the caller then rebuilds the speaker box,
                // selecting the first name.
                dialog.Controls.OfType<TextBox>().Single().Lines = new[] { "Aさま", "Cさん" };
                Click(dialog, "OK");
            });
            Menu(form, "設定", "発言者一覧");
            Assert.Equal(new[] { "Aさま", "Cさん" }, Speakers(form).Items.Cast<string>());
            Assert.Equal("Aさま", Speakers(form).getSelectedItem());

            Answer("SpeakerList", dialog =>
            {
                // Cancel writes nothing, so a new window that reads speakers.txt still lists the
                // names from the first edit.
                dialog.Controls.OfType<TextBox>().Single().Text = "Xさん";
                Click(dialog, "キャンセル");
            });
            Menu(form, "設定", "発言者一覧");
            Assert.Equal(new[] { "Aさま", "Cさん" }, Speakers(Start()).Items.Cast<string>());
        }

        [Fact]
        public void Job10_FormatDialogChangesTheNextRemarkAndTheNextStart()
        {
            mainForm form = Start();
            Answer("Formater", dialog =>
            {
                // Replacement is done in one pass, so the "@SPEAKER" typed in the remark stays as
                // text: "Aさん: say @SPEAKER", then "\n--", then the closing "\n".
                dialog.Controls.OfType<TextBox>().Single().Text = "@SPEAKER: @REMARK@NEWLINE--";
                Click(dialog, "OK");
            });
            Menu(form, "設定", "フォーマット");
            form.TextBoxSpeak.Text = "say @SPEAKER";
            Click(form, "追加");
            Assert.Equal("Aさん: say @SPEAKER\n--\n", Transcript(form).Text);

            Answer("Formater", dialog =>
            {
                dialog.Controls.OfType<TextBox>().Single().Text = "@REMARK";
                Click(dialog, "キャンセル");
            });
            Menu(form, "設定", "フォーマット");
            // Cancel left format.txt unchanged, so a new window starts with the format that OK
            // saved.
            form = Start();
            form.TextBoxSpeak.Text = "x";
            Click(form, "追加");
            Assert.Equal("Aさん: x\n--\n", Transcript(form).Text);
        }

        [Fact]
        public void Job11_FontDialogChangesTheTranscriptFont()
        {
            mainForm form = Start();
            Answer("DialogForm", dialog =>
            {
                // The size list is told apart from the dialog's other lists by holding "72".
                ListBox sizes = dialog.Controls.OfType<ListBox>().First(list => list.FindStringExact("72") >= 0);
                sizes.SelectedIndex = sizes.FindStringExact("20");
                Click(dialog, "OK");
            });
            Menu(form, "設定", "フォント");
            Assert.Equal(20, Transcript(form).Font.Size);
        }

        [Fact]
        public void Job12_AssignedShortcutPausesAndResumesThePlayer()
        {
            mainForm form = Start();
            Answer("ShortcutKey", dialog =>
            {
                // The dialog adds its lists in keyNames order, so the first ComboBox is the Alt+↑
                // slot.
                dialog.Controls.OfType<ComboBox>().First().SelectedItem = "プレイヤーを一時停止";
                Click(dialog, "OK");
            });
            Menu(form, "設定", "ショートカットキー");
            Keys(form, "keydown alt key Up keyup alt");
            // The pause action toggles: from a player that has not played yet, the first press
            // gives 再生中 and the second gives 一時停止.
            Assert.Equal("再生中", Player(form).status);
            Keys(form, "keydown alt key Up keyup alt");
            Assert.Equal("一時停止", Player(form).status);
            // Alt+Down keeps its default and moves back from Aさん, wrapping to Bさん, the last of the
            // two speakers.
            Keys(form, "keydown alt key Down keyup alt");
            Assert.Equal("Bさん", Speakers(form).getSelectedItem());

            // A new window reads the saved shortcut.txt, so the binding outlasts the window that
            // set it.
            form = Start();
            Keys(form, "keydown alt key Up keyup alt");
            Assert.Equal("再生中", Player(form).status);
        }

        [Fact]
        public void Job13_Utf8ChoiceReadsAndWritesTranscriptsInUtf8()
        {
            string path = Path.Combine(dir, "utf8.txt");
            File.WriteAllText(path, "Aさん \n 「こんにちは」\n", Encoding.UTF8);
            mainForm form = Start();
            // Choosing an encoding shows a message box, which is answered OK.
            Choose(DialogResult.OK);
            Menu(form, "設定", "文字コード", "utf-8");
            try
            {
                FileName(path);
                Keys(form, "keydown ctrl key o keyup ctrl");
                Assert.Equal("Aさん \n 「こんにちは」\n", Transcript(form).Text);

                FileName(Path.Combine(dir, "saved.txt"));
                Menu(form, "ファイル", "名前をつけて保存");
                // A leading BOM is dropped before comparing, so the check holds whether or not the
                // writer adds one; the throwing decoder fails on any bytes that are not valid
                // UTF-8.
                Assert.Equal(File.ReadAllText(path, Encoding.UTF8), File.ReadAllText("saved.txt", new UTF8Encoding(false, true)).TrimStart('\uFEFF'));
            }
            finally
            {
                // The encoding is the process's, so the default is chosen again for the other tests.
                Choose(DialogResult.OK);
                Menu(form, "設定", "文字コード", "shift_jis");
            }
        }
    }
}
