/*
 * A drop-down-only combo box holds speaker names. The queue overload fills it and selects the
 * first entry; roundDown and roundUp move the selection forward or back, wrapping at the ends;
 * getSelectedItem reads it. Until something is selected, both steppers do nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace テープ起こしヘルパー
{
    class SpeakersCombobox : ComboBox
    {
        public SpeakersCombobox()
        {
            this.Location = new Point(59,326);
            this.Width = 121;
            this.Height = 20;
            // DropDownList blocks typed text, so the shown value is always one of the Items or
            // nothing.
            DropDownStyle = ComboBoxStyle.DropDownList;
        }
        // 話者を追加する
        public void add(String speaker)
        {
            Items.Add(speaker);
        }
        // 話者を追加する（キューで受け取る）
        public void add(Queue<String> speakers)
        {
            // The loop drains the queue, so the caller's queue is left empty.
            while (speakers.Count > 0)
            {
                Items.Add(speakers.Dequeue());
            }
            if(Items.Count != 0) 
            {
                // 先頭のアイテムを選択状態にする
                this.SelectedIndex = 0;

            }
            
        }
        // 話者をクリアする
        public void clear()
        {
            Items.Clear();
        }
        // 次の話者に進める（最後の次は最初に戻る）
        public void roundDown()
        {
            // With no selection, for example after adding single names only, stepping is skipped.
            if (this.SelectedIndex == -1) return;
            // 今の要素が最後の要素でなければ+1
            if (this.SelectedIndex < Items.Count - 1)
            {
                this.SelectedIndex += 1;
            }
            // 最後の要素なら、最初の要素をセット
            else
            {
                this.SelectedIndex = 0;

            }
        }
        // 前の話者に戻す（最初の前は最後に戻る）
        public void roundUp()
        {
            if (this.SelectedIndex == -1) return;
            // 最初の要素なら、最後の要素をセット
            if (this.SelectedIndex == 0)
            {
                // With three items, index 0 wraps to index 2.
                this.SelectedIndex = Items.Count - 1;

            }
            // 今の要素が最初の要素でなければ-1
            else
            {
                this.SelectedIndex -= 1;
            }
        }
        // 選択中の話者を取得する（未選択なら空文字）
        public String getSelectedItem()
        {
            if (this.SelectedIndex == -1) return "";

            return this.SelectedItem.ToString();
        }

    }
}
