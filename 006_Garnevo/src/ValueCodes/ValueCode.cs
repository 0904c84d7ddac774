/*
 * Only member Value is 2; default(ValueCode), 0, has no name.
 */
namespace ValueCodes
{
  public enum ValueCode
  {
    Value = 2,
  }
}
