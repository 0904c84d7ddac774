/*
 * Only member None is -1, so default(SelectionState), 0, is not None.
 */
namespace SelectionStates
{
  internal enum SelectionState
  {
    None = -1,
  }
}
