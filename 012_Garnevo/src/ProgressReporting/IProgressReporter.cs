/*
 * Progress sink taking a percentage and user state, with settable Mode and Tag.
 */
using Geometry;
using System.Numerics;

namespace ProgressReporting
{
    public interface IProgressReporter
    {
        Vector3 Mode { get; set; }
        object Tag { get; set; }
        void Report(double percetange, object adUserState);
    }
}
