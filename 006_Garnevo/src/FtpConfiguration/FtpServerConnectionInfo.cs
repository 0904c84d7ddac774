/*
 * Holds one FTP server's connection settings, and the serialization attributes map each property
 * to a named XML tree node. ToString builds a multi-line text summary. Equality and hashing look
 * only at Host, DefaultHttpPath and DefaultFtpFolder, so two entries that differ only in port,
 * passive mode, login or the per-server choices count as the same server. CopyFrom moves the
 * connection and login fields from another instance onto this one.
 */
using TypeConverters2;
using System;
using System.Text;
using Garnevo.Utilities.XmlSerialization;

namespace FtpConfiguration
{
	[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "FtpServerConnectionInfo")]
	public class FtpServerConnectionInfo
	{
		#region Props

		#region Host

		[ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "HostName")]
		public string Host { get; set; }

		#endregion
		#region Port

		[ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "Port")]
		public string Port { get; set; }

		#endregion
		#region PassiveMode

		[ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "PassiveMode")]
		public bool PassiveMode { get; set; }

		#endregion
		#region DefaultFtpFolder

		[ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "InitialFolder",
			ConverterType = typeof(StringValueConverter))]
		public string DefaultFtpFolder { get; set; }

		#endregion
		#region DefaultHttpPath

		[ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "DefaultHttpPath",
			ConverterType = typeof(StringValueConverter))]
		public string DefaultHttpPath { get; set; }

		#endregion
		#region AnonymousLogin

		[ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "AnonymousLogin")]
		public bool AnonymousLogin { get; set; }

		#endregion
		#region UserName

		[ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "UserName")]
		public string UserName { get; set; }

		#endregion
		#region Password

		[ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "Password", ConverterType = typeof(StringValueConverter))]
		public string Password { get; set; }

		#endregion
		#region LastUsed

		/// <summary>
		/// The last time this FTP information was used
		/// </summary>
		[ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "LastUsed")]
		public DateTime LastUsed { get; set; }

		#endregion

		// The choices the FTP settings page keeps per server (FtpDeployment.FtpSettingsViewModel).
		[ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "DateAdded")]
		public DateTime DateAdded { get; set; }

		[ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "RememberSettings")]
		public bool RememberSettings { get; set; }

		[ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "CreateMobileVersion")]
		public bool CreateMobileVersion { get; set; }

		[ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "CreateSeoVersion")]
		public bool CreateSeoVersion { get; set; }

		#endregion

		#region Methods

		public override string ToString()
		{
			var sb = new StringBuilder();

			sb.AppendLine("Host: " + this.Host);
			sb.AppendLine("Port: " + this.Port);
			sb.AppendLine("Passive FTP: " + this.PassiveMode);
			if (this.DefaultFtpFolder != null)
			{
				// Backslashes become forward slashes only in this text; the stored folder and path
				// keep their original separators.
				sb.AppendLine("Initial Folder: " + this.DefaultFtpFolder.Replace("\\", "/"));
			}
			if (this.DefaultHttpPath != null)
			{
				sb.AppendLine("HTTP Path: " + this.DefaultHttpPath.Replace("\\", "/"));
			}
			if (this.AnonymousLogin)
			{
				sb.AppendLine("Anonymous login");
			}
			else
			{
				sb.AppendLine("Username: " + this.UserName);
				sb.AppendLine("Password: " + this.Password);
			}

			return sb.ToString();
		}

		/// <summary>
		/// Copies nine fields; DateAdded, RememberSettings, CreateMobileVersion and
		/// CreateSeoVersion keep this instance's current values. A null argument throws
		/// NullReferenceException.
		/// </summary>
		public void CopyFrom(FtpServerConnectionInfo a)
		{
			this.AnonymousLogin = a.AnonymousLogin;
			this.DefaultFtpFolder = a.DefaultFtpFolder;
			this.DefaultHttpPath = a.DefaultHttpPath;
			this.Host = a.Host;
			this.LastUsed = a.LastUsed;
			this.UserName = a.UserName;
			this.Password = a.Password;
			this.PassiveMode = a.PassiveMode;
			this.Port = a.Port;
		}

		/// <summary>
		/// Uses string ==, which is ordinal and case-sensitive and treats two nulls as equal, so
		/// "Ftp.x" and "ftp.x" are different hosts. A null argument throws, unlike Equals, which
		/// checks for null first.
		/// </summary>
		public bool IsSameAs(FtpServerConnectionInfo a)
		{
			return a.Host == this.Host &&
						 a.DefaultHttpPath == this.DefaultHttpPath &&
						 a.DefaultFtpFolder == this.DefaultFtpFolder;
		} 

		/// <summary>
		/// Any object that is not an FtpServerConnectionInfo, including null, compares unequal.
		/// </summary>
		public override bool Equals(object a)
		{
			var other = a as FtpServerConnectionInfo;
			return other != null && this.IsSameAs(other);
		}

		public override int GetHashCode()
		{
			// Null fields are skipped, so they add nothing to the hash, which matches IsSameAs
			// treating two nulls as equal. With only Host set, the result is Host.GetHashCode()
			// itself, since 0*33 is 0. With all three set, it is (h(Host)*33 + h(path))*33 +
			// h(folder), and unchecked lets the multiplications wrap on overflow.
			unchecked
			{
				int a = 0;
				if (this.Host != null)
					a = a*33 + Host.GetHashCode();
				if (this.DefaultHttpPath != null)
					a = a*33 + DefaultHttpPath.GetHashCode();
				if (this.DefaultFtpFolder != null)
					a = a*33 + DefaultFtpFolder.GetHashCode();

				return a;
			}
		}
		#endregion
	}
}
