/*
 * Drives the dictionary editors of the question, paper and resource modules through their named
 * controls. Each test checks what the type list box and the item tree show, and what ends up in
 * BIZ_NRM_DICTIONARY. Every test starts from the database set up by TestDb.Create in the
 * constructor. The helpers read and select entries by display text, so a renamed control field or
 * a changed seed name makes the lookups throw. Most tests end by asserting that Ui.Messages is
 * empty or holds the expected texts.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using Xunit;

namespace Tests
{
    public class DictionaryTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts from the database
        /// TestDb.Create sets up. The seeded types and items listed in the assertions depend on
        /// that setup.
        /// </summary>
        public DictionaryTests()
        {
            TestDb.Create();
        }

        /// <summary>
        /// Creates and shows the form, then calls Ui.Pump before returning it, so the tests read
        /// its controls only after that call.
        /// </summary>
        static T Open<T>() where T : Form, new()
        {
            T form = new T();
            form.Show();
            Ui.Pump();
            return form;
        }

        /// <summary>
        /// Calls ToString on each list box item and keeps display order, so the assertions compare
        /// both the names and their order.
        /// </summary>
        static string[] Types(Form form)
        {
            return Ui.Field<ListBox>(form, "LsbDictionaryType").Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        /// <summary>
        /// Selects a type by its display text. When the name is absent, IndexOf gives -1, and
        /// setting SelectedIndex to -1 clears the selection instead of failing.
        /// </summary>
        static void ChooseType(Form form, string name)
        {
            ListBox types = Ui.Field<ListBox>(form, "LsbDictionaryType");
            types.SelectedIndex = Types(form).ToList().IndexOf(name);
        }

        /// <summary>
        /// Looks up the item tree by field name on every call instead of caching it.
        /// </summary>
        static TreeView Items(Form form)
        {
            return Ui.Field<TreeView>(form, "tViewDictionaryItems");
        }

        /// <summary>
        /// Lists only top-level nodes. Items nested under an item are reached through that node's
        /// Nodes collection.
        /// </summary>
        static string[] ItemNames(Form form)
        {
            return Items(form).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        /// <summary>
        /// First throws when no top-level node has this text, so a misspelt or already deleted item
        /// fails the test at the selection step.
        /// </summary>
        static void ChooseItem(Form form, string name)
        {
            Items(form).SelectedNode = Items(form).Nodes.Cast<TreeNode>().First(n => n.Text == name);
        }

        [Fact]
        public void TypesAreAddedRenamedAndDeletedInTheirEditor()
        {
            Ui.Run(() =>
            {
                Form questions = Open<QuestionsManagerSystem.Dictionary>();
                // The question editor starts with four seeded types, in this order.
                Assert.Equal(new[] { "题型", "题型难度", "一级编号", "二级编号" }, Types(questions));
                Ui.Field<TextBox>(questions, "tBoxDictionaryType").Text = "年级";
                // Adding appends the typed name and selects it. It is stored with code 000007 and
                // COL_NRM_ModuleIndex 2, as the next two checks require.
                Ui.Click(questions, "BtnAddType");
                Assert.Equal(new[] { "题型", "题型难度", "一级编号", "二级编号", "年级" }, Types(questions));
                Assert.Equal("年级", Ui.Field<ListBox>(questions, "LsbDictionaryType").SelectedItem.ToString());
                Assert.Equal("年级", TestDb.Scalar("Select COL_NRM_NAME From BIZ_NRM_DICTIONARY Where COL_NRM_CODE = '000007' And COL_NRM_ModuleIndex = 2"));

                Ui.Field<TextBox>(questions, "tBoxDictionaryType").Text = "学段";
                // Modify renames the selected type in place. A newly opened question editor shows
                // the new name, but the paper editor does not list it, so each editor keeps its
                // own types.
                Ui.Click(questions, "BtnModifyType");
                Assert.Equal("学段", Types(questions).Last());
                Assert.Equal("学段", Types(Open<QuestionsManagerSystem.Dictionary>()).Last());
                Assert.DoesNotContain("学段", Types(Open<PaperManagerSystem.PaperProperty>()));

                // The like '000007%' count also requires that no row coded below the deleted type
                // is left behind.
                Ui.Click(questions, "BtnDeteleType");
                Assert.DoesNotContain("学段", Types(questions));
                Assert.Equal(0, TestDb.Scalar("Select Count(*) From BIZ_NRM_DICTIONARY Where COL_NRM_CODE like '000007%'"));
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void ItemsAreAddedRenamedMovedAndDeletedWithinTheirType()
        {
            Ui.Run(() =>
            {
                // The paper editor lists its own three types. 一级编号 appears here too, and its items
                // carry codes beginning 000003.
                Form papers = Open<PaperManagerSystem.PaperProperty>();
                Assert.Equal(new[] { "一级编号", "二级编号", "试卷模板" }, Types(papers));
                ChooseType(papers, "一级编号");
                TextBox name = Ui.Field<TextBox>(papers, "tBoxDictionaryItems");
                name.Text = "甲、乙、丙";
                // The new item gets the next code under the type, 000003000007, which the rename
                // check reads back.
                Ui.Click(papers, "BtnAddItem");
                ChooseItem(papers, "甲、乙、丙");
                name.Text = "A、B、C";
                Ui.Click(papers, "BtnModifyItem");
                Assert.Equal("A、B、C", TestDb.Scalar("Select COL_NRM_NAME From BIZ_NRM_DICTIONARY Where COL_NRM_CODE = '000003000007'"));

                ChooseItem(papers, "1、2、3");
                // button1 moves the selected item up one place. 1、2、3 becomes first, and its
                // COL_NRM_ORDERNO takes 000003000001 while its COL_NRM_CODE stays 000003000002, so
                // order is kept apart from the code.
                Ui.Click(papers, "button1");
                Assert.Equal("1、2、3", ItemNames(papers)[0]);
                Assert.Equal("000003000001", TestDb.Scalar("Select COL_NRM_ORDERNO From BIZ_NRM_DICTIONARY Where COL_NRM_CODE = '000003000002'"));
                ChooseItem(papers, "I、II、III");
                // button2 moves the selected item down one place.
                Ui.Click(papers, "button2");
                // Switching to another type and back reloads the tree, so the expected list is the
                // stored order: 1、2、3 up one place, I、II、III down past (I)、(II)、(III), and the new
                // A、B、C last.
                ChooseType(papers, "二级编号");
                ChooseType(papers, "一级编号");
                Assert.Equal(new[] { "1、2、3", "一、二、三", "(1)、(2)、(3)", "(I)、(II)、(III)", "I、II、III", "(一)、(二)、(三)", "A、B、C" }, ItemNames(papers));
                // The same names under 二级编号 keep their order.
                Assert.Equal(0, TestDb.Scalar("Select Count(*) From BIZ_NRM_DICTIONARY Where COL_NRM_CODE like '000004%' And COL_NRM_ORDERNO <> COL_NRM_CODE"));

                ChooseItem(papers, "A、B、C");
                // Deleting removes the item from the tree, and the count by name requires that no
                // row with that name remains anywhere in the table.
                Ui.Click(papers, "BtnDeleteItem");
                Assert.DoesNotContain("A、B、C", ItemNames(papers));
                Assert.Equal(0, TestDb.Scalar("Select Count(*) From BIZ_NRM_DICTIONARY Where COL_NRM_NAME = 'A、B、C'"));
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void ItemsOfAnItemLoadBelowItAndMoveAmongThemselves()
        {
            // Seeds two children under the item coded 000003000002 and one grandchild under the
            // first child. Each code is six digits longer than its parent's, and each order number
            // equals its code.
            TestDb.Scalar("Insert into BIZ_NRM_DICTIONARY (COL_NRM_CODE, COL_NRM_NAME, COL_NRM_ORDERNO) Values ('000003000002000001', '1.1、1.2', '000003000002000001'), ('000003000002000002', '1-1、1-2', '000003000002000002'), ('000003000002000001000001', '1.1.1', '000003000002000001000001')");
            Ui.Run(() =>
            {
                Form questions = Open<QuestionsManagerSystem.Dictionary>();
                Ui.Field<TextBox>(questions, "tBoxDictionaryType").Text = "年级";
                // With no type selected, Modify must give exactly one message: 请选择一种字典类型。
                Ui.Click(questions, "BtnModifyType");
                Assert.Equal(new[] { "请选择一种字典类型。" }, Ui.Messages);

                ChooseType(questions, "一级编号");
                // Top-level items load in stored order, and each child loads as a node under its
                // parent, down to the grandchild.
                Assert.Equal(new[] { "一、二、三", "1、2、3", "(1)、(2)、(3)", "I、II、III", "(I)、(II)、(III)", "(一)、(二)、(三)" }, ItemNames(questions));
                TreeNodeCollection below = Items(questions).Nodes[1].Nodes;
                Assert.Equal(new[] { "1.1、1.2", "1-1、1-2" }, below.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("1.1.1", below[0].Nodes.Cast<TreeNode>().Single().Text);
                // Moving the second child up reorders only that level. The six top-level nodes
                // stay as they were.
                Items(questions).SelectedNode = below[1];
                Ui.Click(questions, "button1");
                Assert.Equal(new[] { "1-1、1-2", "1.1、1.2" }, below.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(6, Items(questions).Nodes.Count);

                ChooseItem(questions, "1、2、3");
                // Deleting a parent removes its whole subtree: the like '000003000002%' count
                // covers both children and the grandchild. Unlike the deletes in the other tests,
                // this one is expected to produce one message.
                Ui.Click(questions, "BtnDeleteItem");
                Assert.Equal(5, Items(questions).Nodes.Count);
                Assert.Equal(0, TestDb.Scalar("Select Count(*) From BIZ_NRM_DICTIONARY Where COL_NRM_CODE like '000003000002%'"));
                Assert.Single(Ui.Messages);
            });
        }

        [Fact]
        public void AnItemInUseIsKeptAndAnUnusedOneDeleted()
        {
            // Each seeded row refers to dictionary items by code: a question, a paper and a
            // resource. The loop below tries to delete one such item and its type in each editor.
            TestDb.Scalar("Insert into BIZ_NRM_QUESTIONS (COL_NRM_QUESNUM, COL_NRM_TYPE, COL_NRM_DIFFICULTY) Values ('1', '000001000001', '000002000002')");
            TestDb.Scalar("Insert into BIZ_NRM_PAPER (COL_NRM_PAPERNAME, COL_NRM_TYPE) Values ('期中', '000005000001')");
            TestDb.Scalar("Insert into BIZ_NRM_Resource (COL_NRM_Name, COL_NRM_TYPE) Values ('课文', '000006000001')");
            Ui.Run(() =>
            {
                Form questions = Open<QuestionsManagerSystem.Dictionary>(), papers = Open<PaperManagerSystem.PaperProperty>();
                Form resources = Open<ResourceManageSystem.Dictoinary>();
                Assert.Equal(new[] { "资源类型" }, Types(resources));
                // For each editor, deleting the referenced item and then its type must leave both
                // still listed.
                foreach (var use in new[] { new { Form = questions, Type = "题型难度", Item = "中" }, new { Form = papers, Type = "试卷模板", Item = "A4带密封线" }, new { Form = resources, Type = "资源类型", Item = "文档" } })
                {
                    ChooseType(use.Form, use.Type);
                    ChooseItem(use.Form, use.Item);
                    Ui.Click(use.Form, "BtnDeleteItem");
                    Assert.Contains(use.Item, ItemNames(use.Form));
                    Ui.Click(use.Form, "BtnDeteleType");
                    Assert.Contains(use.Type, Types(use.Form));
                }
                // Three editors with two refused deletes each give six messages but only two
                // distinct texts. Distinct keeps first-appearance order, so the order of the two
                // texts is checked as well.
                Assert.Equal(new[] { "资源类型被引用，无法删除！", "字典被引用，不能删除字典！" }, Ui.Messages.Distinct());
                Assert.Equal(6, Ui.Messages.Count);
                Ui.Messages.Clear();

                // The unreferenced 视频 is deleted without a message, and the remaining resource
                // items keep their order.
                ChooseItem(resources, "视频");
                Ui.Click(resources, "BtnDeleteItem");
                Assert.Equal(new[] { "文档", "图片", "音频", "课件" }, ItemNames(resources));
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void TheEditorsShowTheirButtonsInsideTheWindowAndUncovered()
        {
            Ui.Run(() =>
            {
                // In each of the three editors, the type text box and the six buttons must lie
                // inside the client area and must not overlap groupBox1. Bounds are relative to
                // each control's parent, so the check assumes these controls and groupBox1 sit
                // directly on the form.
                foreach (Form form in new Form[] { Open<QuestionsManagerSystem.Dictionary>(), Open<PaperManagerSystem.PaperProperty>(), Open<ResourceManageSystem.Dictoinary>() })
                {
                    Rectangle types = Ui.Field<GroupBox>(form, "groupBox1").Bounds;
                    foreach (string name in new[] { "tBoxDictionaryType", "BtnAddType", "BtnModifyType", "BtnDeteleType", "BtnAddItem", "BtnModifyItem", "BtnDeleteItem" })
                    {
                        Rectangle bounds = Ui.Field<Control>(form, name).Bounds;
                        Assert.True(form.ClientRectangle.Contains(bounds), form.Text + " " + name);
                        Assert.False(types.IntersectsWith(bounds), form.Text + " " + name);
                    }
                }
            });
        }
    }
}
