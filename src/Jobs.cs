/*
 * Gathers diagnostics for an Office add-in into one output folder and packages them as a draft
 * mail. Static helpers read and write the add-in's Startup registry value, concatenate its log
 * files, list installed program files with version data, run certutil against one certificate, and
 * dump selected registry trees, each writing its own text files into the same outDir. CreateMail
 * then attaches every .txt it finds there, so it has to run after the collectors.
 * MailExtension.Save turns the message into an .eml file by way of an SMTP pickup folder, and the
 * registry dump depends on the Traverse and ForEach extensions defined in Program.cs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using System.Net.Mail;

namespace CalsaTia
{
    /// <summary>
    /// All members are static and keep no state; the only thing linking them is the output folder
    /// path that each caller passes in.
    /// </summary>
    static class Jobs
    {
        #region Log Level

        /// <summary>
        /// office32 selects the 32-bit or 64-bit view of HKEY_CURRENT_USER, which decides which
        /// copy of the key is seen. Returns "not set" when neither add-in key exists; when a key
        /// exists but has no Startup value, the interpolation turns the null into an empty string.
        /// </summary>
        public static string GetLogLevel(bool office32)
        {
            var view = office32 ? RegistryView.Registry32 : RegistryView.Registry64;
            var hive = RegistryHive.CurrentUser;
            var baseKey = RegistryKey.OpenBaseKey(hive, view);
            if (baseKey == null)
            {
                return "not set";
            }
            // Read order is NorlaniaCrmAddIn first, then NorlaniaAddIn, as SetLogLevel writes; the
            // first key that exists wins.
            var addInKey = baseKey.OpenSubKey(@"Software\NorlaniaCrmAddIn");
            if (addInKey == null)
            {
                addInKey = baseKey.OpenSubKey(@"Software\NorlaniaAddIn");
            }
            if (addInKey == null)
            {
                return "not set";
            }
            return $"{addInKey.GetValue("Startup")}";
        }

        /// <summary>
        /// Writes Startup as a string value under NorlaniaCrmAddIn if present, else NorlaniaAddIn,
        /// creating NorlaniaAddIn when neither exists.
        /// </summary>
        public static void SetLogLevel(bool office32, string value)
        {
            var view = office32 ? RegistryView.Registry32 : RegistryView.Registry64;
            var hive = RegistryHive.CurrentUser;
            var baseKey = RegistryKey.OpenBaseKey(hive, view);
            if (baseKey == null)
            {
                return;
            }
            // The second argument opens the key writable; a key opened read-only would make
            // SetValue throw.
            var addInKey = baseKey.OpenSubKey(@"Software\NorlaniaCrmAddIn", true);
            if (addInKey == null)
            {
                addInKey = baseKey.OpenSubKey(@"Software\NorlaniaAddIn", true);
            }
            if (addInKey == null)
            {
                // CreateSubKey returns a writable key, so the SetValue below also works on this
                // path.
                addInKey = baseKey.CreateSubKey(@"Software\NorlaniaAddIn");
            }
            addInKey.SetValue("Startup", value);
        }

        #endregion
        #region Log Files

        /// <summary>
        /// Both add-in log folders feed the same outDir, so logs with the same name prefix from
        /// either folder end up in one output file, with the first folder's sections first.
        /// </summary>
        public static void CollectLogFiles(string outDir)
        {
            var localAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            CollectLogFiles(localAppDataPath + @"\norlania-software.com\NorlaniaCrmAddIn\Logs", outDir);
            CollectLogFiles(localAppDataPath + @"\norlania-software.com\NorlaniaAddIn\Logs", outDir);
        }

        public static void CollectLogFiles(string srcDir, string outDir)
        {
            if (!Directory.Exists(srcDir))
            {
                return;
            }
            // Ordering by creation time appends the sections oldest to newest within each folder.
            foreach(var srcFile in Directory.EnumerateFiles(srcDir, "*.log").OrderBy(f => File.GetCreationTime(f)))
            {
                CollectLogFile(srcFile, outDir);
            }
        }
        
        /// <summary>
        /// Groups logs by the part of the file name before the first underscore: "addin_3.log" goes
        /// to log-addin.txt, while "main.log" (no underscore) and "_x.log" (underscore at index 0)
        /// keep their full name, e.g. log-main.log.txt.
        /// </summary>
        public static void CollectLogFile(string logFile, string outDir)
        {
            var file = Path.GetFileName(logFile);
            string outFile;
            var idx = file.IndexOf('_');
            if (idx > 0)
            {
                outFile = $"{outDir}\\log-{file.Substring(0, idx)}.txt";
            }
            else
            {
                outFile = $"{outDir}\\log-{file}.txt";
            }
            // AppendText creates the file if needed and otherwise appends, so running again into
            // the same outDir adds the logs a second time instead of replacing them.
            using (var outWriter = File.AppendText(outFile))
            {
                outWriter.WriteLine($"######## BEGIN {file}");
                outWriter.WriteLine(File.ReadAllText(logFile));
                outWriter.WriteLine($"######## END   {file}");
            }
        }

        /// <summary>
        /// Removes the whole per-add-in folders under LocalAppData, not only their Logs subfolders;
        /// folders that do not exist are skipped.
        /// </summary>
        public static void DeleteLogFiles()
        {
            var localAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            DeleteDirectory(localAppDataPath + @"\norlania-software.com\NorlaniaCrmAddIn");
            DeleteDirectory(localAppDataPath + @"\norlania-software.com\NorlaniaAddIn");
        }
        
        public static void DeleteDirectory(string dir)
        {
            if (!Directory.Exists(dir))
            {
                return;
            }
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Empties dir but keeps the folder itself: top-level files first, then each subfolder with
        /// everything below it.
        /// </summary>
        public static void DeleteDirectoryContent(string dir)
        {
            if (!Directory.Exists(dir))
            {
                return;
            }
            Directory.EnumerateFiles(dir).ForEach(f => File.Delete(f));
            Directory.EnumerateDirectories(dir).ForEach(d => Directory.Delete(d, true));
        }

        #endregion
        #region Program Files

        /// <summary>
        /// Overwrites program-files.txt and writes one tab-separated row per file found under
        /// either Program Files location.
        /// </summary>
        public static void CollectProgramFiles(bool office32, string outDir)
        {
            var outFile = outDir + @"\program-files.txt";
            using (var writer = File.CreateText(outFile))
            {
                WriteFileInfosHeader(writer);
                var dir = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + @"\norlania-software.com";
                if (Directory.Exists(dir))
                {
                    WriteFileInfosRec(new DirectoryInfo(dir), writer);
                }
                // In a 32-bit process ProgramFiles resolves to the "(x86)" folder, so removing the
                // suffix points at the 64-bit Program Files folder; in a 64-bit process the call
                // already returns that folder and Replace changes nothing.
                dir = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles).Replace(" (x86)", "") + @"\norlania-software.com";
                if (Directory.Exists(dir))
                {
                    WriteFileInfosRec(new DirectoryInfo(dir), writer);
                }
            }
        }

        private static void WriteFileInfosHeader(StreamWriter w)
        {
            w.WriteLine("File\tSize\tCreated\tVersion\tProduct\tDescription");
        }

        /// <summary>
        /// Depth-first: a folder's files are listed before its subfolders are entered. The columns
        /// follow the header's order, and the version fields are blank for files that carry no
        /// version resource.
        /// </summary>
        private static void WriteFileInfosRec(DirectoryInfo d, StreamWriter w)
        {
            foreach (var f in d.GetFiles())
            {
                var info = FileVersionInfo.GetVersionInfo(f.FullName);
                w.WriteLine($"{info.FileName}\t{f.Length}\t{f.CreationTime}\t{info.FileVersion}\t{info.ProductName}\t{info.FileDescription}");
            }
            foreach(var x in d.GetDirectories())
            {
                WriteFileInfosRec(x, w);
            }
        }

        #endregion
        #region Certificates

        /// <summary>
        /// Overwrites certificates.txt with the command line, the tool's output and an exit-status
        /// line for a single certificate serial number.
        /// </summary>
        public static void CollectCertificates(string outDir)
        {
            var file = outDir + @"\certificates.txt";
            using (var w = File.CreateText(file))
            {
                WriteCertificateInfo("00bd7195439b36fcd7", w);
            }
        }

        private static void WriteCertificateInfo(string serialNumber, StreamWriter w)
        {
            var sys = Environment.GetFolderPath(Environment.SpecialFolder.System);

            var startInfo = new ProcessStartInfo();
            startInfo.WindowStyle = ProcessWindowStyle.Hidden; // hide window
            startInfo.FileName = Path.Combine(sys, "certutil.exe");
            // Checks the TrustedPublisher store for the certificate with this serial number; the
            // tool's exit code is recorded below.
            startInfo.Arguments = $@"-verifystore ""TrustedPublisher"" ""{serialNumber}""";
            startInfo.CreateNoWindow = true;
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;

            w.WriteLine("PROCESS [INFO] " + startInfo.FileName + " " + startInfo.Arguments);

            var p = new Process();
            p.StartInfo = startInfo;

            // stdout and stderr lines are interleaved into the same file in the order they arrive;
            // the lock keeps their two callbacks from writing at once.
            void DataReceived(object sender, DataReceivedEventArgs e)
            {
                lock (w)
                {
                    w.WriteLine(e.Data);
                }
            }
            p.OutputDataReceived += DataReceived;
            p.ErrorDataReceived += DataReceived;

            p.Start();

            p.BeginOutputReadLine();
            p.BeginErrorReadLine();

            // Waits at most 20 seconds so a stuck certutil cannot block the collection. Once it has
            // exited, the plain wait lets the async output events finish.
            if (p.WaitForExit(20000))
            {
                p.WaitForExit();
            }

            // Stopping the async reads before returning keeps callbacks from writing after the
            // caller's using block has disposed w.
            p.CancelOutputRead();
            p.CancelErrorRead();

            // HasExited is false only when the 20-second wait ran out.
            if (!p.HasExited)
            {
                w.WriteLine("PROCESS [ERROR] no exit within 20 seconds");
            }
            else if (p.ExitCode == 0)
            {
                w.WriteLine("PROCESS [INFO] exit code " + p.ExitCode);
            }
            else
            {
                w.WriteLine("PROCESS [ERROR] exit code " + p.ExitCode);
            }

        }

        #endregion
        #region Registry

        /// <summary>
        /// Dumps the exact add-in keys and three browser feature-control keys for each of 2 views ×
        /// 2 hives, so each of the 7 paths appears in 4 sections of registry-specific.txt.
        /// </summary>
        public static void CollectSpecificRegistry(string outDir)
        {
            var file = outDir + @"\registry-specific.txt";
            using (var writer = File.CreateText(file))
            {
                var views = new[] { RegistryView.Registry32, RegistryView.Registry64 };
                foreach (var view in views)
                {
                    var hives = new[] { RegistryHive.LocalMachine, RegistryHive.CurrentUser };
                    foreach (var hive in hives)
                    {
                        CollectRegistry(view, hive, @"Software\NorlaniaAddIn", writer);
                        CollectRegistry(view, hive, @"Software\NorlaniaCrmAddIn", writer);
                        CollectRegistry(view, hive, @"Software\Microsoft\Office\Outlook\Addins\NorlaniaOutlookAddIn", writer);
                        CollectRegistry(view, hive, @"Software\Microsoft\Office\Word\Addins\NorlaniaWordAddIn", writer);
                        CollectRegistry(view, hive, @"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION", writer);
                        CollectRegistry(view, hive, @"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_MAXCONNECTIONSPER1_0SERVER", writer);
                        CollectRegistry(view, hive, @"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_MAXCONNECTIONSPERSERVER", writer);
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same 4 view/hive passes as CollectSpecificRegistry, but over the parent Addins
        /// keys and wider branches, so its output can be far larger.
        /// </summary>
        public static void CollectRelatedRegistry(string outDir)
        {
            var file = outDir + @"\registry-related.txt";
            using (var writer = File.CreateText(file))
            {
                var views = new[] { RegistryView.Registry32, RegistryView.Registry64 };
                foreach (var view in views)
                {
                    var hives = new[] { RegistryHive.LocalMachine, RegistryHive.CurrentUser };
                    foreach (var hive in hives)
                    {
                        CollectRegistry(view, hive, @"Software\NorlaniaAddIn", writer);
                        CollectRegistry(view, hive, @"Software\NorlaniaCrmAddIn", writer);
                        CollectRegistry(view, hive, @"Software\Microsoft\Office\Outlook\Addins", writer);
                        CollectRegistry(view, hive, @"Software\Microsoft\Office\Word\Addins", writer);
                        CollectRegistry(view, hive, @"Software\Microsoft\VSTA", writer);
                        CollectRegistry(view, hive, @"Software\Microsoft\VSTO", writer);
                        CollectRegistry(view, hive, @"Software\Microsoft\Internet Explorer", writer);
                    }
                }
            }
        }
        /// <summary>
        /// Writes a BEGIN line, then every value of path and of all keys below it, then an END
        /// line. The outer catch writes FAILED and returns normally, so the caller carries on with
        /// the next path.
        /// </summary>
        private static void CollectRegistry(RegistryView view, RegistryHive hive, string path, StreamWriter w)
        {
            try
            {
                w.WriteLine("{0}\t{1}\\{2}\t*** BEGIN ***", view, hive, path);
                var baseKey = RegistryKey.OpenBaseKey(hive, view);
                if (baseKey == null)
                {
                    return;
                }
                // Traverse yields the start key and then each subkey depth-first, opening keys
                // lazily. A missing path gives a null key whose child list is null, which Traverse
                // skips, so only the BEGIN and END lines are written.
                var keys = new[] { path }
                    .Select(x => baseKey.OpenSubKey(x))
                    .Traverse<RegistryKey>(key => key?.GetSubKeyNames().Select(subKey => key.OpenSubKey(subKey)));
                keys.ForEach(key => key?.GetValueNames().ForEach(valueName =>
                {
                    try
                    {
                        // key formats as its full name, e.g. HKEY_CURRENT_USER\Software\..., and
                        // GetValue expands environment-variable strings by default. The per-value
                        // catch keeps one unreadable value from stopping the rest.
                        w.WriteLine("{0}\t{1}\t{2}\t=\t{3}\t({4})", view, key, valueName, key.GetValue(valueName), key.GetValueKind(valueName));
                    }
                    catch (Exception e)
                    {
                        w.WriteLine("{0}\t{1}\t{2}\tERROR\t{3}", view, key, valueName, e);
                    }
                }));
                w.WriteLine("{0}\t{1}\\{2}\t*** END ***", view, hive, path);
                w.WriteLine();
            }
            catch (Exception e)
            {
                w.WriteLine("FAILED " + e);
            }
        }

        #endregion
        #region Mail

        /// <summary>
        /// Attaches every .txt present in outDir at this moment, saves mail.eml beside them and
        /// opens it with the shell's default handler for .eml files.
        /// </summary>
        public static void CreateMail(string outDir)
        {
            var file = outDir + @"\mail.eml";
            var msg = new MailMessage("sender@enter-your-email.here", "recipient@enter-recipient.here");
            msg.Subject = "NORLANIA Office Add-In diagnostics data";
            msg.Body = "Attached diagnostics files";
            foreach (var attachment in Directory.GetFiles(outDir, "*.txt"))
            {
                msg.Attachments.Add(new Attachment(attachment, "text/plain"));
            }

            msg.Save(file);
            // Closes the attached files, so the output folder can be emptied or deleted again. They
            // are disposed themselves, as Mono's MailMessage.Dispose leaves them open.
            msg.Attachments.Dispose();

            // open it in Outlook
            Process.Start(file);
        }

        #endregion
    }

    public static class MailExtension
    {
        /// <summary>
        /// Needs exactly one file in the fresh pickup folder, because Single throws otherwise. The
        /// output starts with an X-Unsent header line followed by the message that SmtpClient
        /// wrote.
        /// </summary>
        public static void Save(this MailMessage message, string path)
        {
            // SmtpClient writes the whole message, headers, body and attachments, as one .eml into a
            // pickup folder instead of sending it; a folder of its own is used and removed after.
            var pickupDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(pickupDir);
            try
            {
                using (var client = new SmtpClient())
                {
                    client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                    client.PickupDirectoryLocation = pickupDir;
                    client.Send(message);
                }
                // FileMode.Create replaces any existing file at path.
                using (var file = File.Open(path, FileMode.Create))
                {
                    // write flags as explained in
                    // https://stackoverflow.com/questions/3601058/use-outlook-to-open-an-eml-file-for-editing
                    new BinaryWriter(file).Write(Encoding.UTF8.GetBytes("X-Unsent: 1" + Environment.NewLine));

                    using (var eml = File.OpenRead(Directory.GetFiles(pickupDir).Single()))
                    {
                        eml.CopyTo(file);
                    }
                }
            }
            finally
            {
                // Runs even when sending or copying fails, so the temporary folder does not stay
                // behind.
                Directory.Delete(pickupDir, true);
            }
        }
    }
}
