/*
 * Reports how a file enumeration ended: an OperationResult kind plus an untyped payload that
 * Content exposes when it is a sequence of IFileInfo. IsReady needs both a Success type and a
 * payload of that type. The cancel flag, count and path are plain stored values that nothing here
 * ties to Type.
 */
using Atp.IO;
using System.Collections.Generic;
using OperationResults;

namespace FileEnumeration
{
	public class FileEnumerationResult
  {
    public static readonly FileEnumerationResult CancelMarker = new FileEnumerationResult(OperationResult.Cancel, null);

    private object tag;

    private bool cancelFlag;

    private int count;

    private string path;

    public OperationResult Type { get; private set; }

    public object ReadPayload()
    {
      return this.tag;
    }

    public void WritePayload(object value)
    {
      this.tag = value;
    }

    public bool Yes
    {
      get { return this.Type == OperationResult.Success; }
    }

    /// <summary>
    /// The payload is cast with as, so a payload of any other type, or none, gives null instead of
    /// throwing; HasContent and IsReady rely on that null.
    /// </summary>
    public IEnumerable<IFileInfo> Content
    {
      get { return this.tag as IEnumerable<IFileInfo>; }
    }

    public bool IsReady()
    {
      return this.Yes && this.HasContent();
    }

    public bool HasContent()
    {
      return this.Content != null;
    }

    public bool Canceled
    {
      get { return this.Type == OperationResult.Cancel; }
    }

    public bool ReadCancelFlag()
    {
      return this.cancelFlag;
    }

    public void WriteCancelFlag(bool value)
    {
      this.cancelFlag = value;
    }

    public int ReadCount()
    {
      return this.count;
    }

    public void WriteCount(int value)
    {
      this.count = value;
    }

    public string ReadPath()
    {
      return this.path;
    }

    public void WritePath(string value)
    {
      this.path = value;
    }

    public FileEnumerationResult(OperationResult type, object tag = null)
    {
      this.Type = type;
      this.tag = tag;
    }
	}
}
