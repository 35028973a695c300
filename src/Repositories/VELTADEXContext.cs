/*
 * Maps the condominium administration types onto an existing relational database through Entity
 * Framework Core, and adds a few change-tracking helpers behind IGCIContext. Callers query through
 * the DbSet properties and flag entities as added, deleted or modified, or copy new values onto a
 * tracked entity. They then call SaveChangesAsync to write every pending change in one call. The
 * model is built in OnModelCreating: it first gives each entity its table, schema and key, then
 * renames properties to the database's column names. Only two relationships are declared
 * explicitly: commonhold to units, and a unit's tenant and landlord.
 */
#nullable disable
using VELTADEX.PortalCondomino.AdminClient.Models;
using VELTADEX.PortalCondomino.Entities;
using Microsoft.EntityFrameworkCore;
using System;

namespace VELTADEX.PortalCondomino.AdminClient.Repositories
{
    /// <summary>
    /// Both an EF Core DbContext and an IGCIContext. The public methods below are thin wrappers
    /// over DbContext change tracking, so callers can flag entity states without touching
    /// EntityEntry themselves.
    /// </summary>
    public class VELTADEXContext : DbContext, IGCIContext
    {
        /// <summary>
        /// The options carry the database provider and connection, and the constructor adds nothing
        /// to them. Where the database is and how it is reached depends entirely on whoever builds
        /// the options.
        /// </summary>
        public VELTADEXContext(DbContextOptions<VELTADEXContext> options)
            : base(options)
        {

        }

        /// <summary>
        /// Sets the entry state directly instead of calling Add. An untracked entity becomes
        /// tracked as Added, and only this entity changes state, not entities reachable through its
        /// navigations. SaveChanges then inserts it. If the context already tracks another instance
        /// with the same key, EF throws when the state is set.
        /// </summary>
        public void MarkAsCreated<TEntity>(TEntity entity) where TEntity : class
        {
            this.Entry(entity).State = EntityState.Added;
        }

        /// <summary>
        /// Attaches the entity first if it is untracked, so an instance carrying just its key is
        /// enough for the next save to issue a DELETE by key. Related rows are not touched here;
        /// what happens to them depends on the database and any cascade behaviour.
        /// </summary>
        public void MarkAsDeleted<TEntity>(TEntity entity) where TEntity : class
        {
            this.Entry(entity).State = EntityState.Deleted;
        }

        /// <summary>
        /// Flags every mapped property as modified, so the next save writes all columns, including
        /// ones the caller never changed. If no row matches the key, zero rows are affected and
        /// SaveChanges throws a DbUpdateConcurrencyException. UpdateProperties writes only the
        /// differing values instead.
        /// </summary>
        public void MarkAsModified<TEntity>(TEntity entity) where TEntity : class
        {
            this.Entry(entity).State = EntityState.Modified;
        }

        /// <summary>
        /// The entity's entry takes newValues' property values, so the next SaveChanges writes
        /// the ones that differ.
        /// </summary>
        public void UpdateProperties<T>(T entity, T newValues) where T : class
        {
            // SetValues compares each scalar property of newValues with the tracked value and
            // flags only the differing ones; navigations are ignored. newValues may be a detached
            // instance, but its key must match, since EF rejects changing a key value of a tracked
            // entity. Example: if only Name differs on a Commonhold, the UPDATE sets just the Nome
            // column.
            this.Entry(entity).CurrentValues.SetValues(newValues);
        }

        /// <summary>
        /// Parameterless overload forwarding to DbContext.SaveChangesAsync with its default
        /// arguments, so no cancellation token can be passed through it. The result is the number
        /// of state entries written. With a relational provider, all pending changes go through one
        /// transaction by default, so one failing write leaves none of them saved.
        /// </summary>
        public Task<int> SaveChangesAsync()
        {
            return base.SaveChangesAsync();
        }

