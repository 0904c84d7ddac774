/*
 * Contract exposing a folder name and, through a method, its path.
 */
namespace FolderNaming
{
  internal interface IFolderNaming
  {
    #region Properties

    string FolderName { get; }

    #endregion

    #region Methods

    string GetFolderPath();

    #endregion
  }
}
