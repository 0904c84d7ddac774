/*
 * Chooses between Name and UrlName; Name is 0 and so the default.
 */
namespace NameFormats
{
  public enum NameFormat
  {
    Name = 0,
    UrlName = 1,
  }
}
