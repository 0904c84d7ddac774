/*
 * Contract whose checks for permission, access and blocking take a name string, while granting and
 * revoking take an INamedItem.
 */
namespace Permissions2
{
  using App.Items;

  internal interface IPermissionChecker
  {
    #region Methods

    bool HasPermission(string name);
    void GrantPermission(INamedItem item);
    void RevokePermission(INamedItem item);
    bool CanAccess(string name);
    bool IsBlocked(string name);

    #endregion
  }
}
