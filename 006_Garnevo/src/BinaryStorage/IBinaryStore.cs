/*
 * Contract for a store of named byte-array entries that can be opened, closed, compressed, flushed
 * and cleared; WriteEntry returns an IResultHandler, while WriteEntryWithOptions takes an
 * overwrite flag and returns nothing.
 */
namespace BinaryStorage
{
  using Configuration;

  internal interface IBinaryStore
  {
    #region Methods

    bool IsOpen();
    IResultHandler WriteEntry(string name, byte[] data);
    void Open();
    void Close();
    void SetCompressed(bool compressed);
    void Flush();
    void WriteEntryWithOptions(string name, byte[] data, bool overwrite);
    void Clear();

    #endregion
  }
}
