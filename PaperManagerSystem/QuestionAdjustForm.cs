/*
 * Shows a paper's structure as a tree of question-type nodes under a single root, each holding
 * question-number leaves, and previews the clicked question's content and answer from the
 * database. The tree is first built from the dictionary given to the constructor and can be
 * rebuilt from HandPapersForm.quesNumList or AutoPapersForm.quesNumList.
 * ChooseQuestionForm.CreatPaperType picks between those two lists and is re-read on every add,
 * delete and save. Deleting edits both the tree and the chosen list at once. Moving only reorders
 * tree nodes, so the new order reaches the list only when button3 rebuilds it from RootNode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Common;
namespace PaperManagerSystem
{
    public partial class QuestionAdjustForm : Form
    {
        /// <summary>
        /// LookQuestion is the only method here that queries through this connection.
        /// </summary>
        DataService data = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);
        /// <summary>
        /// Static, so it is shared by every instance of the form and refilled from scratch by each
        /// constructor call; it maps each question type to how many numbers it had on entry.
        /// </summary>
        public static Dictionary<string, int> QuesCountDic = new Dictionary<string, int>();
        /// <summary>
        /// Holds the question types in the key order of the dictionary passed to the constructor.
        /// </summary>
        public static List<string> itemslist = new List<string>();
        public static string QUESNUM = null;
        public static StringBuilder AddQuesCodeList = new StringBuilder();

        /// <summary>
        /// Only NodeMouseClick sets this, so a node reached by keyboard selection is previewed but
        /// is not the node BtnUp and BtnDown move.
        /// </summary>
        TreeNode SelectNode = null;
        protected static int DataGridRowsCount = 0;
        DataTable quesTable = new DataTable();
        int QuestionRowIndex = 0;
        TreeNode RootNode = new TreeNode("试卷结构");
        /// <summary>
        /// The move buttons reorder children inside this node, so it must be the parent recorded
        /// with SelectNode.
        /// </summary>
        TreeNode SelectParent_QuesType = null;
        public static StringBuilder LastCodeQues = new StringBuilder();
        /// <summary>
        /// The static collections are cleared before filling, so a second form does not add to the
        /// first form's counts; keys cannot repeat because they come from a dictionary.
        /// </summary>
        public QuestionAdjustForm(Dictionary<string, List<string>> QuesNumDic)
        {
            InitializeComponent();
            itemslist.Clear();
            QuesCountDic.Clear();
            foreach (string QuesType in QuesNumDic.Keys)
            {
                itemslist.Add(QuesType);
                QuesCountDic.Add(QuesType, QuesNumDic[QuesType].Count);
            }
            #region
            try
            {
                treeView1.Nodes.Clear();
            }
            catch
            {
            }
            treeView1.ImageList = IconList.ImageList;
            // RootNode is the form's own field, so LoadList and button3 work on this same node
            // rather than on treeView1.Nodes.
            treeView1.Nodes.Add(RootNode);
            foreach (string item in QuesNumDic.Keys)
            {
                TreeNode newNode = new TreeNode(item);
                RootNode.Nodes.Add(newNode);//将试题类型加入RootNode结点中
                foreach (string items in QuesNumDic[item])
                {
                    newNode.Nodes.Add(items);//将各试题类型的试题题号加入该试题类型的结点中
                }
            }
            treeView1.ExpandAll();
            #endregion
        }

        private void QuestionAdjustForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The tree is rebuilt only when the dialog returns OK, and only from the list named by
        /// CreatPaperType; any other mode value leaves the tree as it was.
        /// </summary>
        private void BtnChooseQues_Click(object sender, EventArgs e)
        {
            ChooseQuestionForm find = new ChooseQuestionForm();
            if (find.ShowDialog() == DialogResult.OK)
            {
                if (ChooseQuestionForm.CreatPaperType == "手动出卷")
                {
                    LoadList(HandPapersForm.quesNumList);
                }
                else if (ChooseQuestionForm.CreatPaperType == "自动出卷")
                {
                    LoadList(AutoPapersForm.quesNumList);
                }
            }
        }

        /// <summary>
        /// 查看指定试题的试题内容
        /// </summary>
        /// <param name="QuesNum">试题编号</param>
        private void LookQuestion(string QuesNum)
        {
            try
            {
                // Doubling single quotes keeps a number that contains an apostrophe inside the
                // quoted SQL literal; a null number stays null and concatenates as an empty
                // string.
                string safeQuesNum = QuesNum == null ? null : QuesNum.Replace("'", "''");
                // Content and answer come from two separate scalar queries on the same
                // COL_NRM_QUESNUM.
                object objQuesCont = data.ExcuteScalar("select COL_NRM_RTFCONTENT from BIZ_NRM_QUESTIONS where COL_NRM_QUESNUM = '" + safeQuesNum + "'");
                object objAnsCont = data.ExcuteScalar("select COL_NRM_ANSWER from BIZ_NRM_QUESTIONS where COL_NRM_QUESNUM = '" + safeQuesNum + "'");
                // If either result is null, ToString throws, and text that is not valid RTF makes
                // the Rtf setter throw; both cases fall into the catch.
                RbxQuesLook.Rtf = objQuesCont.ToString();
                richTextBox1.Rtf = objAnsCont.ToString();
            }
            catch
            {
                // On any failure both preview boxes are emptied, so no text from an earlier
                // question is left on screen.
                richTextBox1.Text = "";
                RbxQuesLook.Rtf = "";
            }
        }

        /// <summary>
        /// Only a node without children counts as a question; the question is removed from the list
        /// stored under its parent's text, then from the tree.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            List<string> DelQues = new List<string>();
            string QuesNum;
            if (ChooseQuestionForm.CreatPaperType == "手动出卷")
            {
                if (treeView1.SelectedNode != null)
                {
                    if (treeView1.SelectedNode.Nodes.Count == 0)
                    {
                        QuesNum = treeView1.SelectedNode.Text;
                        DelQues.Add(QuesNum);
                        // The list entry is found through the parent node's text, so the type
                        // node's text must match a key of the chosen dictionary; List.Remove drops
                        // only the first matching number.
                        HandPapersForm.quesNumList[treeView1.SelectedNode.Parent.Text].Remove(QuesNum);
                        treeView1.SelectedNode.Remove();//删除该试题
                    }
                    else
                    {
                        MessageBox.Show("您选中了大题，无法删除大题！");
                    }
                }
                else
                {
                    MessageBox.Show("请在试题结构中选择要删除的试题题号！");
                }
            }
            else if (ChooseQuestionForm.CreatPaperType == "自动出卷")
            {
                if (treeView1.SelectedNode != null)
                {
                    if (treeView1.SelectedNode.Nodes.Count == 0)
                    {
                        QuesNum = treeView1.SelectedNode.Text;
                        DelQues.Add(QuesNum);
                        AutoPapersForm.quesNumList[treeView1.SelectedNode.Parent.Text].Remove(QuesNum);
                        treeView1.SelectedNode.Remove();//删除该试题
                    }
                    else
                    {
                        MessageBox.Show("您选中了大题，无法删除大题！");
                    }
                }
                else
                {
                    MessageBox.Show("请在试题结构中选择要删除的试题题号！");
                }
            }
        }

        /// <summary>
        /// The chosen list is rebuilt to mirror the tree: every type key is added first, then each
        /// key is filled with its leaf texts in tree order.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            TreeNode qt;
            TreeNode que;
            if (ChooseQuestionForm.CreatPaperType == "手动出卷")
            {
                try
                {
                    HandPapersForm.quesNumList.Clear();//清空手动出卷的所有原始值
                    foreach (TreeNode items in RootNode.Nodes)
                    {
                        qt = items;
                        // Two type nodes with the same text make Add throw; the catch then reports
                        // failure and leaves the dictionary only partly rebuilt.
                        HandPapersForm.quesNumList.Add(qt.Text, new List<string>());//将试题类型加入quesNumList字典中的Key值
                    }
                    foreach (TreeNode items in RootNode.Nodes)
                    {
                        qt = items;
                        if (HandPapersForm.quesNumList.ContainsKey(qt.Text))
                        {
                            foreach (TreeNode item in qt.Nodes)
                            {
                                que = item;
                                HandPapersForm.quesNumList[qt.Text].Add(que.Text);//将试题类型下的试题加入试题类型的Value值中
                            }
                        }
                    }
                    MessageBox.Show("试题调整成功！");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("试题调整失败！原因：" + ex.Message);
                }
            }
            else if (ChooseQuestionForm.CreatPaperType == "自动出卷")
            {
                try
                {
                    AutoPapersForm.quesNumList.Clear();//清空自动出卷的所有原始值
                    foreach (TreeNode items in RootNode.Nodes)
                    {
                        qt = items;
                        AutoPapersForm.quesNumList.Add(qt.Text, new List<string>());//将试题类型加入quesNumList字典中的Key值
                    }
                    foreach (TreeNode items in RootNode.Nodes)
                    {
                        qt = items;
                        if (AutoPapersForm.quesNumList.ContainsKey(qt.Text))
                        {
                            foreach (TreeNode item in qt.Nodes)
                            {
                                que = item;
                                AutoPapersForm.quesNumList[qt.Text].Add(que.Text);//将试题类型下的试题加入试题类型的Value值中
                            }
                        }
                    }
                    MessageBox.Show("试题调整成功！");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("试题调整失败！原因：" + ex.Message);
                }
            }
            // The form closes whether saving succeeded, failed or matched neither mode.
            this.Close();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 加载试卷结构的目录
        /// </summary>
        private void LoadList(Dictionary<string, List<string>> quesDic)
        {
            try
            {

                // Only the root's children are replaced, so the root node and its place in
                // treeView1 stay as they are; an exception is swallowed and can leave a partly
                // built tree.
                RootNode.Nodes.Clear();
                foreach (string item in quesDic.Keys)
                {
                    TreeNode newNode = new TreeNode(item);
                    RootNode.Nodes.Add(newNode);//加类型级结点
                    foreach (string items in quesDic[item])
                    {
                        newNode.Nodes.Add(new TreeNode(items));
                    }
                }
                treeView1.ExpandAll();
            }
            catch
            {
            }
        }
        /// <summary>
        /// A click on a new node runs this handler and AfterSelect, so LookQuestion can query twice
        /// for one click.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            SelectNode = e.Node;//选中的节点
            SelectParent_QuesType = e.Node.Parent;
            LookQuestion(e.Node.Text);
        }
        /// <summary>
        /// This also fires for keyboard selection, which previews the question without updating
        /// SelectNode.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string QuesNum = e.Node.Text;
            LookQuestion(QuesNum);
        }
        /// <summary>
        /// The node is moved up by taking the previous sibling out and reinserting it at the
        /// selected node's old index. For example, with children [A,B,C] and C selected at index 2,
        /// removing B gives [A,C], and inserting B at 2 gives [A,C,B]. If no node has been clicked
        /// yet, the exception is swallowed and nothing moves.
        /// </summary>
        private void BtnUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (SelectNode.Nodes.Count == 0)
                {
                    if (SelectNode != null && SelectNode.PrevNode != null)//如果当前结点不为空，而且当前节点的前一个结点不为空
                    {
                        TreeNode tn = SelectNode;
                        TreeNode tnn = SelectNode.PrevNode;

                        //选中节点的内容
                        string ntext = tn.Text;
                        int nindex = tn.Index;
                        //上一节点的内容
                        string ptext = tnn.Text;
                        int pindex = tnn.Index;

                        treeView1.SelectedNode = tn;//将treeView1中当前选中的节点设置为父节点中的tn
                        SelectParent_QuesType.Nodes.Remove(tnn);//删除父节点下的tnn
                        SelectParent_QuesType.Nodes.Insert(nindex, tnn);//在父节点中的tn之后插入tnn
                        treeView1.SelectedNode.Text = ntext;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The next sibling is taken out and reinserted at the selected node's index, which puts it
        /// before that node. For example, with [A,B,C] and A selected at index 0, removing B gives
        /// [A,C], and inserting B at 0 gives [B,A,C].
        /// </summary>
        private void BtnDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (SelectNode.Nodes.Count == 0)
                {
                    TreeNode tn = SelectNode;
                    TreeNode tnn = SelectNode.NextNode;
                    int TnIndex = tn.Index;
                    string tfirst = SelectNode.Text;
                    // On the last child this index is out of range and throws before any node is
                    // removed, so the catch leaves the tree unchanged.
                    string tlast = SelectParent_QuesType.Nodes[TnIndex + 1].Text;
                    treeView1.SelectedNode = tn;//将treeView1中当前选中的节点设置为父节点中的tn
                    SelectParent_QuesType.Nodes.Remove(tnn);//删除父节点下的tnn
                    SelectParent_QuesType.Nodes.Insert(TnIndex, tnn);//在父节点中的tn之前插入tnn
                }
            }
            catch
            {
            }
        }
    }
}
