/*
 * Opens the paper management window: a top toolbar handled by a toolbar manager, plus three docked
 * panes. A paper view is the document, and column and search panes sit on the right. The
 * constructor sets the layout file path and creates default pane instances. On Load the base class
 * either rebuilds panes through ReloadContent, which replaces those instances, or shows them
 * through CreateBasicLayout. ShowNewForm then links search and columns to the current view.
 * Toolbar and menu clicks open modal dialogs, delete through the view, or reshow a pane,
 * recreating it if it was closed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using PaperManagerSystem;
using System.IO;
using ePaperDemo.Properties;

namespace ePaperDemo
{
    /// <summary>
    /// Paper management window with a toolbar and column, search and view panes in the inherited
    /// dock panel.
    /// </summary>
    public class PapersForm : MDIChild
    {
        private ToolStrip toolStrip1;
        private ToolStripButton PaperHand;
        private ToolStripButton PaperAuto;
        private ToolStripButton PaperDetele;
        private ToolStripButton PaperImport;
        private ToolStripButton PaperUpload;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton PaperTypeItem;
        /// <summary>
        /// Starts hidden, like PaperUpload, PaperTypeItem and the separators next to them; its
        /// drop-down items reshow the three panes.
        /// </summary>
        private ToolStripSplitButton ViewButton;
        private ToolStripMenuItem toolStripColumns;
        private ToolStripMenuItem toolStripSearch;
        private ToolStripMenuItem toolStripView;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton ColumnsButton;
        private ToolStripSeparator toolStripSeparator7;
        /// <summary>
        /// These three fields are reassigned when a pane is reloaded or recreated after closing, so
        /// code should read them at the time of use rather than keep an earlier reference.
        /// </summary>
        private PaperColumns PaperColumns;
        private PaperSearch PaperSearch;
        private PaperView PaperView;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.PaperHand = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.PaperAuto = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.PaperDetele = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.PaperImport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.PaperUpload = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ViewButton = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripColumns = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.PaperTypeItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ColumnsButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dockPanelBase
            // 
            this.dockPanelBase.Size = new System.Drawing.Size(851, 518);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PaperHand,
            this.toolStripSeparator7,
            this.PaperAuto,
            this.toolStripSeparator1,
            this.PaperDetele,
            this.toolStripSeparator2,
            this.PaperImport,
            this.toolStripSeparator3,
            this.PaperUpload,
            this.toolStripSeparator4,
            this.ViewButton,
            this.toolStripSeparator5,
            this.PaperTypeItem,
            this.toolStripSeparator6,
            this.ColumnsButton});
            this.toolStrip1.Location = new System.Drawing.Point(20, 9);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(688, 25);
            this.toolStrip1.TabIndex = 11;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // PaperHand
            // 
            this.PaperHand.Image = global::ePaperDemo.Properties.Resources.IDCard;
            this.PaperHand.ImageTransparentColor = System.Drawing.Color.White;
            this.PaperHand.Name = "PaperHand";
            this.PaperHand.Size = new System.Drawing.Size(75, 22);
            this.PaperHand.Text = "手动出卷";
            this.PaperHand.Click += new System.EventHandler(this.toolStripItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // PaperAuto
            // 
            this.PaperAuto.Image = global::ePaperDemo.Properties.Resources.ima11;
            this.PaperAuto.ImageTransparentColor = System.Drawing.Color.White;
            this.PaperAuto.Name = "PaperAuto";
            this.PaperAuto.Size = new System.Drawing.Size(75, 22);
            this.PaperAuto.Text = "自动出卷";
            this.PaperAuto.Click += new System.EventHandler(this.toolStripItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // PaperDetele
            // 
            this.PaperDetele.Image = global::ePaperDemo.Properties.Resources.NewDel;
            this.PaperDetele.ImageTransparentColor = System.Drawing.Color.White;
            this.PaperDetele.Name = "PaperDetele";
            this.PaperDetele.Size = new System.Drawing.Size(75, 22);
            this.PaperDetele.Text = "删除试卷";
            this.PaperDetele.Click += new System.EventHandler(this.toolStripItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // PaperImport
            // 
            this.PaperImport.Image = global::ePaperDemo.Properties.Resources.NewSaveOut;
            this.PaperImport.ImageTransparentColor = System.Drawing.Color.White;
            this.PaperImport.Name = "PaperImport";
            this.PaperImport.Size = new System.Drawing.Size(75, 22);
            this.PaperImport.Text = "导入试卷";
            this.PaperImport.Click += new System.EventHandler(this.toolStripItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // PaperUpload
            // 
            this.PaperUpload.Image = global::ePaperDemo.Properties.Resources.Conn;
            this.PaperUpload.ImageTransparentColor = System.Drawing.Color.White;
            this.PaperUpload.Name = "PaperUpload";
            this.PaperUpload.Size = new System.Drawing.Size(75, 22);
            this.PaperUpload.Text = "试卷上传";
            this.PaperUpload.Visible = false;
            this.PaperUpload.Click += new System.EventHandler(this.toolStripItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // ViewButton
            // 
            this.ViewButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripColumns,
            this.toolStripSearch,
            this.toolStripView});
            this.ViewButton.Image = global::ePaperDemo.Properties.Resources.PREVIEW;
            this.ViewButton.ImageTransparentColor = System.Drawing.Color.White;
            this.ViewButton.Name = "ViewButton";
            this.ViewButton.Size = new System.Drawing.Size(63, 22);
            this.ViewButton.Text = "视图";
            this.ViewButton.Visible = false;
            this.ViewButton.DropDownOpened += new System.EventHandler(this.ViewButton_DropDownOpened);
            // 
            // toolStripColumns
            // 
            this.toolStripColumns.Name = "toolStripColumns";
            this.toolStripColumns.Size = new System.Drawing.Size(122, 22);
            this.toolStripColumns.Text = "试卷栏目";
            this.toolStripColumns.ToolTipText = "试卷栏目";
            this.toolStripColumns.Click += new System.EventHandler(this.toolStripItem_Click);
            // 
            // toolStripSearch
            // 
            this.toolStripSearch.Name = "toolStripSearch";
            this.toolStripSearch.Size = new System.Drawing.Size(122, 22);
            this.toolStripSearch.Text = "试卷搜索";
            this.toolStripSearch.ToolTipText = "试卷搜索";
            this.toolStripSearch.Click += new System.EventHandler(this.toolStripItem_Click);
            // 
            // toolStripView
            // 
            this.toolStripView.Name = "toolStripView";
            this.toolStripView.Size = new System.Drawing.Size(122, 22);
            this.toolStripView.Text = "试卷视图";
            this.toolStripView.ToolTipText = "试卷视图";
            this.toolStripView.Click += new System.EventHandler(this.toolStripItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator5.Visible = false;
            // 
            // PaperTypeItem
            // 
            this.PaperTypeItem.Image = global::ePaperDemo.Properties.Resources.EVPfNfyv_7Hpb_IZFF_Zrf3_DV3tp2SZc5o9;
            this.PaperTypeItem.ImageTransparentColor = System.Drawing.Color.White;
            this.PaperTypeItem.Name = "PaperTypeItem";
            this.PaperTypeItem.Size = new System.Drawing.Size(99, 22);
            this.PaperTypeItem.Text = "试卷属性设置";
            this.PaperTypeItem.Visible = false;
            this.PaperTypeItem.Click += new System.EventHandler(this.toolStripItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator6.Visible = false;
            // 
            // ColumnsButton
            // 
            this.ColumnsButton.Image = global::ePaperDemo.Properties.Resources.Statics;
            this.ColumnsButton.ImageTransparentColor = System.Drawing.Color.White;
            this.ColumnsButton.Name = "ColumnsButton";
            this.ColumnsButton.Size = new System.Drawing.Size(75, 22);
            this.ColumnsButton.Text = "栏目管理";
            this.ColumnsButton.Click += new System.EventHandler(this.toolStripItem_Click);
            // 
            // PapersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(851, 518);
            this.Controls.Add(this.toolStrip1);
            this.Name = "PapersForm";
            this.ShowIcon = false;
            this.Text = "试卷管理";
            this.Controls.SetChildIndex(this.dockPanelBase, 0);
            this.Controls.SetChildIndex(this.toolStrip1, 0);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        System.ComponentModel.IContainer components = null;

        public PapersForm()
        {
            InitializeComponent();
            // Z-order decides docking order in Windows Forms, so the panel goes to the back before
            // the toolbar manager adds its docked areas.
            dockPanelBase.SendToBack();
            _toolBarManager = new DockManager.ToolBarManager(this, this);

            toolStrip1.Text = "常用工具";
            _toolBarManager.AddControl(toolStrip1, DockStyle.Top, DockManager.VisualStyles.OfficeXP);

            // ConfigFilename must be set here, before Load checks for the saved layout. The folder
            // is created so the layout has somewhere to be written.
            string folderPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "DockingConfig");
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }
            // For example, with the executable in C:\App the layout is kept at
            // C:\App\DockingConfig\PaperDockPanel.config.
            ConfigFilename = Path.Combine(folderPath, "PaperDockPanel.config");
            // These panes are created up front so CreateBasicLayout has instances to show when no
            // saved layout exists.
            PaperColumns = new PaperColumns();
            PaperSearch = new PaperSearch();
            PaperView = new PaperView();
        }
        /// <summary>
        /// The keys are the panes' full type names in the PaperManagerSystem namespace. For
        /// example, a saved layout holding only the view and columns creates those two new
        /// instances, and PaperSearch keeps the undocked instance from the constructor. Any other
        /// string reaches the base, which returns null.
        /// </summary>
        protected override IDockContent ReloadContent(string persistString)
        {
            // A loaded pane replaces the constructor's instance, so the fields refer to what is
            // actually docked. Unknown strings fall back to the base.
            switch (persistString)
            {
                case "PaperManagerSystem.PaperColumns":
                    PaperColumns = new PaperColumns();
                    return PaperColumns;
                case "PaperManagerSystem.PaperView":
                    PaperView = new PaperView();
                    return PaperView;
                case "PaperManagerSystem.PaperSearch":
                    PaperSearch = new PaperSearch();
                    return PaperSearch;
                default:
                    return base.ReloadContent(persistString);
            }
        }
        protected override void CreateBasicLayout()
        {
            base.CreateBasicLayout();
            // The view becomes the document. Columns and search share the right dock area, and
            // columns is activated so its tab is on top.
            PaperView.Show(dockPanelBase, DockState.Document);
            PaperColumns.Show(dockPanelBase, DockState.DockRight);
            PaperSearch.Show(dockPanelBase, DockState.DockRight);
            // Only columns is activated, so search stays as a background tab in the same
            // right-hand area.
            PaperColumns.Activate();
        }

        protected override void ShowNewForm(object sender, EventArgs e)
        {
            base.ShowNewForm(sender, e);
            // The view is linked here, after the layout is loaded, because ReloadContent may have
            // replaced the view instance.
            PaperSearch.View = PaperView;
            PaperColumns.View = PaperView;
            // Columns is activated again so its tab is in front whether the layout came from the
            // file or from CreateBasicLayout.
            PaperColumns.Activate();
        }

        
        /// <summary>
        /// One handler serves every toolbar and menu item, chosen by comparing sender. Dialogs are
        /// modal, so the window waits until they close.
        /// </summary>
        private void toolStripItem_Click(object sender, EventArgs e)
        {
            if (sender == PaperHand)
            {
                HandPapersForm frm = new HandPapersForm();
                // These first dialogs are shown without an owner, unlike PaperProperty and the
                // column manager further down, which pass this form.
                frm.ShowDialog();
            }
            else if (sender == PaperAuto)
            {
                AutoPapersForm frm = new AutoPapersForm();
                frm.ShowDialog();
            }
            else if (sender == PaperDetele)
            {

                // Deletion goes to the current view instance instead of opening a dialog.
                PaperView.DeletePaper();

            }
            else if(sender==PaperImport)
            {
                ImportPaper frm = new ImportPaper();
                frm.ShowDialog();
            }
            else if (sender == PaperUpload)
            {
                PaperUploadForm form = new PaperUploadForm();
                form.ShowDialog();
            }
            else if (sender == toolStripColumns)
            {
                // A closed pane is disposed, so a new instance is made before it is shown again.
                if (PaperColumns.IsDisposed)
                {
                    PaperColumns = new PaperColumns();
                }
                PaperColumns.Show(dockPanelBase, DockState.DockRight);
            }
            else if (sender == toolStripSearch)
            {
                if (PaperSearch.IsDisposed)
                {
                    PaperSearch = new PaperSearch();
                }
                PaperSearch.Show(dockPanelBase, DockState.DockRight);
            }
            else if (sender == toolStripView)
            {
                if (PaperView.IsDisposed)
                {
                    PaperView = new PaperView();
                }
                PaperView.Show(dockPanelBase, DockState.Document);
            }
            else if (sender == PaperTypeItem)
            {
                PaperProperty frm = new PaperProperty();
                frm.ShowDialog(this);
            }
            else if (sender == ColumnsButton)
            {
                CourseManagerSystem.PaperColumnsManager frm = new CourseManagerSystem.PaperColumnsManager();
                frm.ShowDialog(this);
                // InitCatlog runs after the dialog closes so the columns pane reflects edits made
                // there.
                PaperColumns.InitCatlog();
            }
        }

        /// <summary>
        /// Handler for the hidden view drop-down; opening the list runs no code.
        /// </summary>
        private void ViewButton_DropDownOpened(object sender, EventArgs e)
        {

        }
    }



}
