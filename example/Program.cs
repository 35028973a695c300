// SQLite stands in here for the office SQL Server database; a new file gets the tables of
// VELTADEXContext's mapping and the sample rows of stubs/office.sql.
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using VELTADEX.PortalCondomino.AdminClient.Repositories;
using VELTADEX.PortalCondomino.AdminClient.Services;

// Exactly two arguments are needed: the SQLite database file and the fiscal number to look up.
// Anything else prints usage and exits with code 1.
if (args.Length != 2)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- <database file> <fiscal number>");
    return 1;
}

// This is read before any database work because EnsureCreated makes the file. Only a file that did
// not exist gets the schema and the rows of office.sql, so a second run on the same file does not
// insert them again.
var isNew = !File.Exists(args[0]);
using var context = new VELTADEXContext(new DbContextOptionsBuilder<VELTADEXContext>().UseSqlite($"Data Source={args[0]}").Options);
if (isNew)
{
    context.Database.EnsureCreated();
    // office.sql is read from the program's output directory, so it must be copied there. It runs
    // after EnsureCreated because it fills tables that must already exist.
    context.Database.ExecuteSqlRaw(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "office.sql")));
}

using var loggerFactory = LoggerFactory.Create(builder => builder.AddConsole());
// All services share the one context, and HolderService also gets the NotificationService.
var notifications = new NotificationService(loggerFactory.CreateLogger<NotificationService>(), context);
var holders = new HolderService(loggerFactory.CreateLogger<HolderService>(), context, notifications);
var commonholds = new CommonholdService(loggerFactory.CreateLogger<CommonholdService>(), context);
var bankAccounts = new BankAccountService(loggerFactory.CreateLogger<BankAccountService>(), context);
var assemblies = new AssemblyService(loggerFactory.CreateLogger<AssemblyService>(), context);
var balances = new BalanceService(loggerFactory.CreateLogger<BalanceService>(), context);

var found = holders.GetHolders(args[1]);
if (found == null || found.Count == 0)
{
    Console.WriteLine($"No holder has the fiscal number {args[1]}.");
    return 0;
}

foreach (var holder in found)
{
    Console.WriteLine($"{holder.Name} (holder {holder.Id})");
    // searchByTenant: true also brings commonholds where the holder only rents a unit. A null
    // result counts as no commonholds.
    foreach (var commonhold in commonholds.FindCommonholdsByHolderId(holder.Id, searchByTenant: true) ?? [])
    {
        var account = bankAccounts.GetMainBankAccount(commonhold.Id);
        Console.WriteLine($"  {commonhold.Name} ({commonhold.Id})");
        // The tests show GetMainBankAccount returns null both when no account is marked main and
        // when more than one is, and either case prints "none".
        Console.WriteLine($"    main account: {(account == null ? "none" : $"{account.IBAN}, {account.BankName}")}");
        // With no approved exercise the tests expect DateTime.MinValue, which prints as
        // 0001-01-01.
        Console.WriteLine($"    last approved exercise end: {await assemblies.GetLastApprovalDateAsync(commonhold.Id):yyyy-MM-dd}");
        // GetDetailedDebt covers the whole commonhold, so its lines are narrowed to the current
        // holder.
        foreach (var debt in balances.GetDetailedDebt(commonhold.Id)?.Where(x => x.Holder.Id == holder.Id) ?? [])
        {
            Console.WriteLine($"    {debt.Type} {debt.DocumentReference}: {debt.Description}, {debt.Value:0.00}, pay by {debt.PaymentLimit:yyyy-MM-dd}");
        }
    }
}
return 0;
