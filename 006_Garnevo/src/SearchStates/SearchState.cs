/*
 * Search states, running from Initial at zero to OK at three.
 */
namespace SearchStates
{
    internal enum SearchState
    {
        Initial = 0,
        Searching = 1,
        NothingFound = 2,
        OK = 3
    }
}
