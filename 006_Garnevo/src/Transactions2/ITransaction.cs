/*
 * Transaction contract listing the affected schema elements and book page layouts, with Commit and
 * Revert.
 */
namespace Transactions2
{
  using System.Collections.Generic;
  using Garnevo.Publisher2.BookLayout;
  using SchemaElements;

  internal interface ITransaction
  {
    #region Properties

    IEnumerable<SchemaElement> AffectedItems { get; }
    IEnumerable<BookPageLayoutViewModel> AffectedPages { get; }

    #endregion

    #region Methods

    void Commit();
    void Revert();

    #endregion
  }
}
