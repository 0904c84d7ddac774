/*
 * Holds the settings for an FTP upload: a local and a remote base path, a root folder tree, a
 * port, a timeout and a transfer size. The object is stored in XML as a node named
 * "FtpUploadInfo". Load and Save pass the whole object to XmlFileSerializer. The two paths and the
 * root folder carry serialization attributes, while Port, Timeout and TransferSize do not.
 * SetBasePaths is the public way to set both paths together.
 */
using System.IO;
using App.Tree;
using Garnevo.Utilities.XmlSerialization;

namespace App.Ftp2
{
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "FtpUploadInfo")]
    public class FtpUploadInfo
    {
        /// <summary>
        /// Starts null; RootFolder reads and writes this field directly.
        /// </summary>
        private SerializableTreeNodes.TreeNode rootFolder = null;

        private int timeout = 0;

        private int port = 0;

        private long transferSize = 0;

        private string localBasePath = null;

        private string remoteBasePath = null;

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "LocalBasePath")]
        public string LocalBasePath
        {
            get;
            private set;
        }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "RemoteBasePath")]
        public string RemoteBasePath
        {
            get;
            private set;
        }

        /// <summary>
        /// Marked as a child tree node rather than a named field, so the whole folder tree is
        /// nested inside this object's XML.
        /// </summary>
        [ReflectionSerializationBase.SerializeChildTreeNode]
        public SerializableTreeNodes.TreeNode RootFolder
        {
            get
            {
                return rootFolder;
            }
            private set
            {
                rootFolder = value;
            }
        }

        /// <summary>
        /// Both path properties have private setters, so outside this class this method is the only
        /// way to change them.
        /// </summary>
        public void SetBasePaths(string localBasePath, string remoteBasePath)
        {
            LocalBasePath = localBasePath;
            RemoteBasePath = remoteBasePath;
        }

        public string ResolveRemotePath(TreeEntry fileDescriptor, bool makeFullPath)
        {
            return default(string);
        }

        private void FillFolderRecursive(DirectoryInfo folder, SerializableTreeNodes.TreeNode folderDescriptor)
        {
        }

        /// <summary>
        /// Static factory: the returned object is built by XmlFileSerializer from the file, not by
        /// a constructor here.
        /// </summary>
        public static FtpUploadInfo Load(string filePath)
        {
            return XmlFileSerializer.Load<FtpUploadInfo>(filePath);
        }

        /// <summary>
        /// Static, taking the object to write as an argument, so it is called as
        /// FtpUploadInfo.Save(info, path).
        /// </summary>
        public static void Save(FtpUploadInfo savingInfo, string targetFilePath)
        {
            XmlFileSerializer.Save(savingInfo, targetFilePath);
        }

        /// <summary>
        /// Port, Timeout and TransferSize have private setters, so only code inside this class can
        /// change them.
        /// </summary>
        public int Port
        {
            get
            {
                return port;
            }
            private set
            {
                port = value;
            }
        }

        public int Timeout
        {
            get
            {
                return timeout;
            }
            private set
            {
                timeout = value;
            }
        }

        public long TransferSize
        {
            get
            {
                return transferSize;
            }
            private set
            {
                transferSize = value;
            }
        }
    }
}
