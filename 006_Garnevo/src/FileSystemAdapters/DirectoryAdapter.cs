/*
 * Gives the static-style DirectoryBase operations, each taking a path, on top of directory info
 * objects of type T that a subclass builds in createDirectoryInfo. Each method builds an info for
 * the path it is given, forwards the work to that info's matching member, and returns its result.
 * Listing methods turn the returned infos into arrays of FullName strings. The current directory
 * and the logical drives come from Environment instead, so they ignore createDirectoryInfo.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.IO.Abstractions;
using System.Security.AccessControl;
using System.Linq;
namespace FileSystemAdapters
{
	[ExcludeFromCodeCoverage]
	public abstract class DirectoryAdapter<T> : DirectoryBase where T : DirectoryInfoBase
	{
		// Every call goes to the directory infos createDirectoryInfo makes, not to a file system.
		protected DirectoryAdapter() : base(null)
		{
		}

		public override IDirectoryInfo CreateDirectory(string path)
		{
			// A fresh info is built on every call. The adapter has no fields, so nothing about a
			// path is kept between calls.
			var directory = this.createDirectoryInfo(path);
			directory.Create();
			return directory;
		}

		public override IDirectoryInfo CreateDirectory(string path, DirectorySecurity directorySecurity)
		{
			var directory = this.createDirectoryInfo(path);
			directory.Create(directorySecurity);
			return directory;
		}

		public override void Delete(string path)
		{
			// Passes recursive as false, so only the info's non-recursive delete runs.
			this.Delete(path, false);
		}

		public override void Delete(string path, bool recursive)
		{
			this.createDirectoryInfo(path).Delete(recursive);
		}

		public override bool Exists(string path)
		{
			// A null or empty path returns false before createDirectoryInfo is called, so
			// subclasses never see such a path from Exists. Other methods pass any path straight
			// through.
			if (string.IsNullOrEmpty(path))
			{
				return false;
			}
			return this.createDirectoryInfo(path).Exists;
		}

		public override DirectorySecurity GetAccessControl(string path)
		{
			return this.createDirectoryInfo(path).GetAccessControl();
		}

		public override DirectorySecurity GetAccessControl(string path, AccessControlSections includeSections)
		{
			return this.createDirectoryInfo(path).GetAccessControl(includeSections);
		}

		public override DateTime GetCreationTime(string path)
		{
			return this.createDirectoryInfo(path).CreationTime;
		}

		public override DateTime GetCreationTimeUtc(string path)
		{
			return this.createDirectoryInfo(path).CreationTimeUtc;
		}

		public override string GetCurrentDirectory()
		{
			// Reads the process-wide current directory. SetCurrentDirectory writes the same value,
			// so a change affects the whole process and not just this adapter.
			return Environment.CurrentDirectory;
		}

		public override string[] GetDirectories(string path)
		{
			// Full paths are returned, as Directory does. Example: listing "C:\\a" containing
			// "C:\\a\\b" yields "C:\\a\\b".
			return this.createDirectoryInfo(path).GetDirectories().Select<IDirectoryInfo, string>(d => d.FullName).ToArray<string>();
		}

		public override string[] GetDirectories(string path, string searchPattern)
		{
			return this.createDirectoryInfo(path).GetDirectories(searchPattern).Select<IDirectoryInfo, string>(d => d.FullName).ToArray<string>();
		}

		public override string[] GetDirectories(string path, string searchPattern, SearchOption searchOption)
		{
			return this.createDirectoryInfo(path).GetDirectories(searchPattern, searchOption).Select<IDirectoryInfo, string>(d => d.FullName).ToArray<string>();
		}

		public override string GetDirectoryRoot(string path)
		{
			// The root is taken from the info's FullName, so a relative path is resolved by the
			// info first. Example: a FullName of "C:\\a\\b" yields "C:\\".
			return Path.GetPathRoot(this.createDirectoryInfo(path).FullName);
		}

		public override string[] GetFiles(string path)
		{
			// As with directories, file entries are given as full paths.
			return this.createDirectoryInfo(path).GetFiles().Select<IFileInfo, string>(f => f.FullName).ToArray<string>();
		}

		public override string[] GetFiles(string path, string searchPattern)
		{
			return this.createDirectoryInfo(path).GetFiles(searchPattern).Select<IFileInfo, string>(f => f.FullName).ToArray<string>();
		}

		public override string[] GetFiles(string path, string searchPattern, SearchOption searchOption)
		{
			return this.createDirectoryInfo(path).GetFiles(searchPattern, searchOption).Select<IFileInfo, string>(f => f.FullName).ToArray<string>();
		}

		public override string[] GetFileSystemEntries(string path)
		{
			// Files and directories are merged into one array of full paths, with no marker
			// telling them apart.
			return this.createDirectoryInfo(path).GetFileSystemInfos().Select<IFileSystemInfo, string>(e => e.FullName).ToArray<string>();
		}

		public override string[] GetFileSystemEntries(string path, string searchPattern)
		{
			// Only the pattern overload is offered here, so entries are searched in the top
			// directory only.
			return this.createDirectoryInfo(path).GetFileSystemInfos(searchPattern).Select<IFileSystemInfo, string>(e => e.FullName).ToArray<string>();
		}

		public override DateTime GetLastAccessTime(string path)
		{
			return this.createDirectoryInfo(path).LastAccessTime;
		}

		public override DateTime GetLastAccessTimeUtc(string path)
		{
			return this.createDirectoryInfo(path).LastAccessTimeUtc;
		}

		public override DateTime GetLastWriteTime(string path)
		{
			return this.createDirectoryInfo(path).LastWriteTime;
		}

		public override DateTime GetLastWriteTimeUtc(string path)
		{
			return this.createDirectoryInfo(path).LastWriteTimeUtc;
		}

		public override string[] GetLogicalDrives()
		{
			// The drives of the running machine are listed, whatever infos createDirectoryInfo
			// returns.
			return Environment.GetLogicalDrives();
		}

		public override IDirectoryInfo GetParent(string path)
		{
			return this.createDirectoryInfo(path).Parent;
		}

		public override void Move(string sourceDirName, string destinationDirName)
		{
			// Only the source gets an info. The destination is passed on as a plain string to the
			// info's MoveTo.
			this.createDirectoryInfo(sourceDirName).MoveTo(destinationDirName);
		}

		public override void SetAccessControl(string path, DirectorySecurity directorySecurity)
		{
			this.createDirectoryInfo(path).SetAccessControl(directorySecurity);
		}

		public override void SetCreationTime(string path, DateTime creationTime)
		{
			// The new time takes effect only through the info's property setter, since the info is
			// dropped once the call returns. The other timestamp setters below work the same way.
			this.createDirectoryInfo(path).CreationTime = creationTime;
		}

		public override void SetCreationTimeUtc(string path, DateTime creationTimeUtc)
		{
			this.createDirectoryInfo(path).CreationTimeUtc = creationTimeUtc;
		}

		public override void SetCurrentDirectory(string path)
		{
			// The new current directory applies to the whole process, as with GetCurrentDirectory.
			Environment.CurrentDirectory = path;
		}

		public override void SetLastAccessTime(string path, DateTime lastAccessTime)
		{
			this.createDirectoryInfo(path).LastAccessTime = lastAccessTime;
		}

		public override void SetLastAccessTimeUtc(string path, DateTime lastAccessTimeUtc)
		{
			this.createDirectoryInfo(path).LastAccessTimeUtc = lastAccessTimeUtc;
		}

		public override void SetLastWriteTime(string path, DateTime lastWriteTime)
		{
			this.createDirectoryInfo(path).LastWriteTime = lastWriteTime;
		}

		public override void SetLastWriteTimeUtc(string path, DateTime lastWriteTimeUtc)
		{
			this.createDirectoryInfo(path).LastWriteTimeUtc = lastWriteTimeUtc;
		}


		/// <summary>
		/// Every path-based method depends on this factory. It is called once per operation, and it
		/// must return an info for exactly the given path.
		/// </summary>
		protected abstract T createDirectoryInfo(string path);
	}
}
