/*
 * Fills a WinForms TreeView from BIZ_NRM_DICTIONARY, where each code is made of 6-character levels
 * and a parent's code is its child's code minus the last 6 characters. LoadTreeData reads the
 * codes under a prefix, from a start level down. For each row it calls GetTreeNode to find the
 * parent, and the match comes back through the shared RetNode field. Each node shows the name and
 * keeps the code in Tag.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;

namespace Common
{
    public class TreeViewLoader
    {
        /// <summary>
        /// Connection built once from the GlobalConstants settings and reused by every load.
        /// </summary>
        DataService dataService;
        TreeNode RetNode;

        public TreeViewLoader()
        {
            dataService = new DataService(GlobalConstants.ServerName, 
                GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);
        }

        public void LoadTreeData(string DicCode, int LoadFromLevel, TreeView Tree)
        {
            Tree.Nodes.Clear();

            StringBuilder sqlCodeLevel = new StringBuilder();
            sqlCodeLevel.Append("Select Max(Len(COL_NRM_CODE))/6 From BIZ_NRM_DICTIONARY");

            // SQL integer division gives the deepest level, e.g. an 18-character longest code
            // gives 18/6 = 3.
            int maxCodeLevel = Convert.ToInt16(dataService.ExcuteScalar(sqlCodeLevel.ToString()));

            // A level of zero, below zero, or deeper than any code falls back to level 2.
            if (LoadFromLevel <= 0 || LoadFromLevel > maxCodeLevel)
                LoadFromLevel = 2;

            StringBuilder sqlCommand = new StringBuilder();
            // Example: DicCode "A" and level 2 select the codes starting with "A" that are at
            // least 12 characters long.
            sqlCommand.Append("Select COL_NRM_CODE,COL_NRM_NAME From BIZ_NRM_DICTIONARY Where COL_NRM_CODE like '");
            // Doubling single quotes keeps the prefix inside the SQL literal. A null prefix is
            // treated as empty, so the filter matches every code.
            sqlCommand.Append((DicCode ?? string.Empty).Replace("'", "''"));
            sqlCommand.Append("%' and Len(COL_NRM_CODE) >= ");
            sqlCommand.Append(LoadFromLevel * 6);
            // Sorting by length puts parents before their children, so the parent is already in
            // the tree when a child arrives. COL_NRM_ORDERNO orders siblings within a level.
            sqlCommand.Append(" Order by Len(COL_NRM_CODE),COL_NRM_ORDERNO");

            DataTable dataTable = dataService.GetDataTable(sqlCommand.ToString());

            if (dataTable != null)
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    string thisCode = row["COL_NRM_CODE"].ToString();
                    string thisName = row["COL_NRM_NAME"].ToString();

                    TreeNode node = new TreeNode(thisName);
                    node.Tag = thisCode;

                    // The parent's code is this code without its last level. When no node has it,
                    // the new node becomes a root.
                    RetNode = null;
                    // The query guarantees a length of at least 6, so this Substring cannot go
                    // negative. For a 12-character code, the parent is its first 6 characters.
                    GetTreeNode(thisCode.Substring(0, thisCode.Length - 6), Tree);

                    if (RetNode != null)
                    {
                        RetNode.Nodes.Add(node);
                    }
                    else
                    {
                        Tree.Nodes.Add(node);
                    }
                }
            }
        }

        public void LoadTreeData(string DicCode, TreeView Tree)
        {
            // Starts at level 1, so top-level codes are included.
            LoadTreeData(DicCode, 1, Tree);
        }


        private void GetTreeNode(string DicCode, TreeView Tree)
        {
            foreach (TreeNode node in Tree.Nodes)
            {
                // Tags hold the codes set by LoadTreeData, since the tree is cleared before
                // loading.
                if (node.Tag.ToString() != DicCode)
                {
                    GetTreeNode(DicCode, node);
                }
                else
                {
                    RetNode = node;
                }

                // Stops at the first depth-first match so that later siblings cannot overwrite
                // RetNode.
                if (RetNode != null)
                    return;
            }
        }

        private void GetTreeNode(string DicCode, TreeNode Node)
        {
            foreach (TreeNode node in Node.Nodes)
            {
                if (node.Tag.ToString() != DicCode)
                {
                    GetTreeNode(DicCode, node);
                }
                else
                {
                    RetNode = node;
                }

                if (RetNode != null)
                    return;
            }
        }
    }
}
