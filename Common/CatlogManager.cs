/*
 * Provides a user control holding one tree view docked to fill it; derived classes override
 * InitCatlog to put nodes into that protected tree.
 */
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 目录树控件的基类：试卷栏目、资源目录、试题栏目的树都由它派生
    /// </summary>
    public class CatlogManager : UserControl
    {
        protected TreeView treeCatlog;

        public CatlogManager()
        {
            this.treeCatlog = new TreeView();
            this.treeCatlog.Dock = DockStyle.Fill;
            this.treeCatlog.Name = "treeCatlog";
            this.Controls.Add(this.treeCatlog);
        }

        /// <summary>
        /// 初始化目录树，由派生类填充节点
        /// </summary>
        public virtual void InitCatlog()
        {
        }
    }
}