        /// <summary>
        /// Each DbSet registers its entity type in the model. Table and column names come from the
        /// Map methods below, not from these property names, except for Balance.
        /// </summary>
        public DbSet<Commonhold> Commonholds { get; set; }
        public DbSet<BankAccount> BankAccounts { get; set; }
        /// <summary>
        /// Link between Commonhold and BankAccount, mapped as its own entity with a surrogate Id
        /// rather than as a many-to-many relationship.
        /// </summary>
        public DbSet<CommonholdBankAccount> CommonholdBankAccounts { get; set; }
        public DbSet<Unit> Units { get; set; }
        public DbSet<Holder> Holders { get; set; }
        public DbSet<LegalRepresentative> LegalRepresentatives { get; set; }
        /// <summary>
        /// JobSchedule gets a table and key but no column renames, so its columns must carry the
        /// property names as they stand.
        /// </summary>
        public DbSet<JobSchedule> JobSchedules { get; set; }
        public DbSet<ImportedDocument> ImportedDocuments { get; set; }
        public DbSet<ImportedDocumentVersion> ImportedDocumentVersions { get; set; }
        public DbSet<ImportedDocumentType> ImportedDocumentTypes { get; set; }
        public DbSet<ImportedDocumentBusinessArea> ImportedDocumentBusinessAreas { get; set; }
        public DbSet<ImportedDocumentPropertyType> ImportedDocumentPropertyTypes { get; set; }
        public DbSet<Expense> Expenses { get; set; }
        public DbSet<FinantialMovementCategory> FinantialMovementCategories { get; set; }
        public DbSet<Supplier> Suppliers { get; set; }
        public DbSet<Models.Assembly> Assemblies { get; set; }
        /// <summary>
        /// The only virtual set, so a derived context can override it. Balance appears in neither
        /// Map method, so its table, key and columns all come from EF conventions.
        /// </summary>
        public virtual DbSet<Balance> Balances { get; set; }
        public DbSet<Notice> Notices { get; set; }
        public DbSet<NoticeDetail> NoticeDetails { get; set; }
        public DbSet<Credit> Credits { get; set; }
        public DbSet<Zone> Zones { get; set; }
        public DbSet<AdminClient.Models.Receipt> Receipts { get; set; }
        public DbSet<ReceiptDetail> ReceiptDetails { get; set; }
        public DbSet<UserUnitRole> UserUnitRoles { get; set; }

        /// <summary>
        /// EF calls this when it first builds the model for this context type, then caches and
        /// reuses the result; it does not run per instance. Both steps add to the same entity
        /// builders: tables and keys first, then column names.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            MapTableNamesAndPrimaryKeys(modelBuilder);
            MapColumns(modelBuilder);
        }

        private static void MapColumns(ModelBuilder modelBuilder)
        {
            // Each helper configures one group of entities. MapBankAccount also covers
            // CommonholdBankAccount, and MapImportedDocument covers the version entity and the
            // three lookup types.
            MapCommonhold(modelBuilder);
            MapUnit(modelBuilder);
            MapZone(modelBuilder);
            MapHolder(modelBuilder);
            MapLegalRepresentative(modelBuilder);
            MapImportedDocument(modelBuilder);
            MapBankAccount(modelBuilder);
            MapExpense(modelBuilder);
            MapFinantialMovementCategory(modelBuilder);
            MapSupplier(modelBuilder);
            MapAssembly(modelBuilder);
            MapNotice(modelBuilder);
            MapNoticeDetail(modelBuilder);
            MapCredit(modelBuilder);
            MapReceipt(modelBuilder);
            MapReceiptDetail(modelBuilder);
            MapUserUnitRole(modelBuilder);
        }

