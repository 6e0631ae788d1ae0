using System;
using System.IO;
using SYMEVIOCore;
using TorraVex.Date;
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

        // A client born in Berlin at Birth, saved as the client wizard saves one.
        internal static symevioClientItem NewClient(string Name, AstroDate Birth)
        {
            int id = DataCmd.Item.insertClient(null, Name, "Anna", 0, 2, 0, null, 1, 2);
            ClientDate.FromValues(id, Birth, (byte)1).Save(global::TorraVex.SqlWriteMode.Insert);
            ClientPosition.FromValues(id, "Berlin", "Berlin", "Deutschland", 1, 0, 1, 1).Save(global::TorraVex.SqlWriteMode.Insert, id);
            return symevioClientItem.FromID(id);
        }

        public void Dispose()
        {
            Initialization.DeInit();
            Initialization.DataPath = null;
            Directory.Delete(Folder, true);
        }
    }
}
