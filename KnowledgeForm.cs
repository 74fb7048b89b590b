/*
 * Hosts three manager windows as tabbed documents in a docking panel, and keeps their layout in a
 * config file beside the executable. The constructor builds the default manager instances.
 * ReloadContent replaces an instance when a saved layout names its type, and CreateBasicLayout
 * shows the instances the fields currently hold. Because the fields track the docked windows, the
 * active-document handler can compare against them to refresh the knowledge manager. Static
 * GetCurrID derives the next child code for a tree node, and ListKnowledgePoints fills a list from
 * the database by code prefix.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace ePaperDemo
{
	/// <summary>
	/// KnowledgeForm 的摘要说明。
	/// </summary>
	public class KnowledgeForm : MDIChild
	{
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ImageList imageList2;
		/// <summary>
		/// Database access used by ListKnowledgePoints, built once per form from the
		/// GlobalConstants server, database and credential values.
		/// </summary>
		Common.DataService Data = new Common.DataService(Common.GlobalConstants.ServerName, Common.GlobalConstants.DBaseName, Common.GlobalConstants.UserName, Common.GlobalConstants.Password);
	    //定义全局或参数变量
		DataTable table = new DataTable();
		private System.ComponentModel.IContainer components = null;
		private CourseManagerSystem.KnowledgeManager KnowledgeManager;
		private CourseManagerSystem.PaperColumnsManager PaperColumnsManager;
		private CourseManagerSystem.QuestionColumnsManager QuestionColumnsManager;

		public KnowledgeForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// The layout file sits in a DockingConfig folder next to the executable; the folder is
			// created first so the path assigned to ConfigFilename points into an existing
			// directory.
			string configFilePath = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "DockingConfig");
			if(!Directory.Exists(configFilePath))
			{
				Directory.CreateDirectory(configFilePath);
			}

			ConfigFilename = Path.Combine(configFilePath, "ColumnsDockPanel.config");

			KnowledgeManager = new CourseManagerSystem.KnowledgeManager();
			PaperColumnsManager = new CourseManagerSystem.PaperColumnsManager();
			QuestionColumnsManager = new CourseManagerSystem.QuestionColumnsManager();

		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KnowledgeForm));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// dockPanelBase
			// 
			this.dockPanelBase.Size = new System.Drawing.Size(776, 601);
			this.dockPanelBase.ActiveDocumentChanged += new System.EventHandler(this.dockPanelBase_ActiveDocumentChanged);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "t_txt.gif");
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "t_txt.gif");
			// 
			// KnowledgeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(776, 601);
			this.Name = "KnowledgeForm";
			this.Text = "栏目及知识点管理";
			this.ResumeLayout(false);

		}
		#endregion


		protected override IDockContent ReloadContent(string persistString)
		{
			switch (persistString)
			{
				// Each case matches a manager's full type name, builds a fresh instance and stores
				// it in the field, so the field and the docked window stay the same object for the
				// ActiveDocument comparison below.
				case "CourseManagerSystem.KnowledgeManager":
					KnowledgeManager = new CourseManagerSystem.KnowledgeManager();
					return KnowledgeManager;
				case "CourseManagerSystem.PaperColumnsManager":
					PaperColumnsManager = new CourseManagerSystem.PaperColumnsManager();
					return PaperColumnsManager;
				case "CourseManagerSystem.QuestionColumnsManager":
					QuestionColumnsManager = new CourseManagerSystem.QuestionColumnsManager();
					QuestionColumnsManager.Activate();
					return QuestionColumnsManager;
				default:
					return base.ReloadContent (persistString);
			}
		}

		protected override void CreateBasicLayout()
		{
			base.CreateBasicLayout();

			// All three become document tabs in this order, and the final Activate brings
			// QuestionColumnsManager to the front.
			QuestionColumnsManager.Show(dockPanelBase, DockState.Document);
			PaperColumnsManager.Show(dockPanelBase, DockState.Document);
			KnowledgeManager.Show(dockPanelBase, DockState.Document);
			QuestionColumnsManager.Activate();
		}

		protected override void ShowNewForm(object sender, EventArgs e) 
		{
			base.ShowNewForm(sender, e);
		}

		/// <summary>
		///	获取当前节点的下一个兄弟节点的编号
		/// </summary>
		public static string GetCurrID(TreeNode node)
		{
			string newTag = null;
			string pTag = null;
			// The root node "栏目库" does not use its Tag; its children are numbered under the prefix
			// "000000".
			if(node.Text == "栏目库") 
			{
				pTag = "000000";
			}
			else
			{
				pTag = node.Tag.ToString();
			}
			int max = 0;
			int curr,next;
			// When there are children, the last child always sets max, so the result follows the
			// last child's number. With no children, max stays 0 and the new tag ends in "000001".
			// Only the last six digits of a child Tag are its number; they must parse as an int.
			foreach(TreeNode tn in node.Nodes)
			{
				curr=0;
				next=0;
				curr = int.Parse(tn.Tag.ToString().Substring(pTag.Length));
				if(tn.NextNode == null)
				{
					max = curr;
				}
				else
				{
					next = int.Parse(tn.NextNode.Tag.ToString().Substring(pTag.Length));
					if(next > curr)
						max = next;
				}
			}
			// The number is zero-padded to six digits after the parent prefix. Example: parent
			// "000001" with children "000001000001" and "000001000003" gives max 3 and the result
			// "000001000004".
			if(max+1<10)
			{
				newTag = pTag + "00000" + (max+1).ToString();
			}
			else if(max+1>=10 && max+1<100)
			{
				newTag = pTag + "0000" + (max+1).ToString();
			}
			else if(max+1>=100 && max+1<1000)
			{
				newTag = pTag + "000" + (max+1).ToString();
			}
			else if(max+1>=1000 && max+1<10000)
			{
				newTag = pTag + "00" + (max+1).ToString();
			}
			else if(max+1>=10000 && max+1<100000)
			{
				newTag = pTag + "0" + (max+1).ToString();
			}
			else if(max+1>=100000 && max+1<1000000)
			{
				// If max+1 is 1000000 or more, no branch matches and the method returns null.
				newTag = pTag + (max+1).ToString();
			}
			return newTag;
		}

		private void ListKnowledgePoints(int codeLength,TreeNode tn,ListBox l)
		{
			l.Items.Clear();
			DataTable dt1 = new DataTable();
			// Single quotes in the tag are doubled so they stay inside the SQL literal. The LIKE
			// prefix also matches deeper descendants, so the length check below keeps only codes
			// exactly codeLength characters long.
			dt1 = Data.GetDataTable("select COL_NRM_CODE,COL_NRM_NAME from BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_CODE like '" + tn.Tag.ToString().Replace("'", "''") + "%' order by COL_NRM_ORDERNO");
			string item;
			foreach(DataRow dr in dt1.Rows)
			{
				// Example: with tag "000001" and codeLength 12, "000001000002" is listed, while
				// "000001" itself and "000001000002000001" are skipped. Only the name column is
				// added, in COL_NRM_ORDERNO order.
				if(dr.ItemArray[0].ToString().Length == codeLength)
				{
					item = dr.ItemArray[1].ToString();
					l.Items.Add(item);
				}
			}
		}

		#region 节点选中事件
		/// <summary>
		///	栏目树中选中一个栏目时
		/// </summary>
		public static System.Windows.Forms.TreeNode selectnode=null;
		#endregion

		private void dockPanelBase_ActiveDocumentChanged(object sender, System.EventArgs e)
		{
			// The knowledge list is re-initialised each time its tab becomes the active document.
			if(dockPanelBase.ActiveDocument == KnowledgeManager)
			{
				KnowledgeManager.InitKnowledge();
			}
		}
	}
}