        /// <summary>
        /// Many entities reuse column names such as CodCondominio, Nome and Valor. Each name
        /// applies only within the table its entity maps to.
        /// </summary>
        private static void MapCommonhold(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Commonhold>().Property(x => x.Id).HasColumnName("CodCondominio");
            modelBuilder.Entity<Commonhold>().Property(x => x.Name).HasColumnName("Nome");
            modelBuilder.Entity<Commonhold>().Property(x => x.Address).HasColumnName("Morada");
            modelBuilder.Entity<Commonhold>().Property(x => x.VATNumber).HasColumnName("NContribuinte");
            // Status is stored as text holding the integer value. Writing a status whose Value is
            // 2 stores "2"; reading "2" goes through int.Parse and then FromValue(2). A stored
            // value that is not an integer makes int.Parse throw a FormatException when the row is
            // read.
            modelBuilder.Entity<Commonhold>().Property(x => x.Status).HasColumnName("Estado")
                .HasConversion(x => x.Value.ToString(), x => Enumeration<Commonhold.CommonholdStatus, int>.FromValue(int.Parse(x)));
            // One-to-many from Commonhold to Unit. By EF's naming convention the foreign key is
            // Unit.CommonholdId, which MapUnit maps to CodCondominio.
            modelBuilder.Entity<Commonhold>().HasMany(x => x.Units).WithOne(x => x.Commonhold);
        }

        private static void MapBankAccount(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<BankAccount>().Property(x => x.Id).HasColumnName("CodConta");
            modelBuilder.Entity<BankAccount>().Property(x => x.Type).HasColumnName("CodTipoConta");
            modelBuilder.Entity<BankAccount>().Property(x => x.Account).HasColumnName("NIB");
            modelBuilder.Entity<BankAccount>().Property(x => x.Description).HasColumnName("Conta");
            modelBuilder.Entity<BankAccount>().Property(x => x.BankName).HasColumnName("Banco");

            // CodConta names two columns: BankAccount's key in TConta, and BankAccountId in
            // TContaCondom. TContaCondom holds one row per assignment of an account to a
            // commonhold.
            modelBuilder.Entity<CommonholdBankAccount>().Property(x => x.Id).HasColumnName("CodContaCondom");
            modelBuilder.Entity<CommonholdBankAccount>().Property(x => x.BankAccountId).HasColumnName("CodConta");
            modelBuilder.Entity<CommonholdBankAccount>().Property(x => x.CommonholdId).HasColumnName("CodCondominio");
            modelBuilder.Entity<CommonholdBankAccount>().Property(x => x.IsMainAccount).HasColumnName("ContaPrincipal");
        }

        private static void MapImportedDocument(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<ImportedDocument>().Property(x => x.Id).HasColumnName("DocumentoID");
            modelBuilder.Entity<ImportedDocument>().Property(x => x.Name).HasColumnName("Nome");
            // HasMaxLength records column sizes in the model: 1, 4 and 10 characters in this
            // method. EF uses them for the schema it generates and may use them for parameter
            // sizes, but it does not check lengths before saving.
            modelBuilder.Entity<ImportedDocument>().Property(x => x.OwnerTypeId).HasColumnName("Propriedade").HasMaxLength(1);
            modelBuilder.Entity<ImportedDocument>().Property(x => x.OwnerId).HasColumnName("IDProprietario").HasMaxLength(10);
            modelBuilder.Entity<ImportedDocument>().Property(x => x.TypeId).HasColumnName("Tipo");
            modelBuilder.Entity<ImportedDocument>().Property(x => x.CommonholdId).HasColumnName("CodCondominio").HasMaxLength(4);
            modelBuilder.Entity<ImportedDocument>().Property(x => x.HolderId).HasColumnName("CodPagador");
            modelBuilder.Entity<ImportedDocument>().Property(x => x.ExternalId).HasColumnName("IDExterno").HasMaxLength(10);
            modelBuilder.Entity<ImportedDocument>().Property(x => x.Date).HasColumnName("DataDocumento");

            modelBuilder.Entity<ImportedDocumentVersion>().Property(x => x.Id).HasColumnName("ID");
            modelBuilder.Entity<ImportedDocumentVersion>().Property(x => x.DocumentId).HasColumnName("DocumentoID");
            modelBuilder.Entity<ImportedDocumentVersion>().Property(x => x.PathInRepository).HasColumnName("Localizacao");
            modelBuilder.Entity<ImportedDocumentVersion>().Property(x => x.Version).HasColumnName("Versao");
            modelBuilder.Entity<ImportedDocumentVersion>().Property(x => x.CreatedOn).HasColumnName("DataEntrada");

            // The three lookup types all name their key column ContextoId and their text column
            // Nome. They map to different config tables, so the shared names don't clash.
            modelBuilder.Entity<ImportedDocumentType>().Property(x => x.Id).HasColumnName("ContextoId");
            modelBuilder.Entity<ImportedDocumentType>().Property(x => x.BusinessAreaId).HasColumnName("ContextoNegocio");
            modelBuilder.Entity<ImportedDocumentType>().Property(x => x.Description).HasColumnName("Nome");

            modelBuilder.Entity<ImportedDocumentBusinessArea>().Property(x => x.Id).HasColumnName("ContextoId");
            modelBuilder.Entity<ImportedDocumentBusinessArea>().Property(x => x.Description).HasColumnName("Nome");

            modelBuilder.Entity<ImportedDocumentPropertyType>().Property(x => x.Id).HasColumnName("ContextoId");
            modelBuilder.Entity<ImportedDocumentPropertyType>().Property(x => x.Description).HasColumnName("Nome");
        }

