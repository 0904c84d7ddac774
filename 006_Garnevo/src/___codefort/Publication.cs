using System;
using System.Collections.Generic;
using System.Linq;

namespace ___codefort
{
    /// <summary>
    /// How the open project is published.
    /// </summary>
    internal class PublicationInfo
    {
        /// <summary>
        /// Whether a self-extracting archive is built besides the publication.
        /// </summary>
        public bool MakeSfx { get; set; }

        /// <summary>
        /// The folder the publication is written to; an offline package is made from its files.
        /// </summary>
        public string OutputFolder { get; set; }

        /// <summary>
        /// The settings of the HTML publication (its files folder and index encoding).
        /// </summary>
        public Publishing.Html.HtmlPublicationInfo Html { get; set; }

        /// <summary>
        /// The offline package's file, without its extension (".exe" for the self-extracting
        /// archive, ".zip" for the archive).
        /// </summary>
        public string PackagePath { get; set; }

        /// <summary>
        /// Whether a zip archive of the publication is written besides.
        /// </summary>
        public bool PackToZip { get; set; }
    }

    /// <summary>
    /// The encodings a publication is written in; published like any publication settings.
    /// </summary>
    internal class EncodingCatalog2 : PublicationInfo
    {
    }

    /// <summary>
    /// The publications of a project.
    /// </summary>
    internal class PublicationCollection
    {
        public PublicationCollection()
        {
            Publications = new List<ViewModelHost>();
        }

        public List<ViewModelHost> Publications { get; private set; }
    }

    /// <summary>
    /// One publication of a project.
    /// </summary>
    internal class ViewModelHost
    {
        public ViewModelHost()
        {
            Id = Guid.NewGuid();
            Dependencies = new PublicationDependencies();
        }

        public Guid Id { get; set; }

        public string Name { get; set; }

        public PublicationDependencies Dependencies { get; private set; }
    }

    /// <summary>
    /// The states a publication depends on, by name, each selected or not.
    /// </summary>
    internal class PublicationDependencies
    {
        private readonly Dictionary<string, bool> selected = new Dictionary<string, bool>();

        public Guid Id { get; set; }

        public void Set(string state, bool isSelected)
        {
            selected[state] = isSelected;
        }

        public bool IsSelected(string state)
        {
            bool value;
            return selected.TryGetValue(state, out value) && value;
        }

        /// <summary>
        /// A copy of the selected states.
        /// </summary>
        public PublicationStates Fork()
        {
            var states = new PublicationStates { Id = Id };
            states.Selected.AddRange(selected.Where(pair => pair.Value).Select(pair => pair.Key));
            return states;
        }

        /// <summary>
        /// Selects exactly the states of the copy.
        /// </summary>
        public void Apply(PublicationStates states)
        {
            selected.Clear();
            foreach (string state in states.Selected)
                selected[state] = true;
        }
    }

    /// <summary>
    /// The selected states of one publication, as saved with the project.
    /// </summary>
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "PublicationStates")]
    internal class PublicationStates
    {
        public PublicationStates()
        {
            Selected = new List<string>();
        }

        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Id")]
        public Guid Id { get; set; }

        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Name")]
        public string Name { get; set; }

        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNonTreeNodeList("State", ActualListType = typeof(List<string>))]
        public List<string> Selected { get; private set; }

        public bool IsEmpty
        {
            get { return Selected.Count == 0; }
        }
    }
}

namespace ___codefort
{
    /// <summary>
    /// The publication settings a project keeps for its publishing task.
    /// </summary>
    internal class PublicationInfoData : PublicationInfo
    {
    }

    /// <summary>
    /// A template of a book.
    /// </summary>
    internal abstract class TemplateItem2
    {
    }

    /// <summary>
    /// Converts PDF pages into book pages.
    /// </summary>
    internal abstract class PdfConverter
    {
    }
}
