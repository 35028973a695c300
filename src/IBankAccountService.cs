/*
 * Contract for looking up a commonhold's main bank account; implementers are disposable, so
 * callers should dispose them.
 */
using VELTADEX.PortalCondomino.AdminClient.ViewModels;
using System;

namespace VELTADEX.PortalCondomino.AdminClient
{
    public interface IBankAccountService : IDisposable
    {
        BankAccountViewModel GetMainBankAccount(string commonholdId);
    }
}