        private static void MapLegalRepresentative(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<LegalRepresentative>().Property(x => x.Id).HasColumnName("CodProcurador");
            modelBuilder.Entity<LegalRepresentative>().Property(x => x.Name).HasColumnName("Nome");
            modelBuilder.Entity<LegalRepresentative>().Property(x => x.Address).HasColumnName("Morada");
            modelBuilder.Entity<LegalRepresentative>().Property(x => x.PhoneNumber).HasColumnName("Telefones");
            modelBuilder.Entity<LegalRepresentative>().Property(x => x.VATNumber).HasColumnName("NContribuinte");
            modelBuilder.Entity<LegalRepresentative>().Property(x => x.SpouseEmail).HasColumnName("Email1");
            modelBuilder.Entity<LegalRepresentative>().Property(x => x.SpareEmail).HasColumnName("Email2");
        }

        private static void MapHolder(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Holder>().Property(x => x.Id).HasColumnName("CodPagador");
            modelBuilder.Entity<Holder>().Property(x => x.Name).HasColumnName("Nome");
            modelBuilder.Entity<Holder>().Property(x => x.Address).HasColumnName("Morada");
            modelBuilder.Entity<Holder>().Property(x => x.BillingAddress).HasColumnName("MoradaFact");
            modelBuilder.Entity<Holder>().Property(x => x.PhoneNumber).HasColumnName("Telefones");
            modelBuilder.Entity<Holder>().Property(x => x.VATNumber).HasColumnName("NContribuinte");
            modelBuilder.Entity<Holder>().Property(x => x.IdNumber).HasColumnName("BIPagador");
            modelBuilder.Entity<Holder>().Property(x => x.SpouseName).HasColumnName("Conjuge");
            modelBuilder.Entity<Holder>().Property(x => x.SpouseVATNumber).HasColumnName("NContribuinteConjuge");
            modelBuilder.Entity<Holder>().Property(x => x.SpouseEmail).HasColumnName("Email1");
            modelBuilder.Entity<Holder>().Property(x => x.SpareEmail).HasColumnName("Email2");
        }

        private static void MapUnit(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Unit>().Property(x => x.Id).HasColumnName("CodFraccao");
            modelBuilder.Entity<Unit>().Property(x => x.Name).HasColumnName("Nome");
            modelBuilder.Entity<Unit>().Property(x => x.CommonholdId).HasColumnName("CodCondominio");
            modelBuilder.Entity<Unit>().Property(x => x.LandlordId).HasColumnName("CodProprietario");
            modelBuilder.Entity<Unit>().Property(x => x.TenantId).HasColumnName("CodInquilino");
            modelBuilder.Entity<Unit>().Property(x => x.ZoneId).HasColumnName("CodZona");

            // HasOne without WithMany leaves the inverse side unconfigured. With a target key
            // named Id, EF's convention takes TenantId and LandlordId as the foreign keys, which
            // are mapped above to CodInquilino and CodProprietario.
            modelBuilder.Entity<Unit>().HasOne(x => x.Tenant);
            modelBuilder.Entity<Unit>().HasOne(x => x.Landlord);
        }

