/*
 * One member, Undefined, at 0, which is also the default value.
 */
namespace ResultCodes
{
  public enum ResultCode
  {
    Undefined = 0,
  }
}
