using System;
using System.Windows.Threading;

internal partial class SchemaStore2
{
    private static readonly DispatcherTimer timer;

    // Nothing in the program says what the tick does; the timer runs as its static constructor
    // starts it.
    private static void OnTimerTick(object sender, EventArgs e)
    {
    }
}