        private static void MapZone(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Zone>().Property(x => x.Id).HasColumnName("CodZona");
            modelBuilder.Entity<Zone>().Property(x => x.Name).HasColumnName("Nome");
        }

        private static void MapExpense(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Expense>().Property(x => x.Id).HasColumnName("CodDespesa");
            modelBuilder.Entity<Expense>().Property(x => x.CommonholdId).HasColumnName("CodCondominio");
            modelBuilder.Entity<Expense>().Property(x => x.DisplayCode).HasColumnName("NDespesa");
            modelBuilder.Entity<Expense>().Property(x => x.PaymentDate).HasColumnName("DtPag");
            modelBuilder.Entity<Expense>().Property(x => x.Description).HasColumnName("Descricao");
            modelBuilder.Entity<Expense>().Property(x => x.DocumentReference).HasColumnName("NDocumento");
            modelBuilder.Entity<Expense>().Property(x => x.Value).HasColumnName("Valor");
            modelBuilder.Entity<Expense>().Property(x => x.CreationDate).HasColumnName("DtDesp");
            // CategoryId and SupplierId use the same column names as the keys of TRubrica and
            // TFornecedor. No relationship is declared for them in this context, so reading the
            // category or supplier takes a separate query or an explicit join.
            modelBuilder.Entity<Expense>().Property(x => x.CategoryId).HasColumnName("CodRubrica");
            modelBuilder.Entity<Expense>().Property(x => x.SupplierId).HasColumnName("CodFornecedor");
        }

        private static void MapFinantialMovementCategory(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<FinantialMovementCategory>().Property(x => x.Id).HasColumnName("CodRubrica");
            modelBuilder.Entity<FinantialMovementCategory>().Property(x => x.Name).HasColumnName("Nome");
        }

        private static void MapSupplier(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Supplier>().Property(x => x.Id).HasColumnName("CodFornecedor");
            modelBuilder.Entity<Supplier>().Property(x => x.Name).HasColumnName("Nome");
        }

        private static void MapAssembly(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Assembly>().Property(x => x.Id).HasColumnName("CodAssembleia");
            modelBuilder.Entity<Assembly>().Property(x => x.CommonholdId).HasColumnName("CodCondominio");
            modelBuilder.Entity<Assembly>().Property(x => x.RecordNumber).HasColumnName("Ata");
            modelBuilder.Entity<Assembly>().Property(x => x.ExerciseStart).HasColumnName("DataInicio");
            modelBuilder.Entity<Assembly>().Property(x => x.ExerciseEnd).HasColumnName("DataFim");
            modelBuilder.Entity<Assembly>().Property(x => x.Approval).HasColumnName("AprovacaoContas");
        }

        private static void MapNotice(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Notice>().Property(x => x.Id).HasColumnName("CodAviso");
            modelBuilder.Entity<Notice>().Property(x => x.CommonholdId).HasColumnName("CodCondominio");
            modelBuilder.Entity<Notice>().Property(x => x.HolderId).HasColumnName("CodPagador");
            modelBuilder.Entity<Notice>().Property(x => x.UnitId).HasColumnName("CodFraccao");
            // DetailId is stored in CodProc, while NoticeDetail's key column in TProcessamento is
            // CodProcessamento. Nothing here declares a relationship between them.
            modelBuilder.Entity<Notice>().Property(x => x.DetailId).HasColumnName("CodProc");
            modelBuilder.Entity<Notice>().Property(x => x.Reference).HasColumnName("NAviso");
            modelBuilder.Entity<Notice>().Property(x => x.Description).HasColumnName("Descricao");
            modelBuilder.Entity<Notice>().Property(x => x.InDebt).HasColumnName("Debito");
            modelBuilder.Entity<Notice>().Property(x => x.Value).HasColumnName("Valor");
            modelBuilder.Entity<Notice>().Property(x => x.PaymentLimit).HasColumnName("DtVencimento");
            modelBuilder.Entity<Notice>().Property(x => x.CreatedOn).HasColumnName("DtEmissao");
        }

