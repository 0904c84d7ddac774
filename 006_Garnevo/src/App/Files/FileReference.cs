/*
 * Pairs a directory string with a file name on a StatusInfo subclass whose base receives null.
 */
using System;
using Reporting;

namespace App.Files
{
    internal class FileReference : StatusInfo
    {
        public FileReference() : base(null) { }

        private string m_relativeMainBinPath;

        private string m_fileName;

        public string GetDirectory()
        {
            return this.m_relativeMainBinPath;
        }

        /// <summary>
        /// Stores the value as given, including null or empty, in m_relativeMainBinPath; no
        /// validation or path normalisation happens.
        /// </summary>
        public void SetDirectory(string value)
        {
            this.m_relativeMainBinPath = value;
        }

        public String FileName
        {
            get
            {
                return this.m_fileName;
            }
            set
            {
                this.m_fileName = value;
            }
        }
    }
}
