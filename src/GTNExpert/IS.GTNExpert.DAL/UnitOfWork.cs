/*
 * Entity Framework context of the application: one DbSet per entity and per view row type, all
 * keyed by Id by convention.
 */
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.Platform.Core.Data;
using IS.GTNExpert.Platform.DAL.Common;
using Microsoft.EntityFrameworkCore;

namespace IS.GTNExpert.DAL
{
    public class UnitOfWork : UnitOfWorkBase
    {
        public UnitOfWork(DbContextOptions options)
            : base(options)
        {
        }

        public DbSet<Person> Person { get; set; }
        public DbSet<PaymentDocument> PaymentDocument { get; set; }
        public DbSet<PaymentDocumentType> PaymentDocumentType { get; set; }
        public DbSet<PaidActionType> PaidActionType { get; set; }
        public DbSet<QRCodeCategory> QRCodeCategory { get; set; }
        public DbSet<OKATO> OKATO { get; set; }
        public DbSet<RegionOption> RegionOption { get; set; }
        public DbSet<PersonPaymentView> PersonPaymentView { get; set; }
        public DbSet<RemainseOnPersonView> RemainseOnPersonView { get; set; }
        public DbSet<AllPersonView> AllPersonView { get; set; }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Makes Person_Id the foreign key of PaymentDocument.Person, with no back collection
            // on Person; the name Person_Id does not follow the PersonId convention, so Entity
            // Framework would not pick it as that key by itself.
            modelBuilder.Entity<PaymentDocument>().HasOne(x => x.Person).WithMany().HasForeignKey(x => x.Person_Id);
        }
    }
}
