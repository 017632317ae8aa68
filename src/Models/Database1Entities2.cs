/*
 * Entity Framework context for the connection string named Database1Entities2, exposing ideas and
 * registers but no admins.
 */
namespace MvcApplication1.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public partial class Database1Entities2 : DbContext
    {
        public Database1Entities2()
            : base("name=Database1Entities2")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing stops Code First model building; the mapping comes from the database-first
            // model.
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<ideainfo> ideainfoes { get; set; }
        public virtual DbSet<Register> Registers { get; set; }
    }
}
