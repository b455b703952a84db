using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace CYTARIX.Data.Context.Migrations
{
    [DbContext(typeof(CytarixContext))]
    partial class CytarixContextModelSnapshot : ModelSnapshot
    {
    }
}
