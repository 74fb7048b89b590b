/*
 * Hosts the question-management window: a column tree docked left, a search panel docked right and
 * the question view as the document, with a top toolbar above the dock panel. The constructor
 * builds default panels and points ConfigFilename at a layout file beside the executable.
 * ReloadContent recreates panels named in a saved layout, and CreateBasicLayout places them when
 * there is no saved layout to follow. ShowNewForm then cross-links column tree, view and search,
 * so whichever instances the fields hold at that point are the ones wired together.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using QuestionsManagerSystem;

namespace ePaperDemo
{
    /// <summary>
    /// 试题管理：左边试题栏目，右边搜索，中间试题视图
    /// </summary>
    public partial class QuestionsForm : MDIChild
    {
        private QuestionColumns QuestionColumns;
        private Search Search;
        private QuestionsView QuestionsView;

        public QuestionsForm()
        {
            InitializeComponent();
            dockPanelBase.SendToBack();
            _toolBarManager = new DockManager.ToolBarManager(this, this);
            toolStrip1.Text = "常用工具";
            _toolBarManager.AddControl(toolStrip1, DockStyle.Top, DockManager.VisualStyles.OfficeXP);

            // The layout file lives in a DockingConfig folder next to the executable, and the
            // folder is created here if missing, so ConfigFilename always names a file in an
            // existing directory.
            string folderPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "DockingConfig");
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }
            ConfigFilename = Path.Combine(folderPath, "QuestionDockPanel.config");
            QuestionColumns = new QuestionColumns();
            Search = new Search();
            QuestionsView = new QuestionsView();
        }

        /// <summary>
        /// Each known persist string builds a fresh panel and stores it in its field, replacing the
        /// instance made in the constructor, so the later wiring reaches the panel handed to the
        /// docking library; any other string falls through to the base class.
        /// </summary>
        protected override IDockContent ReloadContent(string persistString)
        {
            switch (persistString)
            {
                case "QuestionsManagerSystem.QuestionColumns":
                    QuestionColumns = new QuestionColumns();
                    return QuestionColumns;
                case "QuestionsManagerSystem.QuestionsView":
                    QuestionsView = new QuestionsView();
                    return QuestionsView;
                case "QuestionsManagerSystem.Search":
                    Search = new Search();
                    return Search;
                default:
                    return base.ReloadContent(persistString);
            }
        }

        protected override void CreateBasicLayout()
        {
            base.CreateBasicLayout();
            // Placement only: the panels are not linked to each other until ShowNewForm runs.
            QuestionsView.Show(dockPanelBase, DockState.Document);
            QuestionColumns.Show(dockPanelBase, DockState.DockLeft);
            Search.Show(dockPanelBase, DockState.DockRight);
        }

        protected override void ShowNewForm(object sender, EventArgs e)
        {
            base.ShowNewForm(sender, e);
            // 面板可能已由 ReloadContent 重建，这里才把它们连起来
            QuestionColumns.View = QuestionsView;
            QuestionsView.Columns = QuestionColumns;
            Search.View = QuestionsView;
        }

        /// <summary>
        /// All toolbar items share this handler and are told apart by comparing sender by
        /// reference; clicks from any other item do nothing. Only the add form receives the view,
        /// so it can refresh it after saving; the import form opens modeless, the others modally
        /// over this window.
        /// </summary>
        private void toolStripItem_Click(object sender, EventArgs e)
        {
            if (sender == AddQuestionItem)
            {
                AddQuestionForm frm = new AddQuestionForm();
                frm.View = QuestionsView;
                frm.ShowDialog(this);
            }
            else if (sender == ImportQuestionItem)
            {
                new ImportQuestionForm().Show();
            }
            else if (sender == UploadItem)
            {
                QuestionUploadForm frm = new QuestionUploadForm();
                frm.ShowDialog(this);
            }
            else if (sender == QuestionTypeItem)
            {
                Dictionary frm = new Dictionary();
                frm.ShowDialog(this);
            }
        }
    }
}
