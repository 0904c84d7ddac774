/*
 * Persists one credential for the current Windows user in a binary file and reads it back,
 * protecting login and password with ProtectedData under CurrentUser scope. The file path is fixed
 * at type load from the local application data folder and a bootstrapper resource, and the header
 * signature and entropy string come from a sorted list of ProtectedData's public method names.
 * SyncItem and SyncRange write through SaveCredential; SaveContext then stamps the file's creation
 * time and calls Refresh, which re-reads the file and caches the result that GetSyncState returns.
 * A missing file or wrong signature yields Credential.Empty, and a field that fails to decrypt
 * becomes an empty string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Accounts;
using Synchronization;
using log4net;
namespace CredentialVault
{
    internal class CredentialStore : ISyncClient
    {
        /// <summary>
        /// StorePath needs the bootstrapper to have run, and sortedMethodNames must be filled
        /// before any read or write, because entries 1 and 2 are written into the file.
        /// </summary>
        static CredentialStore()
        {
            Runtime2.Bootstrapper.Initialize();
            ResetState();
            if (!ShouldContinue())
            {
                Revision = 30;
            }
            MethodInfo[] methods = typeof(ProtectedData).GetMethods();
            IEnumerable<string> items = methods.Select(t => t.Name).Distinct();
            // Distinct removes duplicate overload names, then the default comparer sorts
            // descending. Entry 2 is the file signature, so any change to this ordering or to
            // ProtectedData's public methods makes existing files read back as Empty.
            sortedMethodNames = items.OrderByDescending(s => s).ToArray();
            StorePath = (string)CombineObjects(GetKeyMaterial(), Runtime2.Bootstrapper.GetResource(131478));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ShouldContinue() {
            return true;
        }
        public static int Revision;
        static string[] sortedMethodNames;
        /// <summary>
        /// Cache filled by Refresh. It stays null until then, and GetSyncState turns that null into
        /// Credential.Empty.
        /// </summary>
        Credential syncState;
        public static readonly string StorePath;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetDefaultPath()
        {
            // Directory and file name both derive from StorePath, so they always agree with it.
            return Path.GetDirectoryName(StorePath);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetDefaultFileName()
        {
            return Path.GetFileName(StorePath);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Credential GetSyncState()
        {
            if (syncState == null)
                syncState = Credential.Empty;
            return syncState;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void SetSyncState(Credential a)
        {
            syncState = a;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CredentialStore()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Refresh()
        {
            // Replaces the cache with what is on disk. SaveToPath calls this after each write, so
            // GetSyncState reflects the persisted file, including its creation time as ValidFrom.
            SetSyncState(GetSyncResult());
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Credential GetSyncResult()
        {
            // DirectoryInfo only resolves the full path; unlike SaveCredential, this does not
            // create the directory.
            DirectoryInfo credenctionsDirectory = new DirectoryInfo(GetDefaultPath());
            return ReadCredential(Path.Combine(credenctionsDirectory.FullName, GetDefaultFileName()));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Credential ReadCredential(string path)
        {
            // A missing file is not an error: it yields the Empty sentinel, which IsEmpty
            // recognises.
            if (!File.Exists(path))
            {
                return Credential.Empty;
            }
            // FileShare.None locks the file while it is read, so an open by another handle fails
            // with an IOException that is not caught here.
            using (FileStream fs = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.None))
            using (BinaryReader r = new BinaryReader(fs))
            {
                // Control that the file we are reading belongs to our following the file signature.
                if (r.ReadString() != sortedMethodNames[2])
                    return Credential.Empty;
                // actual decode
                string login = r.ReadString();
                // The string just read is the entropy written before each field. Layout is
                // signature, entropy, login data, entropy, password data, each length-prefixed by
                // BinaryWriter.
                login = ReadProtected(r, login);
                string password = r.ReadString();
                password = ReadProtected(r, password);
                // Return credential with the creation date of the file as the credential date
                return new Credential(login, password, System.IO.File.GetCreationTime(path), Credential.GetMinDate());
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SyncItem(string a, string b)
        {
            // Both dates are MinValue, so SaveToPath stamps the file with the current time.
            SaveCredential(a, b, sortedMethodNames[1], DateTime.MinValue, DateTime.MinValue);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SyncRange(string a, string b, System.DateTime c, System.DateTime d)
        {
            // Only c survives the round trip, as the file creation time. d is not written, and the
            // credential read back has ValidTo at MinValue.
            SaveCredential(a, b, sortedMethodNames[1], c, d);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void SaveCredential(string a, string b, string c, System.DateTime d, System.DateTime e)
        {
            // Creates the directory if it is absent and leaves an existing one unchanged.
            DirectoryInfo credenctionsDirectory = Directory.CreateDirectory(GetDefaultPath());
            string path = Path.Combine(credenctionsDirectory.FullName, GetDefaultFileName());
            SaveContext context;
            context = new SaveContext();
            context.Owner = this;
            context.Account = new Credential(a, b, d, e);
            // FileShare.None keeps other handles out until both usings dispose, which flushes the
            // writer before SaveToPath touches the file.
            using (FileStream fs = File.Open(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
            using (BinaryWriter w = new BinaryWriter(fs))
            {
                Action<string> ioAction = null;
                // The lambda captures w so RunWithRetry can write the signature. After three
                // failed attempts it returns without throwing, and the fields are still written.
                ioAction = param =>
                {
                    w.Write(param);
                };
                // In case of exceptions retry the action.
                RunWithRetry(ioAction, sortedMethodNames[2]);
                // c serves as DPAPI entropy and is also written in plain before each ciphertext,
                // so decrypting needs only the file and the same Windows user.
                byte[] loginBytes = (byte[])ProtectData(Encoding.UTF8.GetBytes(context.Account.Login), Encoding.UTF8.GetBytes(c), DataProtectionScope.CurrentUser);
                byte[] pswdBytes = (byte[])ProtectData(Encoding.UTF8.GetBytes(context.Account.Password), Encoding.UTF8.GetBytes(c), DataProtectionScope.CurrentUser);
                WritePair(w, c, Convert.ToBase64String(loginBytes));
                WritePair(w, c, Convert.ToBase64String(pswdBytes));
            }
            // Runs after the using blocks have closed the file, so the creation time is set and
            // Refresh reads a complete file.
            context.SaveToPath(path);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void WritePair(BinaryWriter a, string b, string c)
        {
            a.Write(b);
            a.Write(c);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static string ReadProtected(BinaryReader a, string b)
        {
            // Read outside the try, so an end-of-stream error propagates. A bad Base64 string or a
            // failed Unprotect is logged, and the field comes back empty.
            string data = a.ReadString();
            string result = string.Empty;
            try
            {
                byte[] plain = (byte[])UnprotectData(Convert.FromBase64String(data), Encoding.UTF8.GetBytes(b), DataProtectionScope.CurrentUser);
                result = Encoding.UTF8.GetString(plain);
            }
            catch (Exception ex)
            {
                LogError("Config", ex);
            }
            return result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void RunWithRetry(Action<string> ioAction, string a)
        {
            int j = 0;
            // j++ < 3 tests 0, 1 and 2, so there are at most three attempts; success returns at
            // once.
            while (j++ < 3)
            {
                try
                {
                    ioAction(a);
                    return;
                }
                catch (Exception ex)
                {
                    LogError("Config", ex);
                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void LogError(string a, System.Exception b)
        {
            // Logs through log4net under this class's logger, with a as the message.
            LogManager.GetLogger(typeof(CredentialStore)).Error(a, b);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetKeyMaterial()
        {
            // The per-user local application data folder, which forms the first half of StorePath.
            return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CombineObjects(object a, object b)
        {
            return Path.Combine((string)a, (string)b);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResetState()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle GetTypeHandle(int token)
        {
            // Resolves a metadata token within this type's module and throws if the token names no
            // type there.
            return typeof(CredentialStore).Module.ResolveType(token).TypeHandle;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle a)
        {
            return Type.GetTypeFromHandle(a);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ProtectData(object a, object b, System.Security.Cryptography.DataProtectionScope c)
        {
            // The casts assume byte arrays. With CurrentUser scope, only the same Windows user can
            // unprotect the result.
            return ProtectedData.Protect((byte[])a, (byte[])b, c);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object UnprotectData(object a, object b, System.Security.Cryptography.DataProtectionScope c)
        {
            return ProtectedData.Unprotect((byte[])a, (byte[])b, c);
        }
        /// <summary>
        /// Carries the saved credential and its store so the post-write steps can run after the
        /// file is closed.
        /// </summary>
        sealed class SaveContext
        {
            public Credential Account;
            public CredentialStore Owner;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public SaveContext()
            {
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void SaveToPath(string path)
            {
                // Change the creation date of the file to be the date of when the credentials were stored. This way we
                // can check elsewhere for the credential age.
                DateTime created = this.Account.GetValidFrom();
                // A MinValue start, as SyncItem passes, means now. A start two days in the past
                // backdates the creation time by two days.
                if (created == DateTime.MinValue)
                    created = DateTime.Now;
                File.SetCreationTime(path, created);
                // Reads the file back so the owner's cache holds the credential with the stamped
                // creation time.
                this.Owner.Refresh();
            }
            static SaveContext()
            {
                Runtime2.Bootstrapper.Initialize();
            }
        }
    }
}
