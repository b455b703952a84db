using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
#nullable disable

namespace CYTARIX.Data.Context.Migrations
{
    [DbContext(typeof(CytarixContext))]
    [Migration("20240813175441_InitialMigration")]
    public partial class InitialMigration : Migration
    {
        /// <summary>
        /// EF Core runs this parameterless constructor when it discovers the migration, so it must
        /// stay public.
        /// </summary>
        public InitialMigration()
        {
        }
    }
}
