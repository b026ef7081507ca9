/*
 * Entity Framework context exposing project and subproject sets for queries.
 */
using System.Data.Entity;

namespace EF_ReuseLinq.Model
{
    internal class ProjectsDbContext : DbContext
    {
        public DbSet<Project> Projects { get; set; }
        public DbSet<Subproject> Subprojects { get; set; }
    }
}
