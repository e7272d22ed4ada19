/*
 * Copies a fixed set of manual and image files from the source folder's Data subfolder into a
 * target folder during install, and deletes those same files before uninstall. Install records the
 * target folder in the saved state, and OnBeforeUninstall reads that value back to know what to
 * clean. If no Logo.png is supplied, the first extensionless file in the source folder that loads
 * as a bitmap is saved as Logo.png instead.
 */
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;

namespace AssetInstaller
{
    [RunInstaller(true)]
    public class AssetInstaller : Installer
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        public AssetInstaller()
        {
            InitializeComponent();
        }
        protected override void OnBeforeUninstall(IDictionary savedState)
        {
            base.OnBeforeUninstall(savedState);
            // Cleanup runs only when Install stored the key, so nothing is deleted if the recorded
            // target is absent.
            if (savedState.Contains("targetDir"))
            {
                ClearPath((string)savedState["targetDir"]);
            }
        }
        /// <summary>
        /// Deletes only the four known file names in path. Any exception, including a null path
        /// rejected by Path.Combine, is swallowed, so a partial cleanup never stops install or
        /// uninstall.
        /// </summary>
        private void ClearPath(string path)
        {
            try
            {
                var pdfFile = Path.Combine(path, "DeviceManual.pdf");
                var pdfFile2 = Path.Combine(path, "SoftwareManual.pdf");
                var logoFile = Path.Combine(path, "Logo.png");
                var deviceFile = Path.Combine(path, "DeviceImage.png");

                if (File.Exists(pdfFile))
                {
                    File.Delete(pdfFile);
                }
                if (File.Exists(pdfFile2))
                {
                    File.Delete(pdfFile2);
                }
                if (File.Exists(logoFile))
                {
                    File.Delete(logoFile);
                }
                if (File.Exists(deviceFile))
                {
                    File.Delete(deviceFile);
                }
            }
            catch
            {
            }
        }
        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);
            
            var sourceDir = Context.Parameters["sourceDir"];
            var targetDir = Context.Parameters["targetDir"];

            // Clearing first is needed because this File.Copy overload throws when the destination
            // file already exists.
            ClearPath(targetDir);
            // This Add throws if the key is already present in the dictionary.
            stateSaver.Add("targetDir", targetDir);

            var pdfFile = Path.Combine(sourceDir, "Data/DeviceManual.pdf");
            var pdfFile2 = Path.Combine(sourceDir, "Data/SoftwareManual.pdf");
            var logoFile = Path.Combine(sourceDir,"Data/Logo.png");
            var deviceFile = Path.Combine(sourceDir, "Data/DeviceImage.png");

            if (File.Exists(pdfFile))
            {
                File.Copy(pdfFile, Path.Combine(targetDir, "DeviceManual.pdf"));
            }
            if (File.Exists(pdfFile2))
            {
                File.Copy(pdfFile2, Path.Combine(targetDir, "SoftwareManual.pdf"));
            }
            if (File.Exists(deviceFile))
            {
                File.Copy(deviceFile, Path.Combine(targetDir, "DeviceImage.png"));
            }

            // A supplied logo wins, and the return skips the bitmap fallback below.
            if (File.Exists(logoFile))
            {
                File.Copy(logoFile, Path.Combine(targetDir, "Logo.png"));
                return;
            }
            var files = Directory.GetFiles(sourceDir);
            foreach (var file in files)
            {
                // Only extensionless files are tried: a file named "logo" is attempted, while
                // "readme.txt" is skipped.
                if (!Path.HasExtension(file))
                {
                    try
                    {
                        using (var originalBmp = new System.Drawing.Bitmap(file))
                            originalBmp.Save(Path.Combine(targetDir, "Logo.png"), System.Drawing.Imaging.ImageFormat.Png);

                    }
                    catch
                    {
                        // Files that fail to load or save as images are skipped, and the break
                        // below stops after the first one that succeeds.
                        continue;
                    }
                    break;
                }
            }

        }
    }
}
