/*
 * Drives a step-by-step diagnostics window that reads and writes the add-in log level and collects
 * chosen data into an output folder by handing each task to the Jobs class. Every button handler
 * wraps its Jobs call in SafeRun or SafeCall, so a failure shows up as a message box or as status
 * text and the form stays open. The 32/64-bit radio choice, read through IsOffice32, is passed to
 * every Jobs call that needs it. After any change to the log level, or to that choice, both
 * log-level boxes are read back from Jobs.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;
using System.Security.Principal;
using System.Runtime.ExceptionServices;
using System.Security;

namespace CalsaTia
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            // The controls must exist before UpdateLogStatus reads rbOffice32. Setting
            // tOutputFolder afterwards raises TextChanged, which enables bCollect; the designer
            // creates that button disabled.
            InitializeComponent();

            UpdateLogStatus();

            tOutputFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\bsi-software.com";


        }

        /// <summary>
        /// On .NET Framework this attribute lets the catch block also receive corrupted-state
        /// exceptions, such as access violations, that would otherwise end the process.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        static void SafeRun(Action a)
        {
            try
            {
                a();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed:\n" + ex);
            }
        }

        /// <summary>
        /// Returns f's result, or the value resultOnError builds from the caught exception. The
        /// message box appears only when reportError is true.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        static T SafeCall<T>(Func<T> f, Func<Exception,T> resultOnError, bool reportError)
        {
            try
            {
                return f();
            }
            catch (Exception ex)
            {
                if (reportError)
                {
                    MessageBox.Show("Failed:\n" + ex);
                }

                return resultOnError(ex);
            }
        }

        /// <summary>
        /// The two radio buttons share one group box, so false means the 64-bit option is selected.
        /// </summary>
        bool IsOffice32() => rbOffice32.Checked;

        void UpdateLogStatus()
        {
            // Errors are not reported here, so a failed read shows as text starting with "Error: "
            // in both status boxes.
            var logLevel = SafeCall(
                () => Jobs.GetLogLevel(IsOffice32()),
                ex => "Error: " + ex,
                false);

            SetLogStatus(logLevel);
        }

        void SetLogStatus(string s)
        {
            tLogLevel1.Text = s;
            tLogLevel2.Text = s;
        }

        /// <summary>
        /// Each step runs inside SafeRun, so a step that throws shows a message box and the next
        /// checked step still runs. The outer catch handles failures from preparing the folder.
        /// </summary>
        void Collect(string outDir)
        {
            tCollectStatus.Text = "Collecting...";

            try
            {
                Directory.CreateDirectory(outDir);
                // Any existing content is cleared first, so files from an earlier collection are
                // not mixed into this run.
                Jobs.DeleteDirectoryContent(outDir);

                if (cbIncludeFilterReg.Checked)
                {
                    tCollectStatus.Text = "Collecting... specific registry";
                    SafeRun(() => Jobs.CollectSpecificRegistry(outDir));
                }

                if (cbIncludeAllReg.Checked)
                {
                    tCollectStatus.Text = "Collecting... related registry";
                    SafeRun(() => Jobs.CollectRelatedRegistry(outDir));
                }

                if (cbIncludeCert.Checked)
                {
                    tCollectStatus.Text = "Collecting... certificate version";
                    SafeRun(() => Jobs.CollectCertificates(outDir));
                }

                if (cbIncludeLogFiles.Checked)
                {
                    tCollectStatus.Text = "Collecting... log files";
                    SafeRun(() => Jobs.CollectLogFiles(outDir));
                }

                if (cbIncludeProgramFiles.Checked)
                {
                    tCollectStatus.Text = "Collecting... program file versions";
                    SafeRun(() => Jobs.CollectProgramFiles(IsOffice32(), outDir));
                }



                tCollectStatus.Text = "Collection completed";
            }
            catch (Exception ex)
            {
                tCollectStatus.Text = "Collection failed: " + ex;
            }
        }



        /// <summary>
        /// Switching the choice raises CheckedChanged on both buttons, so the status is read twice.
        /// </summary>
        private void rbOffice32_CheckedChanged(object sender, EventArgs e)
        {
            UpdateLogStatus();
        }

        private void rbOffice64_CheckedChanged(object sender, EventArgs e)
        {
            UpdateLogStatus();
        }

        private void bSetLogTrace_Click(object sender, EventArgs e)
        {
            SafeRun(() => Jobs.SetLogLevel(IsOffice32(), "Trace"));

            UpdateLogStatus();
        }

        private void bSetLogDebug_Click(object sender, EventArgs e)
        {
            SafeRun(() => Jobs.SetLogLevel(IsOffice32(), "Debug"));

            UpdateLogStatus();
        }

        private void bSetLogInfo_Click(object sender, EventArgs e)
        {
            SafeRun(() => Jobs.SetLogLevel(IsOffice32(), "Info"));
            UpdateLogStatus();
        }

        private void tOutputFolder_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only text keeps Collect disabled. The path is not checked for existence.
            bCollect.Enabled = !string.IsNullOrWhiteSpace(tOutputFolder.Text);
        }

        private void bChooseOutputFolder_Click(object sender, EventArgs e)
        {
            var f = new FolderBrowserDialog();

            if (f.ShowDialog() == DialogResult.OK)
            {
                tOutputFolder.Text = f.SelectedPath;
            }
        }

        private void bCollect_Click(object sender, EventArgs e)
        {
            Collect(tOutputFolder.Text);
        }

        private void lbOpenOutputFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!Directory.Exists(tOutputFolder.Text))
            {
                return;
            }

            // A folder that does not exist is skipped with no message. Process.Start with a
            // directory path opens it in the shell.
            SafeRun(() => Process.Start(tOutputFolder.Text));
        }

        private void bDeleteLogFiles_Click(object sender, EventArgs e)
        {
            // No and Cancel both abort; only Yes goes on to delete.
            if (MessageBox.Show(
                "Do you really want to delete all log files?",
                "Delete Log Files",
                MessageBoxButtons.YesNoCancel) != DialogResult.Yes)
            {
                return;
            }

            SafeRun(Jobs.DeleteLogFiles);
        }

        private void bDeleteOutputFolder_Click(object sender, EventArgs e)
        {
            SafeRun(() => Jobs.DeleteDirectory(tOutputFolder.Text));
        }

        private void bCreateMail_Click(object sender, EventArgs e)
        {
            SafeRun(() => Jobs.CreateMail(tOutputFolder.Text));
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
