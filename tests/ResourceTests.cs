/*
 * Drives the resource manager window through its dock panes, menus and private handlers to check
 * browsing, previews, file operations, drag and drop, search and saved layouts. The constructor
 * builds a library under TestDb.Folder with two subfolders, a real PNG and two small text files,
 * and writes its path to the config file. It also deletes the saved dock layout, clears the static
 * ResourceForm.configFilePath and points HOME at the test folder. Helpers open the window from
 * MainForm and fetch a pane from the form field named after its type. They select folders and list
 * items, and they add rows to BIZ_NRM_Resource with raw SQL. Drag runs a drop inside the real drag
 * loop and then ends that loop with a posted Escape.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using ePaperDemo;
using ExplorerControls;
using ResourceManageSystem;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace Tests
{
    public class ResourceTests
    {
        /// <summary>
        /// The saved dock layout of the resource window, in the DockingConfig folder next to the
        /// program.
        /// </summary>
        static readonly string Layout = Path.Combine(Application.StartupPath, "DockingConfig", "ResourceDockPanel.config");
        /// <summary>
        /// Root of the test library, reset for each test because xUnit creates a new instance per
        /// test.
        /// </summary>
        readonly string lib;

        /// <summary>A library with two subfolders, an image, a text file and a sound file.</summary>
        public ResourceTests()
        {
            TestDb.Create();
            File.Delete(Layout);
            // The field is static, so a value left by an earlier test would otherwise be reused.
            ResourceForm.configFilePath = null;
            lib = Path.Combine(TestDb.Folder, "资源");
            Directory.CreateDirectory(Path.Combine(lib, "sub1"));
            Directory.CreateDirectory(Path.Combine(lib, "sub2"));
            // A real 8-by-8 PNG, so that the image preview can load it. The .txt and .mp3 files
            // only hold one letter each.
            using (Bitmap image = new Bitmap(8, 8)) image.Save(Path.Combine(lib, "a.png"), ImageFormat.Png);
            File.WriteAllText(Path.Combine(lib, "b.txt"), "b");
            File.WriteAllText(Path.Combine(lib, "c.mp3"), "c");
            // The window reads the library path from the 资源管理 section of the program's config
            // file.
            IniFile.IniWriteValue(GlobalConstants.ConfigFile, "资源管理", "Path", lib);
            Environment.SetEnvironmentVariable("HOME", TestDb.Folder);
        }

        static ResourceForm Open(MainForm main)
        {
            Ui.Field<ToolStripMenuItem>(main, "resoureMgrMenu").PerformClick();
            Ui.Pump();
            // Single throws unless exactly one live MDI child exists.
            return (ResourceForm)main.MdiChildren.Single(f => !f.IsDisposed);
        }

        static ResourceForm Open()
        {
            MainForm main = new MainForm();
            main.Show();
            return Open(main);
        }

        static T Pane<T>(ResourceForm form) where T : DockContent
        {
            // Each pane is kept in a form field named after its type, for example the field Search
            // for the Search pane.
            return Ui.Field<T>(form, typeof(T).Name);
        }

        static void Call(object owner, string method, params object[] args)
        {
            // Searches only the runtime type and the public members of its bases, so a private
            // handler declared on a base class is not found. The return value is discarded.
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
        }

        static void Click(object owner, string item)
        {
            // The pump lets work queued by the click finish before the test goes on.
            Ui.Field<ToolStripItem>(owner, item).PerformClick();
            Ui.Pump();
        }

        static void Menu(ResourceView view, string text)
        {
            // Finds the context menu entry by its caption; Single throws if none or several have
            // it.
            Ui.Field<ContextMenuStrip>(view, "contextMenuStrip1").Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
            Ui.Pump();
        }

        /// <summary>Selects the folder (the root for "") in the tree as a click on it does.</summary>
        static TreeNode Folder(ResourceForm form, string name)
        {
            ResourceCatlogManager tree = Pane<ResourceManageSystem.Folder>(form).treeCatlog1;
            // Only the root and its direct children can be chosen.
            TreeNode node = name == "" ? tree.RootNode : tree.RootNode.Nodes.Cast<TreeNode>().Single(n => n.Text == name);
            tree.SelectPath(node, true);
            Ui.Pump();
            return node;
        }

        static ListViewItem Item(ListView list, string name)
        {
            ListViewItem item = list.Items.Cast<ListViewItem>().Single(i => i.Text == name);
            // Clears the selection first, so exactly one item is selected unless the caller adds
            // more afterwards.
            list.SelectedItems.Clear();
            item.Selected = true;
            Ui.Pump();
            return item;
        }

        static string[] Names(ListView list)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        static void Record(string path, string name, string type)
        {
            // Runs the insert through Scalar and ignores the result. Values are pasted in as they
            // are, so none may contain an apostrophe.
            TestDb.Scalar("insert into BIZ_NRM_Resource(COL_NRM_Name,COL_NRM_TYPE,COL_NRM_FilePath) values('" + name + "','" + type + "','" + path + "')");
        }

        static string RecordPath(string name)
        {
            // Returns null when no record has that name.
            return (string)TestDb.Scalar("select COL_NRM_FilePath from BIZ_NRM_Resource where COL_NRM_Name = '" + name + "'");
        }

        [Fact]
        public void TreeAndFolderAreBrowsedInEveryViewMode()
        {
            Ui.Run(() =>
            {
                ResourceForm form = Open();
                ResourceView view = Pane<ResourceView>(form);
                Assert.Same(Pane<ResourceManageSystem.Folder>(form), view.Folder);
                TreeNode root = Folder(form, "");
                // The tree lists the two subfolders; they are sorted here, so the tree's own order
                // is not checked.
                Assert.Equal(new[] { "sub1", "sub2" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(n => n).ToArray());
                string[] all = { "sub1", "sub2", "a.png", "b.txt", "c.mp3" };
                // The list shows folders first, then files, and each item's Tag holds its full
                // path.
                Assert.Equal(all, Names(view.listView1));
                Assert.Equal(Path.Combine(lib, "a.png"), view.listView1.Items[2].Tag);
                Click(view, "ListMenuItem");
                Assert.Equal(View.List, ((ListView)view.listView1).View);
                Click(view, "ThumbnailMenuItem");
                // Thumbnail view hides listView1 and shows the same entries in expList1.
                Assert.True(view.expList1.Visible);
                Assert.Equal(ExpListView.Thumbnail, view.expList1.View);
                Assert.Equal(all, Names(view.expList1));
                Click(view, "LargeMenuItem");
                Assert.Equal(ExpListView.LargeIcon, view.expList1.View);
                Click(view, "DetailMenuItem");
                Folder(form, "sub1");
                // Choosing Detail returns to listView1. sub1 is empty, so nothing is listed.
                Assert.True(view.listView1.Visible);
                Assert.Empty(view.listView1.Items);
            });
        }

        [Fact]
        public void SelectedFileShowsItsPropertiesAndIsPreviewedOrPlayed()
        {
            // A record that names a.png 风景 with type 000006000002, which the property pane shows
            // as 图片.
            Record(Path.Combine(lib, "a.png"), "风景", "000006000002");
            Ui.Run(() =>
            {
                ResourceForm form = Open();
                ResourceView view = Pane<ResourceView>(form);
                Folder(form, "");
                Item(view.listView1, "a.png");
                // The file pane shows the extension, and the database pane is enabled because a
                // record exists for that path.
                Assert.Equal(".png", Pane<FileProperty>(form).FileType.Text);
                DBProperty db = Pane<DBProperty>(form);
                Assert.True(db.panel1.Enabled);
                Assert.Equal("风景", db.ResourceName.Text);
                Assert.Equal("图片", db.ResourceType.Text);
                // A mouse-up on the selected image loads it into the media pane's viewer.
                Call(view, "listView1_MouseUp", view.listView1, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.NotNull(Pane<MultiMedia>(form).viewer1.Image);
                Item(view.listView1, "c.mp3");
                Call(view, "listView1_MouseDoubleClick", view.listView1, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
                // Double-clicking the sound file starts playback, and the caption shows the file
                // name.
                Assert.StartsWith("正在播放：c.mp3", Pane<MultiMedia>(form).mediaPlayer1.Text);
                // Playback brings the media pane to the front as the active document.
                Assert.Same(Pane<MultiMedia>(form), form.Controls.OfType<DockPanel>().Single().ActiveDocument);
            });
        }

        [Fact]
        public void ClosedRecordPanelComesBackShownAndFilledThroughItsToggle()
        {
            Record(Path.Combine(lib, "a.png"), "风景", "000006000002");
            Ui.Run(() =>
            {
                ResourceForm form = Open();
                // Closes the pane and pumps messages before it is toggled back.
                Pane<DBProperty>(form).Close();
                Ui.Pump();
                // The menu item reopens the pane and shows it as checked.
                Click(form, "DBPropertyItem");
                Assert.True(Ui.Field<ToolStripMenuItem>(form, "DBPropertyItem").Checked);
                // Read after the toggle, so the field gives the pane that is now shown.
                DBProperty db = Pane<DBProperty>(form);
                db.Activate();
                Assert.True(db.Visible);
                Folder(form, "");
                Item(Pane<ResourceView>(form).listView1, "a.png");
                // The reopened pane is filled when a file with a record is selected.
                Assert.Equal("风景", db.ResourceName.Text);
            });
        }

        [Fact]
        public void FolderIsCreatedAndFilesAndFoldersAreRenamedWithTheirRecords()
        {
            Record(Path.Combine(lib, "b.txt"), "b", "");
            // A record for a file inside sub1 that does not exist on disk. The folder rename below
            // has to move the record by its path alone.
            Record(Path.Combine(lib, "sub1", "x.png"), "x", "");
            Ui.Run(() =>
            {
                ResourceForm form = Open();
                ResourceView view = Pane<ResourceView>(form);
                Folder(form, "");
                Menu(view, "创建目录");
                // A new folder gets the default name 新建文件夹 and appears in the list at once.
                Assert.True(Directory.Exists(Path.Combine(lib, "新建文件夹")));
                Assert.Contains("新建文件夹", Names(view.listView1));

                ListViewItem item = Item(view.listView1, "b.txt");
                // Renaming a file moves it on disk and updates the record's path and the item's
                // Tag.
                Call(view, "listView1_AfterLabelEdit", view.listView1, new LabelEditEventArgs(item.Index, "改名.txt"));
                Assert.True(File.Exists(Path.Combine(lib, "改名.txt")));
                Assert.Equal(Path.Combine(lib, "改名.txt"), RecordPath("b"));
                Assert.Equal(Path.Combine(lib, "改名.txt"), item.Tag);

                TreeNode node = Folder(form, "sub1");
                Ui.Field<ContextMenuStrip>(Pane<ResourceManageSystem.Folder>(form).treeCatlog1, "contextMenuStrip1").Items.Cast<ToolStripItem>().Single(i => i.Text == "重命名").PerformClick();
                Ui.Pump();
                // Types the new name into the tree's label editor, and EndEdit(false) commits it.
                node.TreeView.Controls.OfType<TextBox>().Single().Text = "课件";
                node.EndEdit(false);
                Ui.Pump();
                Assert.True(Directory.Exists(Path.Combine(lib, "课件")));
                Assert.Equal("课件", node.Text);
                // Records under the renamed folder get the new folder in their paths.
                Assert.Equal(Path.Combine(lib, "课件", "x.png"), RecordPath("x"));
            });
        }

        [Fact]
        public void CopiedAndCutFilesArePastedIntoAnotherFolderAndReselected()
        {
            Ui.Run(() =>
            {
                ResourceForm form = Open();
                ResourceView view = Pane<ResourceView>(form);
                Folder(form, "");
                Item(view.listView1, "a.png");
                // Copy followed by paste into sub1 keeps the original and selects the pasted file
                // in the new listing.
                Click(view, "toolStripCopy");
                Folder(form, "sub1");
                Click(view, "toolStripPaste");
                Assert.True(File.Exists(Path.Combine(lib, "sub1", "a.png")));
                Assert.Equal(new[] { "a.png" }, view.listView1.SelectedItems.Cast<ListViewItem>().Select(i => i.Text).ToArray());

                Folder(form, "");
                Item(view.listView1, "b.txt");
                // Cut and paste moves b.txt out of the root, and the selected item's Tag gives its
                // new path.
                Click(view, "toolStripCut");
                Folder(form, "sub2");
                Click(view, "toolStripPaste");
                Assert.False(File.Exists(Path.Combine(lib, "b.txt")));
                Assert.Equal(Path.Combine(lib, "sub2", "b.txt"), view.listView1.SelectedItems[0].Tag);
            });
        }

        [Fact]
        public void FileGoesToTheTrashAndAFailedDeleteLeavesTheFolder()
        {
            Ui.Run(() =>
            {
                ResourceForm form = Open();
                ResourceView view = Pane<ResourceView>(form);
                Folder(form, "");
                Item(view.listView1, "a.png");
                Click(form, "ResourceDeleteItem");
                Assert.False(File.Exists(Path.Combine(lib, "a.png")));
                // The deleted file goes to the trash under HOME instead of being removed outright.
                Assert.True(File.Exists(Path.Combine(TestDb.Folder, ".local", "share", "Trash", "files", "a.png")));
                Assert.DoesNotContain("a.png", Names(view.listView1));

                Folder(form, "sub1");
                // With the view's link to the folder pane cleared, the delete of sub1 does not
                // complete, and the folder stays.
                Pane<ResourceView>(form).Folder = null;
                Click(form, "ResourceDeleteItem");
                Assert.True(Directory.Exists(Path.Combine(lib, "sub1")));

                // Links the folder pane to the view again before the tree's own delete is used.
                Pane<ResourceManageSystem.Folder>(form).View = view;
                Folder(form, "sub2");
                // 删除目录 in the tree's context menu removes the selected folder from disk.
                Ui.Field<ContextMenuStrip>(Pane<ResourceManageSystem.Folder>(form).treeCatlog1, "contextMenuStrip1").Items.Cast<ToolStripItem>().Single(i => i.Text == "删除目录").PerformClick();
                Assert.False(Directory.Exists(Path.Combine(lib, "sub2")));
            });
        }

        [Fact]
        public void FileDraggedFromTheListOntoAFolderMovesThere()
        {
            Ui.Run(() =>
            {
                ResourceForm form = Open();
                ResourceView view = Pane<ResourceView>(form);
                TreeNode root = Folder(form, "");
                // The tree's drop handler moves the item stored in ResourceView.DropItem. The drag
                // data argument below is null.
                ResourceView.DropItem = Item(view.listView1, "b.txt");
                TreeNode target = root.Nodes.Cast<TreeNode>().Single(n => n.Text == "sub2");
                // Screen coordinates two pixels inside the node's top-left corner, as
                // DragEventArgs expects.
                Point drop = target.TreeView.PointToScreen(new Point(target.Bounds.X + 2, target.Bounds.Y + 2));
                Call(Pane<ResourceManageSystem.Folder>(form).treeCatlog1, "TreeView_DragDrop", target.TreeView, new DragEventArgs(null, 0, drop.X, drop.Y, DragDropEffects.All, DragDropEffects.Move));
                Assert.True(File.Exists(Path.Combine(lib, "sub2", "b.txt")));
                // The moved file leaves the root listing.
                Assert.DoesNotContain("b.txt", Names(view.listView1));
            });
        }

        [Fact]
        public void AddedResourceIsCopiedRecordedAndFoundBySearch()
        {
            string source = Path.Combine(TestDb.Folder, "教案.doc");
            File.WriteAllText(source, "doc");
            Ui.Run(() =>
            {
                ResourceForm form = Open();
                Folder(form, "sub1");
                Click(form, "ResourceAddItem");
                // The add dialog is modeless, so it is taken from the open forms instead of
                // through Ui.OnModal.
                ResourceAddForm add = Application.OpenForms.OfType<ResourceAddForm>().Single();
                Ui.Field<ListBox>(add, "lsbFiles").Items.Add(source);
                Ui.Field<TextBox>(add, "ResourceKey").Text = "语文";
                // Type index 0 is stored as 000006000001.
                Ui.Field<ComboBox>(add, "ResourceType").SelectedIndex = 0;
                Ui.Click(add, "btnOK");
                string copy = Path.Combine(lib, "sub1", "教案.doc");
                Assert.True(File.Exists(copy));
                // The file is copied into the selected folder sub1, and its record carries the
                // file name with its extension and the copy's path.
                Assert.Equal(copy, RecordPath("教案.doc"));
                Assert.Equal("000006000001", TestDb.Scalar("select COL_NRM_TYPE from BIZ_NRM_Resource"));
                Assert.Contains("教案.doc", Names(Pane<ResourceView>(form).listView1));

                Search search = Pane<Search>(form);
                search.Activate();
                Ui.Field<TextBox>(search, "tBoxName").Text = "教案";
                // Search results are shown in expList1, and each item's Tag holds the full path of
                // a match.
                Ui.Click(search, "btnSearch");
                ExpList found = Pane<ResourceView>(form).expList1;
                Assert.True(found.Visible);
                Assert.Equal(new[] { copy }, found.Items.Cast<ListViewItem>().Select(i => i.Tag).ToArray());
            });
        }

        [Fact]
        public void LayoutIsSavedOnCloseAndAsANamedPatternThatReopensTheWindow()
        {
            Ui.Run(() =>
            {
                MainForm main = new MainForm();
                main.Show();
                // Closing the window writes the layout file, and the next open loads it with the
                // folder pane still linked to the view.
                Open(main).Close();
                Assert.True(File.Exists(Layout));
                ResourceForm form = Open(main);
                Assert.Same(Pane<ResourceManageSystem.Folder>(form), Pane<ResourceView>(form).Folder);
                // Shows the Search pane before the layout is saved as a pattern.
                Click(form, "SearchItem");
                Ui.OnModal = dialog =>
                {
                    Ui.Field<ComboBox>(dialog, "cbxPattern").Text = "我的布局";
                    Ui.Click(dialog, "btnOK");
                };
                // Saving the pattern 我的布局 closes this window and opens a new one in its place.
                Click(form, "toolStripViewPattern");
                Assert.True(form.IsDisposed);
                ResourceForm reopened = main.MdiChildren.OfType<ResourceForm>().Single(f => !f.IsDisposed);
                // The main window keeps a single tab for the reopened resource window.
                Assert.Equal(1, Ui.Field<TabControl>(main, "tabWindows").TabCount);
                // In the reopened window the Search pane is hidden and the folder pane is shown
                // and linked to the view.
                Assert.False(Pane<Search>(reopened).Visible);
                Assert.True(Pane<ResourceManageSystem.Folder>(reopened).Visible);
                Assert.Same(Pane<ResourceManageSystem.Folder>(reopened), Pane<ResourceView>(reopened).Folder);
            });
        }

        [Fact]
        public void LibraryFolderIsSetAndResourceTypesAreEdited()
        {
            string other = Path.Combine(TestDb.Folder, "新资源库");
            Directory.CreateDirectory(Path.Combine(other, "音乐"));
            Ui.Run(() =>
            {
                ResourceForm form = Open();
                Ui.OnModal = dialog =>
                {
                    // Points the library at another folder.
                    Ui.Field<TextBox>(dialog, "tBoxPath").Text = other;
                    Ui.Click(dialog, "btnOK");
                };
                Click(form, "SystemSetting");
                // The new path is written to the config file, and the tree is reloaded from it.
                Assert.Equal(other, IniFile.IniReadValue(GlobalConstants.ConfigFile, "资源管理", "Path", ""));
                Assert.Equal(new[] { "音乐" }, Pane<ResourceManageSystem.Folder>(form).treeCatlog1.RootNode.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());

                string[] types = null;
                Ui.OnModal = dialog =>
                {
                    // The resource dictionary offers a single type group, 资源类型.
                    types = Ui.Field<ListBox>(dialog, "LsbDictionaryType").Items.Cast<object>().Select(o => o.ToString()).ToArray();
                    dialog.Close();
                };
                Click(form, "ResourceTypeItem");
                Assert.Equal(new[] { "资源类型" }, types);
            });
        }

        /// <summary>Drags the item with the control's ItemDrag handler; drop (if any) runs during the drag, then Escape ends it.</summary>
        static void Drag(object owner, string handler, Control control, object item, Action drop)
        {
            // The queued delegate runs inside the drag loop that the ItemDrag handler starts. It
            // performs the drop, if one is given, and then ends the loop with an Escape key.
            control.BeginInvoke((Action)delegate
            {
                if (drop != null) drop();
                // Msg and XplatUI are internal to the Windows Forms assembly, so the Escape
                // key-down is posted through reflection. WM_KEYDOWN is 0x100, and Enum.ToObject
                // converts it to the internal enum.
                Type msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
                typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
                    .Invoke(null, new object[] { control.Handle, Enum.ToObject(msg, 0x100), (IntPtr)(int)Keys.Escape, IntPtr.Zero });
            });
            // This call returns only after the drag loop ends, so the drop has already happened by
            // the next line.
            Call(owner, handler, control, new ItemDragEventArgs(MouseButtons.Left, item));
        }

        static DragEventArgs DropOn(Control control, Rectangle bounds, int keyState)
        {
            // Aims two pixels inside the top-left of the target bounds and converts the point to
            // screen coordinates.
            Point drop = control.PointToScreen(new Point(bounds.X + 2, bounds.Y + 2));
            // A keyState of 8 is the Ctrl bit of DragEventArgs.KeyState; the tests pass it for a
            // copy and 0 for a move.
            return new DragEventArgs(null, keyState, drop.X, drop.Y, DragDropEffects.All, DragDropEffects.Move);
        }

        [Fact]
        public void DropAfterACancelledDragMovesOnlyTheFileAndCtrlDropCopies()
        {
            Ui.Run(() =>
            {
                ResourceForm form = Open();
                ResourceView view = Pane<ResourceView>(form);
                TreeNode root = Folder(form, "");
                ResourceCatlogManager tree = Pane<ResourceManageSystem.Folder>(form).treeCatlog1;
                TreeNode sub1 = root.Nodes.Cast<TreeNode>().Single(n => n.Text == "sub1");
                TreeNode sub2 = root.Nodes.Cast<TreeNode>().Single(n => n.Text == "sub2");
                // A drag of sub1 that Escape ends with no drop.
                Drag(tree, "TreeView_ItemDrag", sub1.TreeView, sub1, null);
                ResourceView.DropItem = Item(view.listView1, "b.txt");
                // A later drop moves only the file in DropItem. The folder from the cancelled drag
                // stays where it was.
                Call(tree, "TreeView_DragDrop", sub2.TreeView, DropOn(sub2.TreeView, sub2.Bounds, 0));
                Assert.True(File.Exists(Path.Combine(lib, "sub2", "b.txt")));
                Assert.True(Directory.Exists(Path.Combine(lib, "sub1")));

                // A Ctrl drop during the drag copies sub1 into sub2 and keeps the original.
                Drag(tree, "TreeView_ItemDrag", sub1.TreeView, sub1, () => Call(tree, "TreeView_DragDrop", sub2.TreeView, DropOn(sub2.TreeView, sub2.Bounds, 8)));
                Assert.True(Directory.Exists(Path.Combine(lib, "sub1")));
                Assert.True(Directory.Exists(Path.Combine(lib, "sub2", "sub1")));

                Folder(form, "");
                ListViewItem folder = view.listView1.Items.Cast<ListViewItem>().Single(i => i.Text == "sub1");
                // A Ctrl drop of a list file onto the folder item copies it, so a.png stays in the
                // root listing too.
                Drag(view, "ListView_ItemDrag", view.listView1, Item(view.listView1, "a.png"), () => Call(view, "ListView_DragDrop", view.listView1, DropOn(view.listView1, folder.Bounds, 8)));
                Assert.True(File.Exists(Path.Combine(lib, "a.png")));
                Assert.True(File.Exists(Path.Combine(lib, "sub1", "a.png")));
                Assert.Contains("a.png", Names(view.listView1));
                Drag(view, "ListView_ItemDrag", view.listView1, Item(view.listView1, "c.mp3"), null);
                // A drop after the cancelled drag of c.mp3 leaves that file in the root.
                Call(view, "ListView_DragDrop", view.listView1, DropOn(view.listView1, folder.Bounds, 0));
                Assert.True(File.Exists(Path.Combine(lib, "c.mp3")));
            });
        }

        [Fact]
        public void SeveralCutFilesArePastedIntoAnotherFolder()
        {
            Ui.Run(() =>
            {
                ResourceForm form = Open();
                ResourceView view = Pane<ResourceView>(form);
                Folder(form, "");
                Item(view.listView1, "a.png");
                // Adds b.txt to the selection, so both files are cut together.
                view.listView1.Items.Cast<ListViewItem>().Single(i => i.Text == "b.txt").Selected = true;
                Click(view, "toolStripCut");
                Folder(form, "sub1");
                Click(view, "toolStripPaste");
                Assert.True(File.Exists(Path.Combine(lib, "sub1", "a.png")));
                Assert.True(File.Exists(Path.Combine(lib, "sub1", "b.txt")));
                // Both pasted files are selected in the new folder.
                Assert.Equal(2, view.listView1.SelectedItems.Count);
            });
        }

        [Fact]
        public void TakenNamesGiveANewFolderBesideAndRefuseARename()
        {
            Ui.Run(() =>
            {
                ResourceForm form = Open();
                ResourceView view = Pane<ResourceView>(form);
                ResourceCatlogManager tree = Pane<ResourceManageSystem.Folder>(form).treeCatlog1;
                Folder(form, "");
                Call(tree, "CreatDirectory");
                // The second new folder cannot reuse the taken name and gets the suffix (1).
                Call(tree, "CreatDirectory");
                Assert.True(Directory.Exists(Path.Combine(lib, "新建文件夹(1)")));

                Folder(form, "");
                LabelEditEventArgs edit = new LabelEditEventArgs(Item(view.listView1, "sub1").Index, "sub2");
                Call(view, "listView1_AfterLabelEdit", view.listView1, edit);
                // Renaming a folder to the name of an existing folder is cancelled, and sub1
                // stays.
                Assert.True(edit.CancelEdit);
                Assert.True(Directory.Exists(Path.Combine(lib, "sub1")));
                // Renaming b.txt to b leaves b.txt in place.
                Call(view, "listView1_AfterLabelEdit", view.listView1, new LabelEditEventArgs(Item(view.listView1, "b.txt").Index, "b"));
                Assert.True(File.Exists(Path.Combine(lib, "b.txt")));
                // A new file, and the root is selected again so the listing includes it.
                File.WriteAllText(Path.Combine(lib, "d.txt"), "d");
                Folder(form, "");
                edit = new LabelEditEventArgs(Item(view.listView1, "d.txt").Index, "b");
                Call(view, "listView1_AfterLabelEdit", view.listView1, edit);
                // Renaming d.txt to b is cancelled, because b.txt is taken.
                Assert.True(edit.CancelEdit);

                TreeNode node = Folder(form, "sub1");
                Ui.Field<ContextMenuStrip>(tree, "contextMenuStrip1").Items.Cast<ToolStripItem>().Single(i => i.Text == "重命名").PerformClick();
                Ui.Pump();
                node.TreeView.Controls.OfType<TextBox>().Single().Text = "sub2";
                node.EndEdit(false);
                Ui.Pump();
                // A tree rename to a taken name is refused: the node keeps its text, and the
                // folder is not moved.
                Assert.Equal("sub1", node.Text);
                Assert.True(Directory.Exists(Path.Combine(lib, "sub1")));
            });
        }
    }
}
