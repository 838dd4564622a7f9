using System.Windows.Forms;

namespace BulkMailer
{
    partial class frmConfigSMTPC
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.txtServer = new TextBox();
            this.label1 = new Label();
            this.txtPort = new TextBox();
            this.label2 = new Label();
            this.chkAuth = new CheckBox();
            this.txtUser = new TextBox();
            this.label4 = new Label();
            this.txtPassword = new TextBox();
            this.label5 = new Label();
            this.chkSSL = new CheckBox();
            this.txtEMailAddress = new TextBox();
            this.label7 = new Label();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "Server";
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(120, 12);
            this.txtServer.Size = new System.Drawing.Size(220, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Text = "Port";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(120, 40);
            this.txtPort.Size = new System.Drawing.Size(220, 20);
            // 
            // chkAuth
            // 
            this.chkAuth.AutoSize = true;
            this.chkAuth.Location = new System.Drawing.Point(120, 68);
            this.chkAuth.Text = "Authentication required";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 99);
            this.label4.Text = "User";
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(120, 96);
            this.txtUser.Size = new System.Drawing.Size(220, 20);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 127);
            this.label5.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(120, 124);
            this.txtPassword.Size = new System.Drawing.Size(220, 20);
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // chkSSL
            // 
            this.chkSSL.AutoSize = true;
            this.chkSSL.Location = new System.Drawing.Point(120, 152);
            this.chkSSL.Text = "SSL";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 183);
            this.label7.Text = "Sender address";
            // 
            // txtEMailAddress
            // 
            this.txtEMailAddress.Location = new System.Drawing.Point(120, 180);
            this.txtEMailAddress.Size = new System.Drawing.Size(220, 20);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(184, 213);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(265, 213);
            this.btnCancel.Text = "Cancel";
            // 
            // frmConfigSMTPC
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 248);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtServer);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.chkAuth);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.chkSSL);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtEMailAddress);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmConfigSMTPC";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Configure Mail";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TextBox txtServer;
        private Label label1;
        private TextBox txtPort;
        private Label label2;
        private CheckBox chkAuth;
        private TextBox txtUser;
        private Label label4;
        private TextBox txtPassword;
        private Label label5;
        private CheckBox chkSSL;
        private TextBox txtEMailAddress;
        private Label label7;
        private Button btnSave;
        private Button btnCancel;
    }
}
