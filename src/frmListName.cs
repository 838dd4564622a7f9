using System.Windows.Forms;

namespace BulkMailer
{
    /// <summary>Asks for the name a list is saved under.</summary>
    public partial class frmListName : Form
    {
        public frmListName()
        {
            InitializeComponent();
        }
    }
}