        private static void MapNoticeDetail(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<NoticeDetail>().Property(x => x.Id).HasColumnName("CodProcessamento");
            modelBuilder.Entity<NoticeDetail>().Property(x => x.Description).HasColumnName("Descricao");
        }

        private static void MapCredit(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Credit>().Property(x => x.Id).HasColumnName("CodCredito");
            modelBuilder.Entity<Credit>().Property(x => x.CommonholdId).HasColumnName("CodCondominio");
            modelBuilder.Entity<Credit>().Property(x => x.HolderId).HasColumnName("CodPagador");
            modelBuilder.Entity<Credit>().Property(x => x.UnitId).HasColumnName("CodFraccao");
            modelBuilder.Entity<Credit>().Property(x => x.Reference).HasColumnName("NCredito");
            modelBuilder.Entity<Credit>().Property(x => x.Description).HasColumnName("Descricao");
            modelBuilder.Entity<Credit>().Property(x => x.Unused).HasColumnName("Credito");
            modelBuilder.Entity<Credit>().Property(x => x.Value).HasColumnName("Valor");
            modelBuilder.Entity<Credit>().Property(x => x.CreatedOn).HasColumnName("Data");
        }

        private static void MapReceipt(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<AdminClient.Models.Receipt>().Property(x => x.Id).HasColumnName("CodRecibo");
            modelBuilder.Entity<AdminClient.Models.Receipt>().Property(x => x.CommonholdId).HasColumnName("CodCondominio");
            modelBuilder.Entity<AdminClient.Models.Receipt>().Property(x => x.HolderId).HasColumnName("CodPagador");
            modelBuilder.Entity<AdminClient.Models.Receipt>().Property(x => x.Reference).HasColumnName("NRecibo");
            modelBuilder.Entity<AdminClient.Models.Receipt>().Property(x => x.Type).HasColumnName("TipoDoc");
            modelBuilder.Entity<AdminClient.Models.Receipt>().Property(x => x.Description).HasColumnName("Descricao");
            // BankAccount here goes through Property(), so it is a plain column value on the
            // receipt, not a link to the BankAccount entity.
            modelBuilder.Entity<AdminClient.Models.Receipt>().Property(x => x.BankAccount).HasColumnName("ContaBancaria");
            modelBuilder.Entity<AdminClient.Models.Receipt>().Property(x => x.Bank).HasColumnName("Banco");
            modelBuilder.Entity<AdminClient.Models.Receipt>().Property(x => x.Value).HasColumnName("Valor");
            modelBuilder.Entity<AdminClient.Models.Receipt>().Property(x => x.CreatedOn).HasColumnName("Data");
        }

        private static void MapReceiptDetail(ModelBuilder modelBuilder)
        {
            // ReceiptDetail has no Id of its own. Its key is the pair ReceiptId and DocumentId,
            // set in MapTableNamesAndPrimaryKeys.
            modelBuilder.Entity<ReceiptDetail>().Property(x => x.ReceiptId).HasColumnName("CodRecibo");
            modelBuilder.Entity<ReceiptDetail>().Property(x => x.DocumentId).HasColumnName("CodDoc");
            modelBuilder.Entity<ReceiptDetail>().Property(x => x.Value).HasColumnName("Valor");
            modelBuilder.Entity<ReceiptDetail>().Property(x => x.Type).HasColumnName("TipoDoc");
        }

        private static void MapUserUnitRole(ModelBuilder modelBuilder)
        {
            // UserId is stored in CodPagador, the same column name that holds holder ids in
            // TPagador, TAviso, TCredito and TRecibo.
            modelBuilder.Entity<UserUnitRole>().Property(x => x.UserId).HasColumnName("CodPagador");
            modelBuilder.Entity<UserUnitRole>().Property(x => x.CommonholdId).HasColumnName("CodCondominio");
            modelBuilder.Entity<UserUnitRole>().Property(x => x.UnitId).HasColumnName("CodFraccao");
            modelBuilder.Entity<UserUnitRole>().Property(x => x.Role).HasColumnName("TipoPagador");
            modelBuilder.Entity<UserUnitRole>().Property(x => x.Start).HasColumnName("DataInicio");
            modelBuilder.Entity<UserUnitRole>().Property(x => x.End).HasColumnName("DataFim");
        }

