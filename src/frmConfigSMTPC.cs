/*
 * Fills the boxes from appSettings when the form is built. Save writes every field back to the
 * running program's config file, saves it, and drops the cached copy so that a later read sees the
 * new values. Closing with Cancel writes nothing.
 */
using System;
using System.Configuration;
using System.Reflection;
using System.Windows.Forms;

namespace BulkMailer
{
    /// <summary>
    /// Mail server settings, kept in the program's config file under the keys frmMainBM reads.
    /// </summary>
    public partial class frmConfigSMTPC : Form
    {
        public frmConfigSMTPC()
        {
            InitializeComponent();
            var settings = ConfigurationManager.AppSettings;
            txtServer.Text = settings["BulkMailSMTPServer"];
            // A missing port key shows 25.
            txtPort.Text = settings["BulkMailSMTPServerPort"] ?? "25";
            // A missing key converts to false; text other than "true" or "false", in any case,
            // throws FormatException.
            chkAuth.Checked = Convert.ToBoolean(settings["BulkMailSMTPrequireAuth"]);
            txtUser.Text = settings["BulkMailSMTPUser"];
            txtPassword.Text = settings["BulkMailSMTPPassword"];
            chkSSL.Checked = Convert.ToBoolean(settings["BulkMailSMTPSSL"]);
            txtEMailAddress.Text = settings["BulkMailEMailAddress"];
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Points at the config file the running AppDomain loaded, so the save lands in the
            // file ConfigurationManager reads.
            var map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            var config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            var settings = config.AppSettings.Settings;
            Save(settings, "BulkMailSMTPServer", txtServer.Text.Trim());
            Save(settings, "BulkMailSMTPServerPort", txtPort.Text.Trim());
            Save(settings, "BulkMailSMTPrequireAuth", chkAuth.Checked.ToString());
            Save(settings, "BulkMailSMTPUser", txtUser.Text.Trim());
            // Not trimmed, so leading or trailing spaces stay part of the password.
            Save(settings, "BulkMailSMTPPassword", txtPassword.Text);
            Save(settings, "BulkMailSMTPSSL", chkSSL.Checked.ToString());
            Save(settings, "BulkMailEMailAddress", txtEMailAddress.Text.Trim());
            // Modified writes out only the changed settings.
            config.Save(ConfigurationSaveMode.Modified);
            // Mono's RefreshSection keeps the file it loaded; dropping that copy lets the caller's refresh read this save.
            var system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // If there is no "cfg" field, the null-conditional skips the reset.
            system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(system, null);
            // On a modal form this closes it and makes ShowDialog return OK.
            DialogResult = DialogResult.OK;
        }

        private static void Save(KeyValueConfigurationCollection settings, string key, string value)
        {
            // Add on a key that already exists would join both values with a comma, so the old
            // entry is removed first; removing a key that is absent does nothing.
            settings.Remove(key);
            settings.Add(key, value);
        }
    }
}
