/*
 * A docking MDI child that hosts six resource panels (Folder, Search, ResourceView, MultiMedia,
 * FileProperty, DBProperty) and a toolbar whose buttons and view toggles all share
 * StripItem_Click. The constructor builds the toolbar, picks the layout file from the static
 * configFilePath or a default path, and creates the panels. When a saved layout is read,
 * ReloadContent recreates each panel from its persist string. Otherwise CreateBasicLayout docks
 * all six. ShowNewForm then wires the panels to the resource view through LinkPanels. Choosing a
 * view pattern disposes this form and opens a replacement that reads a config file for that
 * pattern.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using DockManager;

namespace ePaperDemo
{
	/// <summary>
	/// ResourceForm 的摘要说明。
	/// </summary>
	public class ResourceForm : MDIChild
	{
		/// <summary>
		/// Static, and read by the constructor into ConfigFilename, so it must be set before a new
		/// ResourceForm is created.
		/// </summary>
		public static string configFilePath;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton ResourceAddItem;
		private System.Windows.Forms.ToolStripButton ResourceDeleteItem;
		private System.Windows.Forms.ToolStripButton ResoureUploadItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton ResourceTypeItem;
		private System.Windows.Forms.ToolStripSplitButton ViewButton;
		private System.Windows.Forms.ToolStripMenuItem FolderItem;
		private System.Windows.Forms.ToolStripMenuItem SearchItem;
		private System.Windows.Forms.ToolStripMenuItem ViewItem;
		private System.Windows.Forms.ToolStripMenuItem MultiMediaItem;
		private System.Windows.Forms.ToolStripMenuItem DBPropertyItem;
		private System.Windows.Forms.ToolStripMenuItem FilePropertyItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton toolStripViewPattern;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripButton SystemSetting;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// These panel fields are reassigned whenever ReloadContent or a view toggle creates a
		/// replacement, so any link to them has to be refreshed through LinkPanels.
		/// </summary>
		private ResourceManageSystem.DBProperty DBProperty;
		private ResourceManageSystem.FileProperty FileProperty;
		private ResourceManageSystem.Folder Folder;
		private ResourceManageSystem.MultiMedia MultiMedia;
		private ResourceManageSystem.ResourceView ResourceView;
		private ResourceManageSystem.Search Search;
		private DockPanel dockpanel = new DockPanel();

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResourceForm));
			this.imageList1 = new System.Windows.Forms.ImageList(components);
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.ResourceAddItem = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.ResourceDeleteItem = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.ResoureUploadItem = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripViewPattern = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.ViewButton = new System.Windows.Forms.ToolStripSplitButton();
			this.FolderItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SearchItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ViewItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MultiMediaItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DBPropertyItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FilePropertyItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.ResourceTypeItem = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.SystemSetting = new System.Windows.Forms.ToolStripButton();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dockPanelBase
			// 
			this.dockPanelBase.DockBottomPortion = 0.26;
			this.dockPanelBase.DockLeftPortion = 0.24;
			this.dockPanelBase.DockRightPortion = 0.24;
			this.dockPanelBase.DockTopPortion = 0.24;
			this.dockPanelBase.Size = new System.Drawing.Size(910, 746);
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// toolStrip1
			// 
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ResourceAddItem,
            this.toolStripSeparator4,
            this.ResourceDeleteItem,
            this.toolStripSeparator2,
            this.ResoureUploadItem,
            this.toolStripSeparator1,
            this.toolStripViewPattern,
            this.toolStripSeparator5,
            this.ViewButton,
            this.toolStripSeparator3,
            this.ResourceTypeItem,
            this.toolStripSeparator6,
            this.SystemSetting});
			this.toolStrip1.Location = new System.Drawing.Point(9, 9);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip1.Size = new System.Drawing.Size(643, 25);
			this.toolStrip1.TabIndex = 20;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// ResourceAddItem
			// 
			this.ResourceAddItem.Image = ePaperDemo.Properties.Resources.Add;
			this.ResourceAddItem.ImageTransparentColor = System.Drawing.Color.White;
			this.ResourceAddItem.Name = "ResourceAddItem";
			this.ResourceAddItem.Size = new System.Drawing.Size(75, 22);
			this.ResourceAddItem.Text = "添加资源";
			this.ResourceAddItem.Click += new System.EventHandler(this.StripItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// ResourceDeleteItem
			// 
			this.ResourceDeleteItem.Image = ePaperDemo.Properties.Resources.WtEN7yMA_M4Ps_dzEp_NRRH_fJsnAKfH9uzd;
			this.ResourceDeleteItem.ImageTransparentColor = System.Drawing.Color.White;
			this.ResourceDeleteItem.Name = "ResourceDeleteItem";
			this.ResourceDeleteItem.Size = new System.Drawing.Size(75, 22);
			this.ResourceDeleteItem.Text = "删除资源";
			this.ResourceDeleteItem.Click += new System.EventHandler(this.StripItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// ResoureUploadItem
			// 
			this.ResoureUploadItem.Image = ePaperDemo.Properties.Resources.Conn;
			this.ResoureUploadItem.ImageTransparentColor = System.Drawing.Color.White;
			this.ResoureUploadItem.Name = "ResoureUploadItem";
			this.ResoureUploadItem.Size = new System.Drawing.Size(75, 22);
			this.ResoureUploadItem.Text = "上传资源";
			this.ResoureUploadItem.Visible = false;
			this.ResoureUploadItem.Click += new System.EventHandler(this.StripItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripViewPattern
			// 
			this.toolStripViewPattern.Image = ePaperDemo.Properties.Resources.Pattern;
			this.toolStripViewPattern.ImageTransparentColor = System.Drawing.Color.White;
			this.toolStripViewPattern.Name = "toolStripViewPattern";
			this.toolStripViewPattern.Size = new System.Drawing.Size(75, 22);
			this.toolStripViewPattern.Text = "视图布局";
			this.toolStripViewPattern.Click += new System.EventHandler(this.StripItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			// 
			// ViewButton
			// 
			this.ViewButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FolderItem,
            this.SearchItem,
            this.ViewItem,
            this.MultiMediaItem,
            this.DBPropertyItem,
            this.FilePropertyItem});
			this.ViewButton.Image = ePaperDemo.Properties.Resources.PREVIEW;
			this.ViewButton.ImageTransparentColor = System.Drawing.Color.White;
			this.ViewButton.Name = "ViewButton";
			this.ViewButton.Size = new System.Drawing.Size(63, 22);
			this.ViewButton.Text = "视图";
			this.ViewButton.Visible = false;
			// 
			// FolderItem
			// 
			this.FolderItem.Name = "FolderItem";
			this.FolderItem.Size = new System.Drawing.Size(122, 22);
			this.FolderItem.Text = "资源库";
			this.FolderItem.ToolTipText = "资源库";
			this.FolderItem.Click += new System.EventHandler(this.StripItem_Click);
			// 
			// SearchItem
			// 
			this.SearchItem.Name = "SearchItem";
			this.SearchItem.Size = new System.Drawing.Size(122, 22);
			this.SearchItem.Text = "搜索";
			this.SearchItem.ToolTipText = "搜索";
			this.SearchItem.Click += new System.EventHandler(this.StripItem_Click);
			// 
			// ViewItem
			// 
			this.ViewItem.Name = "ViewItem";
			this.ViewItem.Size = new System.Drawing.Size(122, 22);
			this.ViewItem.Text = "资源视图";
			this.ViewItem.ToolTipText = "资源视图";
			this.ViewItem.Click += new System.EventHandler(this.StripItem_Click);
			// 
			// MultiMediaItem
			// 
			this.MultiMediaItem.Name = "MultiMediaItem";
			this.MultiMediaItem.Size = new System.Drawing.Size(122, 22);
			this.MultiMediaItem.Text = "多媒体";
			this.MultiMediaItem.ToolTipText = "多媒体";
			this.MultiMediaItem.Click += new System.EventHandler(this.StripItem_Click);
			// 
			// DBPropertyItem
			// 
			this.DBPropertyItem.Name = "DBPropertyItem";
			this.DBPropertyItem.Size = new System.Drawing.Size(122, 22);
			this.DBPropertyItem.Text = "记录属性";
			this.DBPropertyItem.ToolTipText = "记录属性";
			this.DBPropertyItem.Click += new System.EventHandler(this.StripItem_Click);
			// 
			// FilePropertyItem
			// 
			this.FilePropertyItem.Name = "FilePropertyItem";
			this.FilePropertyItem.Size = new System.Drawing.Size(122, 22);
			this.FilePropertyItem.Text = "文件属性";
			this.FilePropertyItem.ToolTipText = "文件属性";
			this.FilePropertyItem.Click += new System.EventHandler(this.StripItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			this.toolStripSeparator3.Visible = false;
			// 
			// ResourceTypeItem
			// 
			this.ResourceTypeItem.Image = ePaperDemo.Properties.Resources.EVPfNfyv_7Hpb_IZFF_Zrf3_DV3tp2SZc5o9;
			this.ResourceTypeItem.ImageTransparentColor = System.Drawing.Color.White;
			this.ResourceTypeItem.Name = "ResourceTypeItem";
			this.ResourceTypeItem.Size = new System.Drawing.Size(99, 22);
			this.ResourceTypeItem.Text = "资源属性设置";
			this.ResourceTypeItem.Click += new System.EventHandler(this.StripItem_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
			// 
			// SystemSetting
			// 
			this.SystemSetting.Image = ePaperDemo.Properties.Resources.Pattern;
			this.SystemSetting.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.SystemSetting.Name = "SystemSetting";
			this.SystemSetting.Size = new System.Drawing.Size(111, 22);
			this.SystemSetting.Text = "设置资源库目录";
			this.SystemSetting.Click += new System.EventHandler(this.StripItem_Click);
			// 
			// ResourceForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(910, 746);
			this.Controls.Add(this.toolStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ResourceForm";
			this.ShowIcon = false;
			this.Text = "资源管理";
			this.Load += new System.EventHandler(this.ResourceForm_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ResourceForm_FormClosed);
			this.Controls.SetChildIndex(this.dockPanelBase, 0);
			this.Controls.SetChildIndex(this.toolStrip1, 0);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public ResourceForm()
		{

			// InitializeComponent must run first, because the toolbar, menu items and
			// dockPanelBase it sets up are used by every step that follows.
			InitializeComponent();

			// Hands the MultiMedia menu item to MultiMedia through a static field, so the last
			// ResourceForm constructed owns it.
			ResourceManageSystem.MultiMedia.MediaMenu = MultiMediaItem;

			// toolStrip1 is given DockStyle.None in InitializeComponent, and this manager takes
			// over its placement at the top of the form.
			_toolBarManager = new ToolBarManager(this, this);//Toolbar Manager
			toolStrip1.Text = "常用工具";
			_toolBarManager.AddControl(toolStrip1, DockStyle.Top, VisualStyles.Office2003);

			// Set before the panels are created, so the base form can decide between the saved
			// layout and CreateBasicLayout.
			ConfigFilename = configFilePath ?? Path.Combine(Application.StartupPath, Path.Combine("DockingConfig", "ResourceDockPanel.config"));

			// Instances are created up front so that CreateBasicLayout has panels to show;
			// ReloadContent may replace any of them.
			Folder = new ResourceManageSystem.Folder();
			Search = new ResourceManageSystem.Search();
			ResourceView = new ResourceManageSystem.ResourceView();
			MultiMedia = new ResourceManageSystem.MultiMedia();
			FileProperty = new ResourceManageSystem.FileProperty();
			DBProperty = new ResourceManageSystem.DBProperty();

			// All six panels appear in the basic layout, so every toggle starts checked. The
			// toggles rely on Checked matching visibility.
			DBPropertyItem.Checked = true;
			FilePropertyItem.Checked = true;
			FolderItem.Checked = true;
			MultiMediaItem.Checked = true;
			ViewItem.Checked = true;
			SearchItem.Checked = true;

			Folder.View = ResourceView;

			// Gives the layout dialog this form's dock panel so it can save the current
			// arrangement.
			ResourceManageSystem.PersonalViewPattern.SaveDockPanel = this.dockPanelBase;
		}

		/// <summary>
		/// Maps each of the six persist strings, which are the panels' full type names, to a new
		/// panel and stores it in the matching field. Any other string is passed to the base form.
		/// </summary>
		protected override IDockContent ReloadContent(string persistString)
		{
			switch (persistString)
			{
				case "ResourceManageSystem.DBProperty":
					DBProperty = new ResourceManageSystem.DBProperty();
					return DBProperty;
				case "ResourceManageSystem.FileProperty":
					FileProperty = new ResourceManageSystem.FileProperty();
					return FileProperty;
				case "ResourceManageSystem.Folder":
					Folder = new ResourceManageSystem.Folder();
					return Folder;
				case "ResourceManageSystem.MultiMedia":
					MultiMedia = new ResourceManageSystem.MultiMedia();
					return MultiMedia;
				case "ResourceManageSystem.ResourceView":
					ResourceView = new ResourceManageSystem.ResourceView();
					return ResourceView;
				case "ResourceManageSystem.Search":
					Search = new ResourceManageSystem.Search();
					return Search;
				default:
					return base.ReloadContent (persistString);
			}
		}

		protected override void ShowNewForm(object sender, System.EventArgs e) 
		{
			base.ShowNewForm(sender, e);
			// Links are wired here, after base.ShowNewForm, because ReloadContent may have
			// replaced every panel field with a new instance. Links made earlier, such as
			// Folder.View in the constructor, would point at discarded panels.
			LinkPanels();
			
			Folder.Activate();
		}

		/// <summary>Links the panes to the resource view; a pane made anew by its toggle is linked again.</summary>
		private void LinkPanels()
		{
			// Each assignment reads the current field values, so calling this again after a single
			// panel is replaced links the new instance. Search takes the view through Viewer
			// rather than View.
			ResourceView.DBProperty = DBProperty;
			DBProperty.View = ResourceView;
			ResourceView.FileProperty = FileProperty;
			Folder.View = ResourceView;
			ResourceView.MultiMedia = MultiMedia;
			Search.Viewer = ResourceView;
		}

		protected override void CreateBasicLayout()
		{
			base.CreateBasicLayout();

			// The two document panels share the centre, the two property panels share the bottom,
			// and Folder and Search share the left side. Activating Folder afterwards makes it,
			// rather than the later-shown Search, the active left pane.
			MultiMedia.Show(dockPanelBase, DockState.Document);
			ResourceView.Show(dockPanelBase, DockState.Document);
			DBProperty.Show(dockPanelBase, DockState.DockBottom);
			FileProperty.Show(dockPanelBase, DockState.DockBottom);
			Folder.Show(dockPanelBase, DockState.DockLeft);
			Search.Show(dockPanelBase, DockState.DockLeft);
			
			Folder.Activate();
		}

		/// <summary>
		/// Each button and toggle is told apart by comparing sender with its field, and a sender
		/// that matches none does nothing. The six view toggles sit under ViewButton, which starts
		/// hidden, as does the upload button.
		/// </summary>
		private void StripItem_Click(object sender, EventArgs e) 
		{
			if(sender == this.toolStripViewPattern)
			{
				ResourceManageSystem.PersonalViewPattern form = new ResourceManageSystem.PersonalViewPattern();
				// On any result other than OK, the layout stays as it is and this form remains
				// open.
				if(form.ShowDialog() == DialogResult.OK)
				{
					// The parent is captured before Dispose(true), because after disposal this
					// form can no longer supply it.
					MainForm.PrevResourseForm = this;
					MainForm.ParentForm = (MainForm)this.ParentForm;
					this.Dispose(true);

                    // The path is set after disposal and before ShowWindow, because the new
                    // ResourceForm's constructor reads it. Each pattern type has its own file,
                    // e.g. ResourceDockingConfig\<type>.config under the startup folder.
                    configFilePath = Path.Combine(Application.StartupPath,@"ResourceDockingConfig\" + ResourceManageSystem.PersonalViewPattern.ViewPatternType + ".config");

					// Asks the captured parent to show a ResourceForm, which picks up the
					// configFilePath set just above.
					MainForm.ParentForm.ShowWindow(typeof(ResourceForm), "资源管理", MainForm.ParentForm.resoureMgrMenu);
				}
			}
			if(sender == ResourceAddItem) 
			{
				this.AddResource();
			}
			else if(sender == ResourceDeleteItem) 
			{
				this.DeleteResource();
			}
			else if(sender == ResoureUploadItem) 
			{
				ResourceManageSystem.ResourceUploadForm form = new ResourceManageSystem.ResourceUploadForm();
				form.ShowDialog();
			}
			else if(sender == DBPropertyItem) 
			{
				// A panel closed by the user is disposed, so a fresh one is created, linked to the
				// resource view and marked hidden before it can be shown again.
				if(DBProperty.IsDisposed)
				{
					DBProperty = new ResourceManageSystem.DBProperty();
					LinkPanels();
					DBPropertyItem.Checked = false;
				}
				// Checked is flipped first, so the new state decides whether the panel is shown or
				// hidden.
				UpdateUI(DBPropertyItem);
				// Example: DBProperty is checked and the user closes it, so it is disposed. A
				// click creates a new panel and sets Checked to false, UpdateUI flips it to true,
				// and the panel is shown at the bottom. If the panel is still alive and checked,
				// the flip gives false and it is hidden.
				if (DBPropertyItem.Checked) 
				{ 
					DBProperty.Show(dockPanelBase, DockState.DockBottom);
				}
				else 
				{
					DBProperty.Hide();
				}
			}
			else if(sender == FilePropertyItem) 
			{
				// FileProperty follows the same steps as DBProperty and also docks at the bottom.
				if(FileProperty.IsDisposed)
				{
					FileProperty = new ResourceManageSystem.FileProperty();
					LinkPanels();
					FilePropertyItem.Checked = false;
				}
				UpdateUI(FilePropertyItem);
				if (FilePropertyItem.Checked) 
				{ 
					FileProperty.Show(dockPanelBase, DockState.DockBottom);
				}
				else 
				{
					FileProperty.Hide();
				}
			}
			else if(sender == FolderItem) 
			{
				// Folder follows the same steps but docks on the left.
				if(Folder.IsDisposed)
				{
					Folder = new ResourceManageSystem.Folder();
					LinkPanels();
					FolderItem.Checked = false;
				}
				UpdateUI(FolderItem);
				if (FolderItem.Checked) 
				{ 
					Folder.Show(dockPanelBase, DockState.DockLeft);
				}
				else 
				{
					Folder.Hide();
				}
			}
			else if(sender == MultiMediaItem) 
			{
				// MultiMedia follows the same steps and opens as a document tab.
				if(MultiMedia.IsDisposed)
				{
					MultiMedia = new ResourceManageSystem.MultiMedia();
					LinkPanels();
					MultiMediaItem.Checked = false;
				}
				UpdateUI(MultiMediaItem);
				if (MultiMediaItem.Checked) 
				{ 
					MultiMedia.Show(dockPanelBase, DockState.Document);
				}
				else 
				{
					MultiMedia.Hide();
				}
			}
			else if(sender == ViewItem) 
			{
				if(ResourceView.IsDisposed)
				{
					// Replacing the view matters most here: LinkPanels points every other panel at
					// this new ResourceView.
					ResourceView = new ResourceManageSystem.ResourceView();
					LinkPanels();
					ViewItem.Checked = false;
				}
				UpdateUI(ViewItem);
				if (ViewItem.Checked) 
				{ 
					ResourceView.Show(dockPanelBase, DockState.Document);
				}
				else 
				{
					ResourceView.Hide();
				}
			}
			else if(sender == SearchItem) 
			{
				// Search follows the same steps and docks on the left next to Folder.
				if(Search.IsDisposed)
				{
					Search = new ResourceManageSystem.Search();
					LinkPanels();
					SearchItem.Checked = false;
				}
				UpdateUI(SearchItem);
				if (SearchItem.Checked) 
				{ 
					Search.Show(dockPanelBase, DockState.DockLeft);
				}
				else 
				{
					Search.Hide();
				}
			}
			else if(sender == ResourceTypeItem)
			{
				ResourceManageSystem.Dictoinary form = new ResourceManageSystem.Dictoinary();
				form.ShowDialog(this);
			}
			else if(sender == SystemSetting)
			{
				// Both this dialog and the dictionary dialog above are modal and owned by this
				// form.
				Common.PathSetForm form = new Common.PathSetForm();
				form.ShowDialog(this);
			}

		}

		private void UpdateUI(ToolStripMenuItem MenuItem) 
		{
			// Only flips the check mark; each caller reads Checked afterwards to decide whether to
			// show or hide its panel.
			MenuItem.Checked = !MenuItem.Checked;
		}

		private void AddResource() 
		{
			// Show is modeless, so the panels stay usable while the add form is open.
			ResourceManageSystem.ResourceAddForm form = new ResourceManageSystem.ResourceAddForm(Folder);
			// The add form is owned by the Folder panel, which it also receives as its target.
			form.Show(Folder);
		}

		private void DeleteResource() 
		{
			try 
			{
				// Deletes from whichever list is visible.
				if(ResourceView.listView1.Visible)
				{
					// When listView1 is hidden, expList1 is passed without checking whether it is
					// visible.
					ResourceView.DeleteResource(ResourceView.listView1);
				}
				else
				{
					ResourceView.DeleteResource(ResourceView.expList1);
				}
			}
			catch 
			{
			}
		}

		private void ResourceForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			GC.Collect();
		}

		private void ResourceForm_Load(object sender, EventArgs e)
		{

		}

		private void SystemSetting_Click(object sender, EventArgs e)
		{

		}
	}
}
