/*
 * A disposable plugin that reports whether it is initialized and resolves types implementing
 * IActionNotifier.
 */
using System;
using App.Plugins;
using Registry3;

namespace Lifecycle2
{
    internal interface IServiceContainer : IPlugin, IDisposable
    {
        bool IsInitialized();

        T Resolve<T>() where T : IActionNotifier;
    }
}
