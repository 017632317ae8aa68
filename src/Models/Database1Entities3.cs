/*
 * Entity Framework context for the connection string Database1Entities3, used by most repository
 * methods; it adds Admins to ideas and registers.
 */
namespace MvcApplication1.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public partial class Database1Entities3 : DbContext
    {
        public Database1Entities3()
            : base("name=Database1Entities3")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // As in the other context, the mapping is database-first, so Code First is refused.
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<Admin> Admins { get; set; }
        public virtual DbSet<ideainfo> ideainfoes { get; set; }
        public virtual DbSet<Register> Registers { get; set; }
    }
}
