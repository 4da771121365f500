using System;
using System.IO;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace MidaVio.EF
{
    /// <summary>
    /// The context that holds the database definition, which db tables
    /// exists and what it looks like.
    /// </summary>
    public sealed class MidaVioContext : DbContext
    {
        /// <summary>
        /// Gets or sets the property table.
        /// </summary>
        public DbSet<Property> Properties { get; set; } = null!;

        /// <summary>
        /// Gets or sets the tag table.
        /// </summary>
        public DbSet<Tag> Tags { get; set; } = null!;

        /// <summary>
        /// Gets or sets the holder table.
        /// </summary>
        public DbSet<Holder> Holders { get; set; } = null!;

        /// <summary>
        /// Gets or sets the holder tag table.
        /// </summary>
        public DbSet<HolderTag> HolderTags { get; set; } = null!;

        /// <summary>
        /// Gets or sets the provision table.
        /// </summary>
        public DbSet<Provision> Provisions { get; set; } = null!;

        /// <summary>
        /// Setup of the sqlite database location, 
        /// add if it's not exist.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder options)
        {
            // Shared application data folder, so every user on the machine uses the same database
            // file.
            var dbPath =
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData, Environment.SpecialFolderOption.None), @"LANNELIA\MidaVio");

            // SQLite creates the file but not missing folders, so the folder must exist before the
            // connection opens.
            if (!Directory.Exists(dbPath))
            {
                Directory.CreateDirectory(dbPath);
            }

            var dbFile = Path.Combine(dbPath, "MidaVio.db");

            // Runs for every context instance, so each one points at the same file.
            options.UseSqlite("Data Source=" + dbFile);

        }

        protected override void OnModelCreating(ModelBuilder builder)
        {
            builder
                .Entity<Property>()
                .HasIndex(p => p.Key)
                .IsUnique();

            builder
            .Entity<Tag>()
            .HasIndex(t => t.Serial)
            .IsUnique();

            // Enums are stored as their integer values; reordering or renumbering members changes
            // what existing rows mean.
            builder
               .Entity<Tag>()
               .Property(t => t.TagState)
               .HasConversion<int>()
               .IsRequired();

            builder
             .Entity<Provision>()
             .Property(t => t.OpenProvisionType)
             .HasConversion<int>()
             .IsRequired();

            // Left optional, so an open provision can be saved with no close type.
            builder
             .Entity<Provision>()
             .Property(t => t.CloseProvisionType)
             .HasConversion<int>()
             .IsRequired(false);

            builder
              .Entity<Provision>()
              .Property(t => t.ProvisionState)
              .HasConversion<int>()
              .IsRequired();

            builder
            .Entity<Holder>()
            .HasIndex(h => h.UniqueCode)
            .IsUnique();

            // Composite key; the two unique indexes below narrow the link to one-to-one.
            builder
               .Entity<HolderTag>()
               .HasKey(ht => new { ht.HolderId, ht.TagId });

            // Unique per holder, so linking a second tag to a holder fails on save.
            builder
               .Entity<HolderTag>()
               .HasIndex(ht => new { ht.HolderId })
               .IsUnique();

            // Unique per tag, so linking a tag to a second holder fails on save.
            builder
               .Entity<HolderTag>()
               .HasIndex(ht => new { ht.TagId })
               .IsUnique();
        }

        /// <summary>
        /// Onstart we make sure that the database is created,
        /// and if it is empty we add some basic content.
        /// </summary>
        public void CreateIfNotExist()
        {

            // Uses a fresh context rather than this instance, so changes tracked here are not
            // affected.
            using (var db = new MidaVioContext())
            {
                // Applies any pending migrations and creates the file on first start; this has to
                // run before the count query, which needs the table.
                db.Database.Migrate();

                // Seeds only when no properties exist at all, so the creation stamp is written
                // once.
                if (db.Properties.Count() == 0)
                {
                    // The sortable "s" format with invariant culture gives local time, for example
                    // 2020-01-31T14:05:09, the same on every locale.
                    db.Properties.Add(new Property { Key = "DbCreated", Value = DateTime.Now.ToString("s", System.Globalization.CultureInfo.InvariantCulture) });

                    db.SaveChanges();
                }
            }
        }
    }
}
