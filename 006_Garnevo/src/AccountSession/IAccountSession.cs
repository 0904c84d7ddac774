/*
 * Exposes the current account's license holder, name and account count, raises
 * CurrentAccountChanged, and is disposable.
 */
using App.Licensing2;
using System;

namespace AccountSession
{
    internal interface IAccountSession : IDisposable
    {
        event EventHandler CurrentAccountChanged;

        LicenseHolder GetCurrentAccount();

        int GetAccountCount();

        string GetAccountName();

        void Refresh();
    }
}
