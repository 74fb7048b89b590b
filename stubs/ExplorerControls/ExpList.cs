// Stand-in for ExplorerControls (a shell folder list over CShItem): ExpList lists a folder's
// subfolders and files from the disk, as thumbnails (images drawn small) or large icons.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ExplorerControls
{
    public enum ExpListView { Thumbnail, LargeIcon, Large }

    /// <summary>A file or folder of the disk.</summary>
    public class CShItem
    {
        readonly string path;

        public CShItem(string path)
        {
            this.path = path;
        }

        public string Path
        {
            get { return path; }
        }
    }

    public class ExpListItem : ListViewItem
    {
        readonly CShItem item;

        public ExpListItem(CShItem item)
            : base(System.IO.Path.GetFileName(item.Path))
        {
            this.item = item;
        }

        public CShItem CShItem
        {
            get { return item; }
        }
    }

    public class ExpList : ListView
    {
        const int ThumbSize = 80;
        readonly ImageList thumbs = new ImageList();
        readonly ImageList icons = new ImageList();
        ExpListView view = ExpListView.LargeIcon;

        public ExpList()
        {
            thumbs.ColorDepth = icons.ColorDepth = ColorDepth.Depth32Bit;
            thumbs.ImageSize = new Size(ThumbSize, ThumbSize);
            icons.ImageSize = new Size(32, 32);
            icons.Images.Add(Icon(true));
            icons.Images.Add(Icon(false));
            ContextMenuStrip = new ContextMenuStrip();
            base.View = System.Windows.Forms.View.LargeIcon;
        }

        public bool AllowNewFolders { get; set; }

        public new ExpListView View
        {
            get { return view; }
            set
            {
                view = value;
                LargeImageList = value == ExpListView.Thumbnail ? thumbs : icons;
            }
        }

        public new SelectedItemCollection SelectedItems
        {
            get { return new SelectedItemCollection(base.SelectedItems); }
        }

        /// <summary>Lists the folder (list true) or adds the one file (list false).</summary>
        public void FillExpList(CShItem item, bool list)
        {
            BeginUpdate();
            if (list)
            {
                Items.Clear();
                thumbs.Images.Clear();
                thumbs.Images.Add(Thumb(null, true));
                thumbs.Images.Add(Thumb(null, false));
                string[] dirs = Directory.GetDirectories(item.Path), files = Directory.GetFiles(item.Path);
                Array.Sort(dirs, StringComparer.OrdinalIgnoreCase);
                Array.Sort(files, StringComparer.OrdinalIgnoreCase);
                foreach (string dir in dirs) Add(new CShItem(dir));
                foreach (string file in files) Add(new CShItem(file));
            }
            else Add(item);
            EndUpdate();
        }

        void Add(CShItem item)
        {
            ExpListItem listItem = new ExpListItem(item);
            bool folder = Directory.Exists(item.Path);
            listItem.ImageIndex = folder ? 0 : 1;
            if (!folder && thumbs.Images.Count > 1)
            {
                Image image = Load(item.Path);
                if (image != null)
                {
                    thumbs.Images.Add(Thumb(image, false));
                    image.Dispose();
                    if (view == ExpListView.Thumbnail) listItem.ImageIndex = thumbs.Images.Count - 1;
                }
            }
            Items.Add(listItem);
        }

        static Image Load(string path)
        {
            try
            {
                using (FileStream stream = File.OpenRead(path)) return new Bitmap(Image.FromStream(stream));
            }
            catch
            {
                return null;
            }
        }

        static Bitmap Thumb(Image image, bool folder)
        {
            Bitmap bitmap = new Bitmap(ThumbSize, ThumbSize);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.DrawRectangle(Pens.Wheat, 0, 0, ThumbSize - 1, ThumbSize - 1);
                if (image == null) g.DrawImage(Icon(folder), (ThumbSize - 32) / 2, (ThumbSize - 32) / 2);
                else
                {
                    float scale = Math.Min((ThumbSize - 4f) / image.Width, (ThumbSize - 4f) / image.Height);
                    int w = (int)(image.Width * scale), h = (int)(image.Height * scale);
                    g.DrawImage(image, (ThumbSize - w) / 2, (ThumbSize - h) / 2, w, h);
                }
            }
            return bitmap;
        }

        static Bitmap Icon(bool folder)
        {
            Bitmap bitmap = new Bitmap(32, 32);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                if (folder)
                {
                    g.FillRectangle(Brushes.Goldenrod, 2, 6, 12, 5);
                    g.FillRectangle(Brushes.Gold, 2, 10, 28, 18);
                    g.DrawRectangle(Pens.DarkGoldenrod, 2, 10, 28, 18);
                }
                else
                {
                    g.FillRectangle(Brushes.White, 6, 2, 20, 28);
                    g.DrawRectangle(Pens.Gray, 6, 2, 20, 28);
                }
            }
            return bitmap;
        }

        /// <summary>The selected items as ExpListItem.</summary>
        public class SelectedItemCollection : IEnumerable
        {
            readonly ListView.SelectedListViewItemCollection items;

            internal SelectedItemCollection(ListView.SelectedListViewItemCollection items)
            {
                this.items = items;
            }

            public int Count
            {
                get { return items.Count; }
            }

            public ExpListItem this[int index]
            {
                get { return (ExpListItem)items[index]; }
            }

            public IEnumerator GetEnumerator()
            {
                return items.GetEnumerator();
            }
        }
    }
}
