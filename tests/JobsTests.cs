/*
 * Calls each Jobs method directly instead of through the form, so paths that raise a MessageBox
 * can be tested. The methods run against Sandbox registry keys and log folders, the user's
 * TrustedPublisher store, the ProgramFiles folder and a mail draft. The tests then read back the
 * text files written into an output folder. Real machine state that a test touches is undone in
 * finally blocks.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using Xunit;

namespace CalsaTia.Tests
{
    public class JobsTests : IDisposable
    {
        readonly Sandbox sandbox = new Sandbox();

        public void Dispose() => sandbox.Dispose();

        [Fact]
        public void SetLogLevelCreatesAddInKeyWhenNeitherExists()
        {
            // With neither key present, SetLogLevel(true, ...) creates only the first key and
            // leaves the second absent. GetLogLevel with the same flag reads back the value.
            Sandbox.Keys.ForEach(name => Registry.CurrentUser.DeleteSubKeyTree(name, false));
            Jobs.SetLogLevel(true, "Trace");
            Assert.Null(Registry.CurrentUser.OpenSubKey(@"Software\NorlaniaCrmAddIn"));
            Assert.Equal("Trace", Registry.CurrentUser.OpenSubKey(@"Software\NorlaniaAddIn").GetValue("Startup"));
            Assert.Equal("Trace", Jobs.GetLogLevel(true));
        }

        static void WriteLog(string dir, string name, DateTime created)
        {
            Directory.CreateDirectory(dir);
            var file = Path.Combine(dir, name);
            File.WriteAllText(file, "text of " + name);
            // The creation time decides the order in which log files are joined.
            File.SetCreationTime(file, created);
            // Mono can't set a creation time and takes the earlier of the change and write times.
            File.SetLastWriteTime(file, created);
        }

        [Fact]
        public void LogFilesGroupByPrefixOldestFirst()
        {
            var logs = Path.Combine(sandbox.AddInFolder("NorlaniaAddIn"), "Logs");
            var crmLogs = Path.Combine(sandbox.AddInFolder("NorlaniaCrmAddIn"), "Logs");
            // main_1 is dated later than main_2, so the main_2 section must come first: the order
            // follows creation time, not name.
            WriteLog(logs, "main_1.log", new DateTime(2026, 2, 1));
            WriteLog(logs, "main_2.log", new DateTime(2026, 1, 1));
            // Grouping takes the text before the first underscore. "main_1.log" goes to "main",
            // while "trace.log" has no underscore and "_x.log" has an empty prefix, so each keeps
            // its full name.
            WriteLog(crmLogs, "trace.log", new DateTime(2026, 1, 1));
            WriteLog(crmLogs, "_x.log", new DateTime(2026, 1, 1));
            var outDir = Path.Combine(sandbox.Dir, "out");
            Directory.CreateDirectory(outDir);

            Jobs.CollectLogFiles(outDir);

            Assert.Equal(
                new[] { "log-_x.log.txt", "log-main.txt", "log-trace.log.txt" },
                Directory.GetFiles(outDir).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal));
            var main = File.ReadAllText(Path.Combine(outDir, "log-main.txt"));
            Assert.Contains("text of main_1.log", main);
            Assert.True(main.IndexOf("BEGIN main_2.log") < main.IndexOf("BEGIN main_1.log"));
        }

        [Fact]
        public void SpecificRegistryDumpHoldsValueBetweenBeginAndEnd()
        {
            // A DWord of 42 should show in the dump as "CalsaTiaTest = 42 (DWord)", with
            // tab-separated fields.
            Registry.CurrentUser.CreateSubKey(@"Software\NorlaniaAddIn").SetValue("CalsaTiaTest", 42, RegistryValueKind.DWord);

            Jobs.CollectSpecificRegistry(sandbox.Dir);

            var lines = File.ReadAllLines(Path.Combine(sandbox.Dir, "registry-specific.txt"));
            var begin = Array.FindIndex(lines, l => l.EndsWith("CurrentUser\\Software\\NorlaniaAddIn\t*** BEGIN ***"));
            // The END search starts at this key's BEGIN, so the value must fall inside this key's
            // own block.
            var end = Array.FindIndex(lines, begin, l => l.EndsWith("*** END ***"));
            Assert.Contains(lines.Skip(begin).Take(end - begin), l => l.EndsWith("\tCalsaTiaTest\t=\t42\t(DWord)"));
        }

        [Fact]
        public void CertificateCheckRecordsMissingAndFoundCertificate()
        {
            var file = Path.Combine(sandbox.Dir, "certificates.txt");
            Jobs.CollectCertificates(sandbox.Dir);
            // With no matching certificate, the called process exits with a nonzero code and the
            // file records it as ERROR.
            Assert.Matches(@"PROCESS \[ERROR\] exit code [1-9]", File.ReadAllText(file));

            var der = Path.Combine(sandbox.Dir, "cert.der");
            // The self-signed certificate has a fixed serial and subject, so the report can be
            // matched against them. The private key is written beside the DER file.
            var openssl = Process.Start(new ProcessStartInfo("openssl",
                $"req -x509 -newkey rsa:2048 -nodes -keyout \"{der}.key\" -outform DER -out \"{der}\" -subj /CN=CalsaTiaTest -days 1 -set_serial 0xBD7195439B36FCD7")
                { UseShellExecute = false, RedirectStandardError = true });
            // The certificate file must exist before X509Certificate2 loads it.
            openssl.WaitForExit();
            var cert = new X509Certificate2(der);
            var store = new X509Store(StoreName.TrustedPublisher, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            try
            {
                store.Add(cert);
                Jobs.CollectCertificates(sandbox.Dir);
                var text = File.ReadAllText(file);
                Assert.Contains("CN = CalsaTiaTest", text);
                Assert.Contains("serial=BD7195439B36FCD7", text);
                Assert.Contains("PROCESS [INFO] exit code 0", text);
            }
            finally
            {
                // The certificate is removed from the user's store even when an assertion fails.
                store.Remove(cert);
                store.Close();
            }
        }

        [Fact]
        public void ProgramFilesRowsCarryDescription()
        {
            // The folder the program lists; under Mono with MONO_IOMAP=all it is /norlania-software.com.
            var dir = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\norlania-software.com";
            // Records whether the folder already existed, so cleanup deletes the folder only if
            // this test made it, and otherwise deletes just the copied exe.
            var created = !Directory.Exists(dir);
            var copy = dir + @"\CalsaTia.exe";
            Directory.CreateDirectory(dir);
            try
            {
                // The test copies in the assembly that contains Jobs, whose description is
                // expected in the sixth tab-separated field (index 5) of its row.
                File.Copy(typeof(Jobs).Assembly.Location, copy, true);

                Jobs.CollectProgramFiles(true, sandbox.Dir);

                var row = File.ReadAllLines(Path.Combine(sandbox.Dir, "program-files.txt")).First(l => l.Contains("CalsaTia.exe"));
                Assert.Equal("CalsaTia", row.Split('\t')[5]);
            }
            finally
            {
                if (created)
                {
                    Directory.Delete(dir, true);
                }
                else
                {
                    File.Delete(copy);
                }
            }
        }

        [Fact]
        public void DeleteLogFilesRemovesBothAddInFoldersOnly()
        {
            WriteLog(Path.Combine(sandbox.AddInFolder("NorlaniaAddIn"), "Logs"), "main_1.log", DateTime.Now);
            WriteLog(Path.Combine(sandbox.AddInFolder("NorlaniaCrmAddIn"), "Logs"), "main_1.log", DateTime.Now);
            var other = sandbox.AddInFolder("Other");
            Directory.CreateDirectory(other);

            Jobs.DeleteLogFiles();

            // Both add-in folders are gone, and only the unrelated folder remains beside them.
            Assert.Equal(new[] { other }, Directory.GetDirectories(Path.GetDirectoryName(other)));
        }

        [Fact]
        public void CreateMailAttachesEveryTextFile()
        {
            File.WriteAllText(Path.Combine(sandbox.Dir, "a.txt"), "alpha");
            File.WriteAllText(Path.Combine(sandbox.Dir, "b.txt"), "beta");
            File.WriteAllText(Path.Combine(sandbox.Dir, "c.log"), "gamma");

            // Opening the draft fails under Mono, after mail.eml is written.
            Record.Exception(() => Jobs.CreateMail(sandbox.Dir));

            // The draft starts with X-Unsent: 1 and attaches only the .txt files, so c.log is left
            // out. The regex accepts file names with or without quotes.
            var mail = File.ReadAllText(Path.Combine(sandbox.Dir, "mail.eml"));
            Assert.StartsWith("X-Unsent: 1", mail);
            Assert.Contains("Subject: NORLANIA Office Add-In diagnostics data", mail);
            Assert.Equal(
                new[] { "a.txt", "b.txt" },
                Regex.Matches(mail, @"attachment; filename=""?([^"";\r\n]+)").Cast<Match>().Select(m => m.Groups[1].Value).OrderBy(f => f));
        }
    }
}
