/*
 * Disposable data-context abstraction over EF Core. It exposes a DbSet for each model plus a
 * generic Set, calls that mark entities as created, modified or deleted, and both synchronous and
 * asynchronous save. Services query through the DbSet properties with LINQ.
 */
using VELTADEX.PortalCondomino.AdminClient.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Threading.Tasks;

namespace VELTADEX.PortalCondomino.AdminClient.Repositories
{
    public interface IGCIContext : IDisposable
    {
        /// <summary>
        /// Generic access to any entity type, including ones that have no named property below.
        /// </summary>
        DbSet<TEntity> Set<TEntity>() where TEntity : class;
        void MarkAsCreated<TEntity>(TEntity entity) where TEntity : class;
        void MarkAsModified<TEntity>(TEntity entity) where TEntity : class;
        void MarkAsDeleted<TEntity>(TEntity entity) where TEntity : class;
        int SaveChanges();
        Task<int> SaveChangesAsync();

        DbSet<Commonhold> Commonholds { get; set; }
        DbSet<BankAccount> BankAccounts { get; set; }
        DbSet<CommonholdBankAccount> CommonholdBankAccounts { get; set; }
        DbSet<Unit> Units { get; set; }
        DbSet<Zone> Zones { get; set; }
        DbSet<Holder> Holders { get; set; }
        DbSet<LegalRepresentative> LegalRepresentatives { get; set; }

        DbSet<JobSchedule> JobSchedules { get; set; }
        DbSet<ImportedDocument> ImportedDocuments { get; set; }
        DbSet<ImportedDocumentVersion> ImportedDocumentVersions { get; set; }
        DbSet<ImportedDocumentType> ImportedDocumentTypes { get; set; }
        DbSet<ImportedDocumentBusinessArea> ImportedDocumentBusinessAreas { get; set; }
        DbSet<ImportedDocumentPropertyType> ImportedDocumentPropertyTypes { get; set; }

        DbSet<Expense> Expenses { get; set; }
        DbSet<FinantialMovementCategory> FinantialMovementCategories { get; set; }
        DbSet<Supplier> Suppliers { get; set; }
        DbSet<Assembly> Assemblies { get; set; }
        /// <summary>
        /// Balance is keyless, so this set serves queries only; EF Core does not track its rows for
        /// saving.
        /// </summary>
        DbSet<Balance> Balances { get; set; }
        DbSet<Notice> Notices { get; set; }
        DbSet<NoticeDetail> NoticeDetails { get; set; }
        DbSet<Credit> Credits { get; set; }

        DbSet<Receipt> Receipts { get; set; }
        DbSet<ReceiptDetail> ReceiptDetails { get; set; }

        DbSet<UserUnitRole> UserUnitRoles { get; set; }
        /// <summary>
        /// Takes the entity together with a second instance of the same type that carries the new
        /// values.
        /// </summary>
        void UpdateProperties<T>(T entity, T newValues) where T : class;
    }
}
