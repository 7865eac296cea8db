/*
 * Registers the program's assembly resolver and checks which interop assemblies it supplies. It
 * then builds both main windows without their constructors and checks their image lists and icons.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static EmailRecovery.Tests.TestSupport;

namespace EmailRecovery.Tests
{
    public class StartTests
    {
        [Fact]
        public void ResolverLoadsInteropAssembliesFromAssemblyDefaultAndNothingElse()
        {
            AssemblyResolution.AssemblyLoader.RegisterResolver();
            Assembly domino = Assembly.Load("Interop.Domino, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null");
            // The assembly is loaded from Assembly/Default under the test binaries' base
            // directory.
            Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assembly", "Default", "Interop.Domino.dll"), domino.Location);
            // Loading again by short name gives back the same instance.
            Assert.Same(domino, Assembly.Load("Interop.Domino"));
            // A name with no matching file is not resolved, so the load throws.
            Assert.Throws<FileNotFoundException>(() => Assembly.Load("No.Such.Interop"));
        }

        [Fact]
        public void BothWindowsLoadTheirResources()
        {
            EmailRecovery.FrmMain recovery = NewForm<EmailRecovery.FrmMain>();
            PrinoVex.Recovery.OST.FrmMain converter = NewForm<PrinoVex.Recovery.OST.FrmMain>();
            foreach (Form form in new Form[] { recovery, converter })
            {
                // Both windows carry image lists of the same sizes: 20 images and 26 images.
                Assert.Equal(20, ((ImageList)Get(form, "mainImages")).Images.Count);
                Assert.Equal(26, ((ImageList)Get(form, "mainImages2")).Images.Count);
                Assert.NotNull(form.Icon);
            }
            Assert.NotNull(((ToolStripButton)Get(converter, "buyOnline")).Image);
        }
    }
}
