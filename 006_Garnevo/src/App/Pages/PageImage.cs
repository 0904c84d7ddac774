/*
 * Describes one page image file on disk and its format, and reads facts from that file on demand.
 * Path drives every member: IsDecodable requires a non-empty path to an existing file, and
 * otherwise Image returns null while Width, Height and FileSize return 0. FileName and FileSize
 * are cached once found, but Image rereads the file on every access.
 */
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Media.Imaging;
using Garnevo.Publisher2.Data.PdfImport.ImageFormat;
using App.Imaging;

namespace App.Pages
{
	internal class PageImage
	{
		private readonly IImageFactory _imageFactory;

		private string _path;

		private PageImageFormat _imageFormat;

		private string _fileName;

		public int? MaxWidth;

		public int? MaxHeight;

		private long _fileSize;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PageImage(PageImageFormat imageFormat)
		{
			this._imageFormat = imageFormat;
		}

		public string Path
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._path;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._path = value;
			}
		}

		public PageImageFormat ImageFormat
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._imageFormat;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._imageFormat = value;
			}
		}

		public string FileName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The name is cached on the first read, so setting Path later does not refresh it.
				// A null path yields null, and the lookup then repeats on the next read.
				if (this._fileName == null)
				{
					this._fileName = System.IO.Path.GetFileName(this._path);
				}
				return this._fileName;
			}
		}

		public BitmapSource Image
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (!this.IsDecodable())
				{
					return null;
				}
				// The whole file is read into memory first. OnLoad makes the decoder copy the
				// pixels before the using block disposes the stream.
				using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(this._path)))
				{
					return BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
				}
			}
		}

		public int Width
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Each call decodes the file again, so reading Width and Height together decodes
				// it twice.
				BitmapSource image = this.Image;
				return image == null ? 0 : image.PixelWidth;
			}
		}

		public int Height
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				BitmapSource image = this.Image;
				return image == null ? 0 : image.PixelHeight;
			}
		}

		public long FileSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Zero stands for an unknown size, so an empty file is measured again on every
				// read.
				if (this._fileSize == 0L && this.IsDecodable())
				{
					this._fileSize = new FileInfo(this._path).Length;
				}
				return this._fileSize;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsDecodable()
		{
			return !string.IsNullOrEmpty(this._path) && File.Exists(this._path);
		}

		public string FileSizeKB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Gives whole kilobytes by integer division: 1500 bytes gives "1", and 1023 bytes
				// gives "0".
				return (this.FileSize / 1024L).ToString();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Load()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Unload()
		{
		}
	}
}
