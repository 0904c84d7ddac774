/*
 * Values start at 1, so an unset field (0) matches neither Waiting nor Downloading.
 */
namespace Downloads3
{
  public enum DownloadState
  {
    Waiting = 1,
    Downloading = 2,
  }
}
