/*
 * Builds two lookup tables keyed by DomainTaskKind when constructed: one maps DES, RSA, DSA and
 * MD5 to hash-provider tasks, and the other maps only DES and MD5 to encrypter result handlers. It
 * also creates a local credentials provider. The IBinaryStore members keep no stored state: IsOpen
 * reports true and WriteEntry yields null whatever the input and whether or not Open or Close was
 * called.
 */
using System.Collections.Generic;
using TaskKinds;
using DialogOptions;
using Configuration;
using AccountSession;
using BinaryStorage;

namespace Garnevo.Publisher2.Logic.AccountManagement.Encryptation
{
    class EncryptationFactory : IBinaryStore
    {
        private readonly IDictionary<DomainTaskKind, IExecutableTask> m_oHashProviders;
        /// <summary>
        /// Covers fewer kinds than the hash providers, so RSA and DSA have a hash provider but no
        /// encrypter entry here.
        /// </summary>
        private readonly IDictionary<DomainTaskKind, IResultHandler> m_oEncrypters;
        private readonly IAccountSession m_oCredentialsProvider;
        private IEnumerable<DomainTaskKind> m_oAvailableEncryptations;

        public bool IsOpen()
        {
            return true;
        }

        /// <summary>
        /// Function used to create new instance of an EncrypterFactory
        /// </summary>
        public EncryptationFactory()
        {
            // Left null rather than an empty sequence, and nothing in the constructor fills it.
            this.m_oAvailableEncryptations = null;

            this.m_oHashProviders = new Dictionary<DomainTaskKind, IExecutableTask>()
            {
                { DomainTaskKind.DES, new DESHashProvider() },
                { DomainTaskKind.RSA, new RSAHashProvider() },
                { DomainTaskKind.DSA, new DSAHashProvider() },
                { DomainTaskKind.MD5, new MD5HashProvider() },
            };

            this.m_oEncrypters = new Dictionary<DomainTaskKind, IResultHandler>()
            {
                { DomainTaskKind.DES, new DES.Encrypter() },
                { DomainTaskKind.MD5, new MD5.Encrypter() },
            };

            this.m_oCredentialsProvider = new LocalCredentialsProvider();
        }

        public IResultHandler WriteEntry(string a_sName, byte[] a_oData)
        {
            return null;
        }

        public void WriteEntryWithOptions(string a_sName, byte[] a_oData, bool a_bFlag)
        {
        }

        public void SetCompressed(bool a_bCompressed)
        {
        }

        public void Clear()
        {
        }

        public void Reload()
        {
        }

        public void Flush()
        {
        }

        public void Open()
        {
        }

        public void Close()
        {
        }
    }
}
