/*
 * Builds the SQLite schema in one Up pass: the three standalone tables first, then the two link
 * tables whose foreign keys need them, then all indexes. HolderTags pairs a holder with a tag, and
 * its unique single-column indexes allow each side in at most one pair. Provisions keeps any
 * number of rows per holder and tag. Every foreign key cascades, so deleting a holder or tag
 * removes its pairing and provision rows.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace MidaVio.EF.Migrations
{
    /// <summary>
    /// Creates the five tables of MidaVioContext.OnModelCreating with their keys, unique indexes and
    /// foreign keys.
    /// </summary>
    [DbContext(typeof(MidaVioContext))]
    [Migration("20201001000000_InitialCreate")]
    public partial class InitialCreate : Migration
    {
        /// <summary>
        /// Order matters: Holders and Tags must exist before HolderTags and Provisions reference
        /// them.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Key is nullable although uniquely indexed below; SQLite treats nulls as distinct, so
            // several rows may have a null Key.
            migrationBuilder.CreateTable(
                name: "Properties",
                columns: table => new
                {
                    PropertyId = table.Column<int>(nullable: false).Annotation("Sqlite:Autoincrement", true),
                    Key = table.Column<string>(nullable: true),
                    Value = table.Column<string>(nullable: true)
                },
                constraints: table => table.PrimaryKey("PK_Properties", x => x.PropertyId));

            // Serial is required and made unique by IX_Tags_Serial; TagState is stored as a plain
            // integer.
            migrationBuilder.CreateTable(
                name: "Tags",
                columns: table => new
                {
                    TagId = table.Column<int>(nullable: false).Annotation("Sqlite:Autoincrement", true),
                    Serial = table.Column<string>(nullable: false),
                    Version = table.Column<string>(nullable: false),
                    Created = table.Column<DateTime>(nullable: false),
                    TagState = table.Column<int>(nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_Tags", x => x.TagId));

            migrationBuilder.CreateTable(
                name: "Holders",
                columns: table => new
                {
                    HolderId = table.Column<int>(nullable: false).Annotation("Sqlite:Autoincrement", true),
                    UniqueCode = table.Column<string>(nullable: false),
                    FirstName = table.Column<string>(nullable: false),
                    LastName = table.Column<string>(nullable: false),
                    Email = table.Column<string>(nullable: false),
                    Phone = table.Column<string>(nullable: false),
                    Address = table.Column<string>(nullable: false),
                    Created = table.Column<DateTime>(nullable: false),
                    LastUpdateDate = table.Column<DateTime>(nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_Holders", x => x.HolderId));

            migrationBuilder.CreateTable(
                name: "HolderTags",
                columns: table => new
                {
                    HolderId = table.Column<int>(nullable: false),
                    TagId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    // The composite key alone would allow holder 1 with tags 5 and 6; the unique
                    // indexes below forbid that, so after (1,5) an insert of (1,6) or (2,5) fails.
                    table.PrimaryKey("PK_HolderTags", x => new { x.HolderId, x.TagId });
                    table.ForeignKey("FK_HolderTags_Holders_HolderId", x => x.HolderId, "Holders", "HolderId", onDelete: ReferentialAction.Cascade);
                    table.ForeignKey("FK_HolderTags_Tags_TagId", x => x.TagId, "Tags", "TagId", onDelete: ReferentialAction.Cascade);
                });

            // Closed and CloseProvisionType are the only nullable columns here, so a row can be
            // inserted before either is known.
            migrationBuilder.CreateTable(
                name: "Provisions",
                columns: table => new
                {
                    ProvisionId = table.Column<int>(nullable: false).Annotation("Sqlite:Autoincrement", true),
                    ProvisionState = table.Column<int>(nullable: false),
                    OpenProvisionType = table.Column<int>(nullable: false),
                    Created = table.Column<DateTime>(nullable: false),
                    Closed = table.Column<DateTime>(nullable: true),
                    CloseProvisionType = table.Column<int>(nullable: true),
                    HolderId = table.Column<int>(nullable: false),
                    TagId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Provisions", x => x.ProvisionId);
                    // These cascades erase a holder's or tag's provision rows along with it.
                    table.ForeignKey("FK_Provisions_Holders_HolderId", x => x.HolderId, "Holders", "HolderId", onDelete: ReferentialAction.Cascade);
                    table.ForeignKey("FK_Provisions_Tags_TagId", x => x.TagId, "Tags", "TagId", onDelete: ReferentialAction.Cascade);
                });

            // Indexes come after all tables; IX_Tags_Serial and IX_Holders_UniqueCode reject
            // duplicate serials and codes on insert or update.
            migrationBuilder.CreateIndex("IX_Properties_Key", "Properties", "Key", unique: true);
            migrationBuilder.CreateIndex("IX_Tags_Serial", "Tags", "Serial", unique: true);
            migrationBuilder.CreateIndex("IX_Holders_UniqueCode", "Holders", "UniqueCode", unique: true);
            // Unique on each column separately, not on the pair, which turns HolderTags into a
            // one-to-one link.
            migrationBuilder.CreateIndex("IX_HolderTags_HolderId", "HolderTags", "HolderId", unique: true);
            migrationBuilder.CreateIndex("IX_HolderTags_TagId", "HolderTags", "TagId", unique: true);
            // Plain indexes speed lookups of provisions by holder or tag without limiting how many
            // there are.
            migrationBuilder.CreateIndex("IX_Provisions_HolderId", "Provisions", "HolderId");
            migrationBuilder.CreateIndex("IX_Provisions_TagId", "Provisions", "TagId");
        }
    }
}
