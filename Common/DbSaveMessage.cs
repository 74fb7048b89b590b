/*
 * A small centered notice window whose only content is the red label built in InitializeComponent.
 */
using System.Windows.Forms;

namespace Common
{
    public partial class DbSaveMessage : Form
    {
        public DbSaveMessage()
        {
            InitializeComponent();
        }
    }
}
