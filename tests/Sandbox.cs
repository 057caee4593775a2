using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Xunit;

// The tests share the add-in's registry keys and the environment, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalsaTia.Tests
{
    /// <summary>
    /// A temporary folder that also stands in for LocalApplicationData (Mono reads it from
    /// XDG_DATA_HOME), and the add-in's registry keys as they were; Dispose puts both back.
    /// </summary>
    sealed class Sandbox : IDisposable
    {
        public static readonly string[] Keys = { @"Software\NorlaniaAddIn", @"Software\NorlaniaCrmAddIn" };

        public readonly string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly string oldDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        readonly Dictionary<string, Dictionary<string, (object, RegistryValueKind)>> saved =
            new Dictionary<string, Dictionary<string, (object, RegistryValueKind)>>();

        public Sandbox()
        {
            Directory.CreateDirectory(Dir);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", LocalAppData);
            foreach (var name in Keys)
            {
                using (var key = Registry.CurrentUser.OpenSubKey(name))
                {
                    saved[name] = key?.GetValueNames().ToDictionary(v => v, v => (key.GetValue(v), key.GetValueKind(v)));
                }
            }
        }

        public string LocalAppData => Path.Combine(Dir, "data");

        public string AddInFolder(string addIn) => Path.Combine(LocalAppData, "norlania-software.com", addIn);

        public void Dispose()
        {
            foreach (var entry in saved)
            {
                if (entry.Value == null)
                {
                    Registry.CurrentUser.DeleteSubKeyTree(entry.Key, false);
                    continue;
                }
                using (var key = Registry.CurrentUser.CreateSubKey(entry.Key))
                {
                    key.GetValueNames().Except(entry.Value.Keys).ForEach(name => key.DeleteValue(name));
                    entry.Value.ForEach(value => key.SetValue(value.Key, value.Value.Item1, value.Value.Item2));
                }
            }
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", oldDataHome);
            Directory.Delete(Dir, true);
        }
    }
}
