using System;
using System.IO;
using MidaVio.EF;
using Xunit;

namespace MidaVio.Tests
{
    /// <summary>
    /// The program's database folder, which the tests of the "Database" collection use as their own. A folder that
    /// is there before them (the user's) is moved aside first, and put back in place of theirs when they have run.
    /// </summary>
    [CollectionDefinition("Database")]
    public sealed class TestDatabase : ICollectionFixture<TestDatabase>, IDisposable
    {
        /// <summary>The folder MidaVioContext puts its file in; removing it gives a first start.</summary>
        public static readonly string DbFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"LANNELIA\MidaVio");
        private static readonly string AsideFolder = DbFolder + ".before-tests";

        public TestDatabase()
        {
            // Where a run that ended early left the user's folder aside, that one stays and the folder here is the tests'.
            if (Directory.Exists(DbFolder) && !Directory.Exists(AsideFolder))
                Directory.Move(DbFolder, AsideFolder);
        }

        public static void FreshDatabase()
        {
            if (Directory.Exists(DbFolder))
                Directory.Delete(DbFolder, true);
            using (var db = new MidaVioContext())
                db.CreateIfNotExist();
        }

        public void Dispose()
        {
            if (Directory.Exists(DbFolder))
                Directory.Delete(DbFolder, true);
            if (Directory.Exists(AsideFolder))
                Directory.Move(AsideFolder, DbFolder);
        }
    }
}
