/*
 * Shows the license agreement in the user's language and records acceptance by copying the shown
 * RTF file into the user's application data folder. The constructor turns EulaPath from a culture
 * template into one concrete file path. The accept handler and EulaUpToDate both rely on that
 * resolved path. Acceptance counts only while the stored copy hashes the same as the current
 * license file.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Ralnelix.Forms
{
    public partial class Eula : Form
    {
        /// <summary>
        /// Template whose {0} takes a culture name; the constructor overwrites it with the resolved
        /// file path.
        /// </summary>
        private string EulaPath { get; set; } = Path.Combine(
            Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
            "rsc",
            "License.{0}.rtf");

        public Eula()
        {
            InitializeComponent();
            this.Icon = Branding.Icon;
            this.Text = Properties.Resources.StrEula;
            this.btnAccept.Text = Properties.Resources.StrAccept;
            this.btnDecline.Text = Properties.Resources.StrDecline;
            var culture = CultureInfo.CurrentCulture.Name;
            var language = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            if (File.Exists(string.Format(EulaPath, culture)))
            {
                EulaPath = string.Format(EulaPath, culture);
            }
            else
            {
                // Falls back to any file for the same language, e.g. "de" searches License.de*.rtf
                // and takes the first match returned.
                var alternatives = Directory.GetFiles(Path.GetDirectoryName(EulaPath), Path.GetFileName(string.Format(EulaPath, language + "*")));
                if (alternatives.Length > 0)
                {
                    EulaPath = alternatives[0];
                }
                else
                {
                    EulaPath = string.Format(EulaPath, "en-GB");
                }
            }
            // The placeholder is replaced only in the displayed text, not in the file copied on
            // accept.
            this.rtfEula.Rtf = File.ReadAllText(EulaPath).Replace("**COMPANY**", Branding.StrCompany);
        }

        private void BtnAccept_Click(object sender, EventArgs e)
        {
            // Strips the file name but keeps the trailing separator, leaving the folder to create.
            string dir = StorePath.Remove(StorePath.Length - Path.GetFileName(StorePath).Length);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            File.Copy(EulaPath, StorePath, true);
            File.SetLastWriteTimeUtc(StorePath, File.GetLastWriteTimeUtc(EulaPath));
        }

        private string StorePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Branding.StrCompany, Properties.Resources.StrDataFolder, Branding.StrSoftwareName, "Eula.rtf");

        public bool EulaUpToDate
        {
            get
            {
                if (File.Exists(StorePath) && File.Exists(EulaPath))
                {
                    // Perform a FastHash of entire file to testen if user has accepted the current version
                    using (MD5 md5 = MD5.Create())
                    {
                        var hashEula = md5.ComputeHash(File.ReadAllBytes(EulaPath));
                        var hashStore = md5.ComputeHash(File.ReadAllBytes(StorePath));
                        // Any change to the license file changes its hash, so an earlier
                        // acceptance no longer counts.
                        return (bool)hashEula.SequenceEqual(hashStore);
                    }
                }
                return false;
            }
        }
    }
}
