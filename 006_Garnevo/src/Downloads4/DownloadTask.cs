/*
 * Mutable data for one download: its progress, sizes, speed, file name, state, error text and
 * source status.
 */
using Downloads;

namespace Downloads4
{
    class DownloadTask
    {
        public DownloadStatus Source;
        public int Percent;
        public long TotalSize;
        public long DownloadedSize;
        public long Speed;
        public string FileName;
        public string State;
        public string ErrorDescription;

        // The downloaded publication's id (DownloadUi.DownloadViewModel.OnOpenProjectExecuted).
        public int Id;

    }
}
