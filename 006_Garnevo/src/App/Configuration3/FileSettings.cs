/*
 * Keeps a long, two ints and a file name on a StatusInfo subclass, reached through getter and
 * setter pairs that pass values straight through without checks. Each pair maps to one field: the
 * ElapsedTicks pair uses m_size, the RetryCount pair uses m_heigthRatio and the Priority pair uses
 * m_widthRatio.
 */
using System;
using Reporting;

namespace App.Configuration3
{
    internal class FileSettings : StatusInfo
    {
        /// <summary>
        /// Hands null to the StatusInfo base; the numeric fields start at zero and FileName at null
        /// until set.
        /// </summary>
        public FileSettings() : base(null) { }

        private long m_size;

        private int m_heigthRatio;

        private int m_widthRatio;

        private string m_fileName;

        public long GetElapsedTicks()
        {
            return this.m_size;
        }

        public void SetElapsedTicks(long value)
        {
            this.m_size = value;
        }

        public int GetRetryCount()
        {
            return this.m_heigthRatio;
        }

        public void SetRetryCount(int value)
        {
            this.m_heigthRatio = value;
        }

        public int GetPriority()
        {
            return this.m_widthRatio;
        }

        public void SetPriority(int value)
        {
            this.m_widthRatio = value;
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
