/*
 * Builds the shared environment once. A Settings folder two levels above the plug-in binary is
 * replaced with a copy of ShippedSettings. A unique temp folder holds the profile file, named
 * through ACADSTUB_PROFILE, and the host then loads the plug-in assembly. Dispose terminates the
 * host and deletes the temp folder, while the Settings copy stays until the next run replaces it.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AcadStubHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelneNor.Tests
{
    /// <summary>
    /// Loads the plug-in once, as the host does, on a fresh copy of the shipped settings and an empty
    /// profile; every test class shares it.
    /// </summary>
    public class PluginFixture : IDisposable
    {
        public readonly string Folder;
        public readonly string Profile;
        public readonly string Settings;
        public readonly Host Host = new Host();

        public PluginFixture()
        {
            string bin = Path.GetDirectoryName(typeof(Command).Assembly.Location);
            Settings = Path.GetFullPath(Path.Combine(bin, "..", "..", "Settings"));
            // Deleting the folder first keeps settings saved by an earlier run out of this one.
            if (Directory.Exists(Settings))
            {
                Directory.Delete(Settings, true);
            }
            foreach (string file in Directory.GetFiles(Path.Combine(bin, "ShippedSettings"), "*", SearchOption.AllDirectories))
            {
                // Each file keeps its path relative to ShippedSettings; the + 1 skips the
                // separator, so ShippedSettings\Lang\English.xml becomes
                // Settings\Lang\English.xml.
                string target = Path.Combine(Settings, file.Substring(Path.Combine(bin, "ShippedSettings").Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            Folder = Path.Combine(Path.GetTempPath(), "BelneNorTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Profile = Path.Combine(Folder, "Profile.xml");
            // The variable is set before Load, so the profile is already in place for the
            // plug-in's first call.
            Environment.SetEnvironmentVariable("ACADSTUB_PROFILE", Profile);
            Host.Load(typeof(Command).Assembly.Location);
        }

        public void Dispose()
        {
            Host.Terminate();
            Directory.Delete(Folder, true);
        }
    }

    [CollectionDefinition("Plugin")]
    public class PluginCollection : ICollectionFixture<PluginFixture>
    {
    }
}
