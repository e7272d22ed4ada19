/*
 * Tests the asset installer against temporary folders. Each test builds a source folder of files,
 * gives a fresh installer the folders through the sourceDir and targetDir context parameters, and
 * checks what reaches the target. The state dictionary passed to Install is what links install to
 * uninstall: the uninstall test gets its target from that dictionary and not from its own
 * targetDir parameter.
 */
using System.Collections;
using System.Configuration.Install;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace Tests
{
    public class AssetInstallerTests
    {
        /// <summary>
        /// Each asset file is written with its own name as its content, so a copied file can be
        /// matched to its source by reading it back.
        /// </summary>
        static readonly string[] Assets = { "DeviceManual.pdf", "SoftwareManual.pdf", "Logo.png", "DeviceImage.png" };

        /// <summary>
        /// Exposes the protected OnBeforeUninstall hook, so a test can run uninstall with a state
        /// dictionary of its choice.
        /// </summary>
        class Host : AssetInstaller.AssetInstaller
        {
            public void RunUninstall(IDictionary state) { OnBeforeUninstall(state); }
        }

        static string NewDir()
        {
            // A random name under the temp folder gives every call a new, empty directory, so
            // tests never see each other's files.
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        static string SourceWithAssets()
        {
            string source = NewDir();
            // The assets go into a Data subfolder, while the logo test puts its files directly in
            // the source root.
            Directory.CreateDirectory(Path.Combine(source, "Data"));
            foreach (var name in Assets)
                File.WriteAllText(Path.Combine(source, "Data", name), name);
            return source;
        }

        static Host Installer(string source, string target)
        {
            var installer = new Host { Context = new InstallContext() };
            installer.Context.Parameters["sourceDir"] = source;
            installer.Context.Parameters["targetDir"] = target;
            return installer;
        }

        [Fact]
        public void InstallCopiesAssetsAndReinstallWorks()
        {
            string source = SourceWithAssets(), target = NewDir();

            var state = new Hashtable();
            Installer(source, target).Install(state);
            // A second install into the filled target, with a new state, must not fail on the
            // files already there.
            Installer(source, target).Install(new Hashtable());

            Assert.Equal(target, state["targetDir"]);
            foreach (var name in Assets)
                Assert.Equal(name, File.ReadAllText(Path.Combine(target, name)));
        }

        [Fact]
        public void WithoutLogoFirstExtensionlessImageBecomesLogo()
        {
            string source = NewDir(), target = NewDir();
            // File a holds text and cannot load as an image, so the 3x2 bitmap saved as b is the
            // only candidate; the size check at the end shows b was taken.
            File.WriteAllText(Path.Combine(source, "a"), "not an image");
            using (var bmp = new Bitmap(3, 2))
                bmp.Save(Path.Combine(source, "b"), ImageFormat.Bmp);

            Installer(source, target).Install(new Hashtable());

            using (var logo = new Bitmap(Path.Combine(target, "Logo.png")))
                Assert.Equal(new Size(3, 2), logo.Size);
        }

        [Fact]
        public void UninstallRemovesAssetsFromRecordedFolder()
        {
            string source = SourceWithAssets(), target = NewDir();
            var state = new Hashtable();
            Installer(source, target).Install(state);

            // The target 'elsewhere' is never created, yet the files must leave the real target,
            // so uninstall has to read targetDir from the saved state.
            Installer(source, "elsewhere").RunUninstall(state);

            Assert.Empty(Directory.GetFiles(target));
        }
    }
}
