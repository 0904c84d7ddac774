/*
 * Window modes defined as bit flags, so one value can combine several.
 */
using System;

namespace Garnevo.Publisher2.ViewModels.Main
{
    [Flags]
    enum MainWindowMode
    {
        FlashTuner = 1,
        MobileTuner = 2,
        SEOTuner = 4,
        PageEditor = 8
    }
}
