/*
 * Holds a file path, a pattern string and a list of integer positions on a PublicationSourceBase
 * subclass. Outside code can set the path and pattern but can only read the positions, since their
 * setter is private.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using PublicationSources;

namespace App.Indexing
{
    internal class PathIndex : PublicationSourceBase
    {

        private String m_filePath;

        private String m_sourceInitialFilePath;

        private List<int> m_positions;

        /// <summary>
        /// Passes null and the default value of VideoFormat to the base constructor.
        /// </summary>
        public PathIndex() : base(null, default(VideoFormats.VideoFormat))
        {
        }

        public string FilePath
        {
            get
            {
                return this.m_filePath;
            }
            set
            {
                this.m_filePath = value;
            }
        }

        /// <summary>
        /// Returns m_sourceInitialFilePath, the field SetPattern writes, unchanged.
        /// </summary>
        public String GetPattern()
        {
            return this.m_sourceInitialFilePath;
        }

        public void SetPattern(String value)
        {
            this.m_sourceInitialFilePath = value;
        }

        /// <summary>
        /// Returns the stored list reference itself, not a copy, so changes a caller makes to it
        /// alter this index's positions; it is null until assigned.
        /// </summary>
        public List<int> GetPositions()
        {
            return this.m_positions;
        }

        private void SetPositions(List<int> value)
        {
            this.m_positions = value;
        }
    }
}
