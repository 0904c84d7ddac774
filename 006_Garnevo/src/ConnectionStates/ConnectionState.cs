/*
 * Only member Closed is 3, so default(ConnectionState), which is 0, matches no name.
 */
namespace ConnectionStates
{
  internal enum ConnectionState
  {
    Closed = 3,
  }
}
