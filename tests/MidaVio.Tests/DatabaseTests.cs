using System;
using System.IO;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using MidaVio.EF;
using Xunit;

namespace MidaVio.Tests
{
    public class DatabaseTests
    {
        /// <summary>The folder MidaVioContext puts its file in; removing it gives a first start.</summary>
        public static readonly string DbFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"LANNELIA\MidaVio");

        public static void FreshDatabase()
        {
            if (Directory.Exists(DbFolder))
                Directory.Delete(DbFolder, true);
            using (var db = new MidaVioContext())
                db.CreateIfNotExist();
        }

        [Fact]
        public void FirstStartCreatesTablesAndOneDbCreatedRow()
        {
            FreshDatabase();
            using (var db = new MidaVioContext())
            {
                db.CreateIfNotExist();
                Assert.True(File.Exists(Path.Combine(DbFolder, "MidaVio.db")));
                Assert.Equal("DbCreated", db.Properties.Single().Key);
                var holder = new Holder { UniqueCode = "H1", FirstName = "Ann", LastName = "Lee", Address = "", Email = "", Phone = "" };
                var tag = new Tag { Serial = "AA:BB:CC:DD:EE:01", TagState = EnumTagState.Assigned };
                db.HolderTags.Add(new HolderTag { Holder = holder, Tag = tag });
                db.Provisions.Add(new Provision { Holder = holder, Tag = tag, Created = DateTime.Now });
                db.SaveChanges();
                Assert.Equal("AA:BB:CC:DD:EE:01", db.Holders.Include(h => h.HolderTag).ThenInclude(ht => ht.Tag).Single().TagName);

                db.Holders.Add(new Holder { UniqueCode = "H1", FirstName = "Bo", LastName = "Ek", Address = "", Email = "", Phone = "" });
                Assert.Throws<DbUpdateException>(() => db.SaveChanges());
            }
        }
    }
}
