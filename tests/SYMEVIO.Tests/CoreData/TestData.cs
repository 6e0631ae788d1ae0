using System;
using System.IO;
using SYMEVIOCore;
using Xunit;

namespace SYMEVIO.Tests.CoreData
{
    // Fresh copies of userdata.sdf, atlas.sdf and strings.sdf (made by Data.targets in the test output) in a new
    // temporary folder, opened with Initialization.Init; the user's data folder lies in it too. Dispose closes them
    // and deletes the folder.
    public sealed class TestData : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "symevio-data-" + Guid.NewGuid().ToString("N"));

        public TestData()
        {
            Directory.CreateDirectory(Folder);
            foreach (string f in new[] { "userdata.sdf", "atlas.sdf", "strings.sdf" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f), Path.Combine(Folder, f));
            Initialization.DataPath = Path.Combine(Folder, "user");
            Assert.True(Initialization.Init(Folder));
        }

        public void Dispose()
        {
            Initialization.DeInit();
            Initialization.DataPath = null;
            Directory.Delete(Folder, true);
        }
    }
}
