/*
 * Contract exposing a file name and, through a method, its extension.
 */
namespace Elements
{
  internal interface IFileNaming
  {
    #region Properties

    string FileName { get; }

    #endregion

    #region Methods

    string GetExtension();

    #endregion
  }
}
