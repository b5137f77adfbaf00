using System;
using System.Configuration;
using System.Reflection;
using System.Windows.Forms;

namespace BeltaRia
{
    /// <summary>
    /// The program's settings (appSettings of its own config file): the Client URL (TallyServiceURL) and the rest,
    /// shown as key and value and saved back into that file.
    /// </summary>
    public partial class DBSetting : Form
    {
        public DBSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The setting of that key; empty when it is missing.
        /// </summary>
        public static string GetSettingFromAppConfig(string key)
        {
            try
            {
                return ConfigurationManager.AppSettings[key] ?? string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Writes the value into the config file and reloads appSettings, so that the next read sees it.
        /// </summary>
        public static void SaveSettingToAppConfig(string key, string value)
        {
            Configuration config = OpenConfiguration();
            SetSetting(config, key, value);
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            // Mono does not reread the file on RefreshSection: the value also goes into the copy it keeps.
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic)?.GetValue(null);
            Configuration kept = system?.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(system) as Configuration;
            if (kept != null)
            {
                SetSetting(kept, key, value);
            }
        }

        private static void SetSetting(Configuration config, string key, string value)
        {
            if (config.AppSettings.Settings[key] == null)
            {
                config.AppSettings.Settings.Add(key, value);
            }
            else
            {
                config.AppSettings.Settings[key].Value = value;
            }
        }

        private static Configuration OpenConfiguration()
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }

        private void DBSetting_Load(object sender, EventArgs e)
        {
            SettingDataGridView.Rows.Clear();
            foreach (KeyValueConfigurationElement setting in OpenConfiguration().AppSettings.Settings)
            {
                SettingDataGridView.Rows.Add(setting.Key, setting.Value);
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in SettingDataGridView.Rows)
                {
                    SaveSettingToAppConfig(Convert.ToString(row.Cells[0].Value), Convert.ToString(row.Cells[1].Value));
                }
                MessageBox.Show("Settings saved. Restart the program to check the Tally permission again.", "Welnedor Tally", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Welnedor Tally", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
