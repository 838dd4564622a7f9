/*
 * Builds four labelled text boxes in a column and reads each one back, untrimmed, as a property.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BulkMailer
{
    /// <summary>
    /// Invoice division, group, type and branch filters of the accounting pages; empty means no filter.
    /// </summary>
    public class ctrInvDGTB : UserControl
    {
        private readonly TextBox[] _boxes = new TextBox[4];

        public ctrInvDGTB()
        {
            Size = new Size(220, 110);
            string[] captions = { "Division", "Group", "Type", "Branch" };
            for (int i = 0; i < 4; i++)
            {
                Controls.Add(new Label { Text = captions[i], Location = new Point(3, 6 + i * 26), AutoSize = true });
                // Rows are 26 pixels apart, so the Branch box (i = 3) sits at y 81 and its label
                // at y 84.
                Controls.Add(_boxes[i] = new TextBox { Location = new Point(70, 3 + i * 26), Width = 140 });
            }
        }

        /// <summary>
        /// Box order follows captions: 0 is Division, 1 Group, 2 Type and 3 Branch.
        /// </summary>
        public string Div => _boxes[0].Text;
        public string Grp => _boxes[1].Text;
        public string Tpe => _boxes[2].Text;
        public string Brn => _boxes[3].Text;
    }
}