        /// <summary>
        /// Gives each entity its table, a schema where one is named, and its primary key. Most keys
        /// are a single Id property; ReceiptDetail and UserUnitRole use composite keys.
        /// </summary>
        private static void MapTableNamesAndPrimaryKeys(ModelBuilder modelBuilder)
        {
            // Each table is named explicitly here. Without ToTable, EF would use the DbSet
            // property names, as it does for Balance.
            modelBuilder.Entity<Commonhold>().ToTable("TCondominio").HasKey(b => b.Id);
            modelBuilder.Entity<Unit>().ToTable("TFraccao").HasKey(b => b.Id);
            modelBuilder.Entity<Zone>().ToTable("TZona").HasKey(b => b.Id);
            modelBuilder.Entity<Holder>().ToTable("TPagador").HasKey(b => b.Id);
            modelBuilder.Entity<LegalRepresentative>().ToTable("TProcurador").HasKey(b => b.Id);
            // Only this entity and the five document tables below are given an explicit schema.
            // The others use the connection's default schema.
            modelBuilder.Entity<JobSchedule>().ToTable("schedule", "jobs").HasKey(b => b.Id);
            modelBuilder.Entity<ImportedDocument>().ToTable("DocumentosExternos", "doc").HasKey(b => b.Id);
            modelBuilder.Entity<ImportedDocumentVersion>().ToTable("DocumentosExternosVersao", "doc").HasKey(b => b.Id);
            modelBuilder.Entity<ImportedDocumentType>().ToTable("DocumentosExternosContextoTipo", "config").HasKey(b => b.Id);
            modelBuilder.Entity<ImportedDocumentPropertyType>().ToTable("DocumentosExternosContextoPropriedadeTipo", "config").HasKey(b => b.Id);
            // Balance gets no ToTable call here, so its table name comes from convention, which
            // uses the DbSet property name.
            modelBuilder.Entity<ImportedDocumentBusinessArea>().ToTable("DocumentosExternosContextoNegocioTipo", "config").HasKey(b => b.Id);
            modelBuilder.Entity<BankAccount>().ToTable("TConta").HasKey(b => b.Id);
            modelBuilder.Entity<CommonholdBankAccount>().ToTable("TContaCondom").HasKey(b => b.Id);
            modelBuilder.Entity<Expense>().ToTable("TDespesa").HasKey(b => b.Id);
            modelBuilder.Entity<FinantialMovementCategory>().ToTable("TRubrica").HasKey(b => b.Id);
            modelBuilder.Entity<Supplier>().ToTable("TFornecedor").HasKey(b => b.Id);
            modelBuilder.Entity<Assembly>().ToTable("TAssembleiaExt").HasKey(b => b.Id);
            modelBuilder.Entity<Notice>().ToTable("TAviso").HasKey(b => b.Id);
            modelBuilder.Entity<NoticeDetail>().ToTable("TProcessamento").HasKey(b => b.Id);
            modelBuilder.Entity<Credit>().ToTable("TCredito").HasKey(b => b.Id);
            modelBuilder.Entity<AdminClient.Models.Receipt>().ToTable("TRecibo").HasKey(b => b.Id);
            // Composite key, so there is one line per receipt and document pair. A second detail
            // with the same pair conflicts in the change tracker or on save. Changing ReceiptId or
            // DocumentId of a tracked line is a key change EF rejects, so the line must be deleted
            // and added again.
            modelBuilder.Entity<ReceiptDetail>().ToTable("TLinhasRecibo").HasKey(b => new { b.ReceiptId, b.DocumentId });
            // The key is user, commonhold and unit; Role, Start and End are not part of it. The
            // model therefore holds one row per holder per unit within a commonhold, whatever the
            // role or period. Example: a holder who was a unit's tenant and later its landlord
            // cannot be tracked as two rows.
            modelBuilder.Entity<UserUnitRole>().ToTable("PagadoresCondominio").HasKey(b => new { b.UserId, b.CommonholdId, b.UnitId });
        }
    }
}
