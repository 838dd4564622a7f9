/*
 * Holds the mail body as raw HTML text in a multiline box, and HtmlText reads or replaces it
 * whole. The button opens a picture dialog. InsertPicture then puts an img tag carrying the file's
 * Base64 data at the caret or over the selection.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace BulkMailer
{
    /// <summary>
    /// The mail body editor of the design tab: HTML text, with pictures embedded inline as Base64.
    /// </summary>
    public class CntMailEditor : UserControl
    {
        private readonly TextBox txtBody = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Both, AcceptsReturn = true, AcceptsTab = true };
        private readonly Button btnInsertPicture = new Button { Dock = DockStyle.Top, Text = "Insert picture" };

        public CntMailEditor()
        {
            // Added before the button so that docking lays out the button's top strip first and
            // the text box fills the space left over.
            Controls.Add(txtBody);
            Controls.Add(btnInsertPicture);
            btnInsertPicture.Click += btnInsertPicture_Click;
        }

        public string HtmlText
        {
            get { return txtBody.Text; }
            set { txtBody.Text = value; }
        }

        public void InsertPicture(string path)
        {
            // The extension becomes the MIME subtype: "photo.JPG" gives "jpeg" and "logo.png"
            // gives "png"; "jpeg" stays as it is because it does not contain "jpg".
            string type = Path.GetExtension(path).TrimStart('.').ToLowerInvariant().Replace("jpg", "jpeg");
            // Assigning SelectedText replaces the selected text, or inserts at the caret when
            // nothing is selected.
            txtBody.SelectedText = $"<img src=\"data:image/{type};base64,{Mailing.ImageToBase64(path)}\" />";
        }

        private void btnInsertPicture_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog { Filter = "Pictures|*.png;*.jpg;*.jpeg;*.gif;*.bmp" })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    InsertPicture(dlg.FileName);
                }
            }
        }
    }
}
