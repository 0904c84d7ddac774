/*
 * Read-only text with its length and a word-count method.
 */
namespace TextContent
{
  internal interface ITextContent
  {
    #region Properties

    string Content { get; }
    int Length { get; }

    #endregion

    #region Methods

    int GetWordCount();

    #endregion
  }
}
