/*
 * Disposable scope that opens a named child scope, itself an IScope.
 */
namespace Scoping4
{
  using System;

  public interface IScope : IDisposable
  {
    #region Methods

    IScope BeginChildScope(string name);

    #endregion
  }
}
