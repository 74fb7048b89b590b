/*
 * Shows a dialog of tabbed special-character lists and reports the user's choice through the
 * SpecialCharExcute event. A single list view, built in code, is filled and moved onto whichever
 * tab is selected, and each non-space character of that tab's literal becomes one item. Picking an
 * item previews it in the large label. Submit and Cancel raise the event first, and the form
 * closes only if no handler sets Handled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    public partial class CharForm:Form
    {

        /// <summary>
        /// Dispose releases this container only when it is not null; nothing shown here assigns it,
        /// so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Private key for the inherited Events list. Add, remove and raise all use the same
        /// instance, so handlers are kept per form.
        /// </summary>
        private Object SpecialCharObj = new Object();

        public CharForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent. The list view is built here but placed on no tab
            // until BindGridSource adds it to one.
            LoadListView();
        }

        private void LoadListView()
        {
            this.MainlistView = new ListView();
            this.MainlistView.Alignment = ListViewAlignment.Left;
            this.MainlistView.Dock = DockStyle.Fill;
            this.MainlistView.LabelWrap = false;
            this.MainlistView.Location = new System.Drawing.Point(3, 3);
            this.MainlistView.MultiSelect = false;
            this.MainlistView.Name = "MainlistView";
            this.MainlistView.Size = new System.Drawing.Size(187, 176);
            this.MainlistView.TabIndex = 3;
            this.MainlistView.UseCompatibleStateImageBehavior = false;
            this.MainlistView.View = View.List;
            // Keeps the list view's default font family and sets it to 10 point bold.
            this.MainlistView.Font = new Font(MainlistView.Font.FontFamily, 10.0f, FontStyle.Bold);
            this.MainlistView.SelectedIndexChanged += new System.EventHandler(this.MainlistView_SelectedIndexChanged);
        }

        private void CharForm_Load(object sender, EventArgs e)
        {
            // The designer leaves tab index 0 selected, so the first fill is done here by hand
            // with that tab's tag.
            BindGridSource("BDFH");
        }

        private void btn_Submit_Click(object sender, EventArgs e)
        {
            // One args object is reused for every selected item. MultiSelect is false, so the loop
            // runs at most once.
            SpecialCharActionArgs t = new SpecialCharActionArgs();
            ListView.SelectedListViewItemCollection sic = this.MainlistView.SelectedItems;
            foreach (ListViewItem item in sic)
            {
                t.Selecteditem = item;
                t.SpecialString = item.Text;
                OnSpecialCharExcute(this, t);
            }
            // If nothing is selected no handler runs, so Handled keeps the value the new args
            // object starts with.
            if (t.Handled)
                return;

            this.DialogResult = DialogResult.OK;
            this.Close();
             
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // A null item and an empty string tell handlers this event came from Cancel, not
            // Submit.
            SpecialCharActionArgs t = new SpecialCharActionArgs();
            t.Selecteditem = null;
            t.SpecialString = "";
            OnSpecialCharExcute(this, t);
            // A handler that sets Handled keeps the dialog open.
            if (t.Handled)
                return;

            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void MainTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage t = this.MainTab.SelectedTab;
            if (t != null)
            {
                // Every designer tab has a Tag, and BindGridSource switches on it.
                String key=t.Tag.ToString();
                BindGridSource(key);
            }
        }

        private void BindGridSource(String TabTag)
        {
            // The list is cleared before the switch, so an unmatched tag leaves the list empty on
            // the page it last sat on.
            this.MainlistView.Items.Clear();
            string FHstring = string.Empty;
            // ToUpper makes the tag match case-insensitive.
            switch (TabTag.ToUpper())
            {
                case "BDFH" :
                    FHstring += "， 。 、 【 】 〖 〗 ｛ ｝ ︰ … ‥ ‖ ′ ‵ · 『 』 ﹃ ﹄ ﹁ ﹂ 「 」 ︹ ︺ ︿ ﹀ ︽ ︾ ︻ ︼ ︷ ︸ ︵ ︶ ﹏ 〈 〉 ﹙ ﹚ （ ） ( ) 〝 〞 ˋ ˊ «  »";
                     // Each UTF-16 char but the separating spaces becomes its own item. A character
                     // outside the Basic Multilingual Plane would split into two halves. The same applies to
                     // every case below.
                     char[] itemsBD = FHstring.ToCharArray(); 
                     for(int i=0;i<itemsBD.Length;i++)
                     {
                         char singleChar=itemsBD[i];
                         if (singleChar == ' ') continue;
                         ListViewItem item=new ListViewItem(singleChar.ToString());
                         this.MainlistView.Items.Add(item);
                      }
                   // Adding the same ListView to another page's Controls moves it off its old
                   // parent, so one control serves all six tabs.
                   this.tabPageBD.Controls.Add(this.MainlistView);
                break;
                case "TSFH":
                  FHstring+="※ ↑ ↓ → ← ↖ ↗ ↙ ↘ ◆ ◇ ▲ △ ■ □ ● ○ 〇 ▼ ▽ ★ ☆ § ⊕ ♀ ♂ ∥ 〃 〓 ＃ ＠ ＆ ＊  ﹟ ﹠ ﹡ 〃 ㊣ ℅ ˉ ￣ ＿ ﹉ ﹊ ﹍ ﹎";
                  // The escaped private-use code points are added as items like any other
                  // character.
                  FHstring+="﹋ ﹌ ∣ ／ ＼ ∕ ﹨ ℡  ╱ ╲ ╳  ▔ ◢ ◣ ◤ ◥ ★ ☆ ☉ 〆 〇  〒 〓 〡 〢 〣 〤 〥 〦 〧 〨 〩 ㈱ ㊣ \uE7E7 \uE7E8 \uE7E9 \uE7EA \uE7EB \uE7EC \uE7ED \uE7EE \uE7EF \uE7F0";
                  FHstring+="\uE7F1 \uE7F2 \uE7F3 ︰ ﹉ ﹊ ﹋ ﹍ ﹎ ﹏ ～ \uE801 \uE802 \uE803 \uE804 \uE805 ╭ ╮ ╯ ╰ ▓ ► ◄ ▒ ░ ▣ ▤ ▥ ▦ ▧ ▨ ▩ © ® ℡\uE7F1 \uE7F2 \uE7F3 ︰ ﹉ ﹊ ﹋ ﹍ ﹎ ﹏ ～ \uE801 \uE802 \uE803 \uE804 \uE805 ╭ ╮ ╯ ╰ ▓ ► ◄ ▒ ░ ▣ ▤ ▥ ▦ ▧ ▨ ▩ © ® ℡";
                  // No space separates this literal from the one before, but that changes nothing
                  // for the same reason.
                  FHstring+="♯ ♫ ♬ ♪ ♩ ♭ ♮";
                  FHstring+="◘ ◙ ◈ ☎ ☏ ☪ ♈ ♨ ₪ ¤ 큐 ☜ ☞ ☎ ☏ ⊙ ◎ ☺ ☻ ☇ ☈ ☉ ☊ ☋ ☌ ☍ ☑ ☒ ☢ ☸ ☹ ☺ ☻ ☼ ☽ ☾ ♠ ♡ ♢ ♣ ♤ ♥ ♦ ♧ ♨ ✙ ✈";
                  FHstring+="✉ ✌ ✁ ✎ ✐ ❀ ✰ ❁ ❤ ❥ ❦ ❧ ➳ ➽ ™ ✿ ♥ 〒 ↂ ♟ ☼ ☀ ✗ ✘ ✚ ✪ ✣ ✤ ✥ ✦ ✧ ✩ ✫ ✬ ✭ ✮ ✯ ✰ ✱ ✲ ✳ ❃ ❂";
                  FHstring+="❁ ❀ ✿ ✾ ✽ ✼ ✻ ✺ ✹ ✸ ✷ ✶ ✵ ✴ ❄ ❅ ❆ ❇ ⁂ ❣ ● ∈ ⊹ ⊱ ⋛ ⋋ ⋌ ⋚ ⊰ ⊹ 彡 ➸ ❝ ❞ ﹌ ☁ ₪ ¡ Þ ✱ ௫ ◎ ☂ ";
                  FHstring+="▁ ▂ ▃ ▄ ▅ ▆ ▇ █ ▉ ▊ ▋ ▌ ▍ ▎ ▏ ";
                  char[] itemsTSBD = FHstring.ToCharArray();
                  for (int i = 0; i < itemsTSBD.Length; i++)
                  {
                      char singleChar = itemsTSBD[i];
                      if (singleChar == ' ') continue;
                      ListViewItem item = new ListViewItem(singleChar.ToString());
                      this.MainlistView.Items.Add(item);
                  }
                 this.tabPageTS.Controls.Add(this.MainlistView);
                break;
                case "SXFH":
                    // Unlike the first two cases, this one assigns instead of appending. Both work
                    // because FHstring starts empty.
                    FHstring = "‰ ﹪ × ＋ － ÷ ≈ ≡ ≠ ＝ ≤ ≥ ＜ ＞ ≮ ≯ ∷ ： ± ／ ∫ ∮ ∝ ∞ ∧ ∨ ∑ ∏ ∪ ∩ ∈ ∵ ∴ ⊥ ∥ ∠ ⌒ ⊙ ≌ ∽ √ ≦ ≧ ≒ ≡ ﹢ ﹣ ﹤ ﹥ ﹦ ～ ∟ ⊿ ㏒ ㏑ 兀";
                    char[] itemsSXFH = FHstring.ToCharArray();
                    for (int i = 0; i < itemsSXFH.Length; i++)
                    {
                        char singleChar = itemsSXFH[i];
                        if (singleChar == ' ') continue;
                        ListViewItem item = new ListViewItem(singleChar.ToString());
                        this.MainlistView.Items.Add(item);
                    }
                    this.tabPageSX.Controls.Add(this.MainlistView);
                    break;
                case "DWFH":
                    // There are no separators here, so every character becomes an item. For
                    // example "°′″" yields three items.
                    FHstring = "°′″＄￥〒￠￡％＠℃℉﹩﹪‰﹫㏕㎜㎝㎞㏎㎡㎎㎏㏄°○¤";
                    char[] itemsDW = FHstring.ToCharArray();
                    for (int i = 0; i < itemsDW.Length; i++)
                    {
                        char singleChar = itemsDW[i];
                        if (singleChar == ' ') continue;
                        ListViewItem item = new ListViewItem(singleChar.ToString());
                        this.MainlistView.Items.Add(item);
                    }
                    this.tabPageDW.Controls.Add(this.MainlistView);
                    break;
                case "SZFH":
                    // "⑩⒈" gives two items because spaces are only skipped, never needed.
                    FHstring = "① ② ③ ④ ⑤ ⑥ ⑦ ⑧ ⑨ ⑩⒈ ⒉ ⒊ ⒋ ⒌ ⒍ ⒎ ⒏ ⒐ ⒑ ⒒ ⒓ ⒔ ⒕ ⒖ ⒗ ⒘ ⒙ ⒚ ⒛";
                    FHstring+= "⑴ ⑵ ⑶ ⑷ ⑸ ⑹ ⑺ ⑻ ⑼ ⑽ ⑾ ⑿ ⒀ ⒁ ⒂ ⒃ ⒄ ⒅ ⒆ ⒇";
                    FHstring += "㈠ ㈡ ㈢ ㈣ ㈤ ㈥ ㈦ ㈧ ㈨ ㈩Ⅰ Ⅱ Ⅲ Ⅳ Ⅴ Ⅵ Ⅶ Ⅷ Ⅸ Ⅹ Ⅺ Ⅻⅰ ⅱ ⅲ ⅳ ⅴ ⅵ ⅶ ⅷ ⅸ ⅹ";
                    FHstring += "Ⓐ Ⓑ Ⓒ Ⓓ Ⓔ Ⓕ Ⓖ Ⓗ Ⓘ Ⓙ Ⓚ Ⓛ Ⓜ Ⓝ Ⓞ Ⓟⓐ ⓑ ⓒ ⓓ ⓔ ⓕ ⓖ ⓗ ⓠ ⓡ ⓢ ⓣ ⓤ ⓥ ⓦ ⓧ";
                    char[] itemsSZFH = FHstring.ToCharArray();
                    for (int i = 0; i < itemsSZFH.Length; i++)
                    {
                        char singleChar = itemsSZFH[i];
                        if (singleChar == ' ') continue;
                        ListViewItem item = new ListViewItem(singleChar.ToString());
                        this.MainlistView.Items.Add(item);
                    }
                    this.tabPageSZ.Controls.Add(this.MainlistView);
                    break;
                case "PYFH":
                    // The pinyin letters are written together with no spaces, so each one becomes
                    // an item.
                    FHstring = "āáǎàōóǒòēéěèīíǐìūúǔùǖǘǚǜüêɑ\uE7C7ńň\uE7C8ɡ";
                    char[] itemsPYFH = FHstring.ToCharArray();
                    for (int i = 0; i < itemsPYFH.Length; i++)
                    {
                        char singleChar = itemsPYFH[i];
                        if (singleChar == ' ') continue;
                        ListViewItem item = new ListViewItem(singleChar.ToString());
                        this.MainlistView.Items.Add(item);
                    }
                    this.tabPagePY.Controls.Add(this.MainlistView);
                    break;
                   
            }
        }

        private void MainlistView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the last selected item's text stays in the label. When the selection is cleared
            // the loop does not run and the label keeps its old character.
            ListView.SelectedListViewItemCollection sic = this.MainlistView.SelectedItems;
            foreach (ListViewItem item in sic)
            {
               this.txtInfo.Text = item.Text;
            }
            
        }

    }
}
