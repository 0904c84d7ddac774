/*
 * Acts as an error handler for a folder setup step. It asks for no retries and treats every
 * failure except a timeout as recoverable. It stops accepting work once the shared application
 * shell starts closing, and it wraps foreign exceptions in an upload export exception.
 */
using Garnevo.Publisher2.Models.Exceptions;
using Garnevo.Publisher2;
using System;
using System.Collections.Generic;
using ContentMetadata;
using ErrorHandling4;

namespace FolderInitialization
{
	internal partial class FolderCreator : IErrorHandler
	{
		/// <summary>
		/// Each Lazy runs its getter only on the first Value access and caches the result, which is
		/// shared by all instances.
		/// </summary>
		private static readonly Lazy<IEnumerable<string>> FoldersToCreatePaths = new Lazy<IEnumerable<string>>(GetFoldersToCreatePaths);

		private static readonly Lazy<IEnumerable<string>> FoldersToClearPaths = new Lazy<IEnumerable<string>>(GetFoldersToClearPaths);

		private static readonly Lazy<IEnumerable<PathItem>> PathItems = new Lazy<IEnumerable<PathItem>>(GetPathItems);

		private FolderSetupOptions _options;

		private static IEnumerable<string> FoldersToCreate
		{
			get
			{
				return null;
			}
		}

		private static IEnumerable<string> FoldersToClear
		{
			get
			{
				return null;
			}
		}

		public int GetRetryCount()
		{
			return 0;
		}

		public bool CanRecover(Exception exception)
		{
			// Subclasses of TimeoutException are also unrecoverable, because the is test matches
			// them. A null exception counts as recoverable.
			return !(exception is TimeoutException);
		}

		public bool CanProcess()
		{
			// The singleton is read on every call, so this turns false as soon as shutdown begins.
			return !ApplicationShell.Instance.Value.IsApplicationClosing;
		}

		public bool IsReady()
		{
			return true;
		}

		public bool IsComplete()
		{
			return true;
		}

		public bool IsCancelled()
		{
			return true;
		}

		public IContentMetadata ClassifyError(Exception exception)
		{
			// An exception that already implements IContentMetadata is returned unchanged. Any
			// other exception, or null, is wrapped with a fixed resource message and kept as the
			// inner exception.
			return (exception as IContentMetadata) ?? new ExportUploadException(FtpUploadResources.UploadEntityQueueHtmlTask_ExecuteMainExport_ExceptionMessage, exception);
		}

		private bool GenerateFiles(IEnumerable<PathItem> paths)
		{
			return true;
		}

		private bool CreateFolders(Lazy<IEnumerable<string>> foldersToCreatePaths, Lazy<IEnumerable<string>> folderToClearPaths)
		{
			return true;
		}

		private bool RequestFolderDeletion(IEnumerable<string> foldersToCreatePaths, IEnumerable<string> folderToClearPaths)
		{
			return true;
		}

		private static IEnumerable<string> GetFoldersToCreatePaths()
		{
			return null;
		}

		private static IEnumerable<string> GetFoldersToClearPaths()
		{
			return null;
		}

		private static IEnumerable<PathItem> GetPathItems()
		{
			return null;
		}
	}
}
