using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace BelteTo.Migrations
{
    /// <inheritdoc />
    public partial class initialmigration : Migration
    {
    }
}
