/*
 * Implements both the tree builder and the tree traverser over a LINQ to XML element tree, with
 * XML strings as content. Both sides share two pieces of state: the root element and a
 * current-element cursor. Building starts after ResetTreeBuild: the first appended node becomes
 * the root, each later append nests under the cursor and moves it down, and ReturnToParent moves
 * it up. Traversal needs a load followed by ResetTreeTraverse, which puts the cursor on the root
 * before any find, enumeration or field read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Garnevo.Utilities.XmlSerialization.TreeSerializationBase;

namespace Garnevo.Utilities.XmlSerialization {

	public class XmlSerializationTreeManager : ISerializationTreeBuilder<string>, ISerializationTreeTraverser<string> {

		#region Implementation class

		/// <summary>
		/// Walks a fixed list of child elements, moving the host's cursor straight from one sibling
		/// to the next. It never restores the cursor, so after a non-empty enumeration the caller
		/// is left on the last child and must return to the parent.
		/// </summary>
		private class XmlTreeNodeEnumerator : ITreeNodeEnumerator {

			private readonly IList<XElement> m_TreeNodes;
			private readonly XmlSerializationTreeManager m_Host;
			/// <summary>
			/// Starts at -1 so the first GotoNext lands on index 0.
			/// </summary>
			private int m_CurrentIndex;

			public XmlTreeNodeEnumerator(IList<XElement> elements, XmlSerializationTreeManager host) {
				m_TreeNodes = elements;
				m_Host = host;
				m_CurrentIndex = -1;
			}

			#region Implementation of ITreeNodeEnumerator

			/// <summary>
			/// Past the end it returns false and leaves the cursor on the last visited element, or
			/// on the parent if the list was empty. With two children the calls return true, true,
			/// false, and the cursor ends on the second child.
			/// </summary>
			public bool GotoNext() {
				m_CurrentIndex++;
				if (m_CurrentIndex < m_TreeNodes.Count) {
					m_Host.gotoChildNode(m_TreeNodes[m_CurrentIndex]);
					return true;
				}
				return false;
			}

			#endregion
		}


		#endregion

		#region Implementation (Private) fields

		private const string m_StringParseExceptionMessage = "Invalid content to create new tree node.";

		#endregion

		#region Implementation members

		/// <summary>
		/// Root of the tree being built or traversed; it is null until the first append or load.
		/// </summary>
		private XElement m_InnerDoc;
		/// <summary>
		/// Shared cursor for building and traversing; null means no node is selected, as after
		/// ResetTreeBuild or after stepping above the root.
		/// </summary>
		private XElement CurrentElement { get; set; }

		#endregion

		#region Implementation of ISerializationTreeBuilder<string>

		#region Public implementation

		/// <summary>
		/// Clearing both fields makes the next AppendChildNode start a new root instead of nesting
		/// under the old tree.
		/// </summary>
		public void ResetTreeBuild() {
			m_InnerDoc = null;
			CurrentElement = null;
		}

		/// <summary>
		/// Copies the tree into an XmlDocument through a reader and returns the root's outer XML;
		/// the result is an empty string when nothing has been built.
		/// </summary>
		public string GetResultTree() {
			if (m_InnerDoc == null)
				return String.Empty;
			using (XmlReader reader = m_InnerDoc.CreateReader()){
				XmlDocument doc = new XmlDocument();
				doc.Load(reader);
				return doc.DocumentElement.OuterXml;
			}
		}

		/// <summary>
		/// Writes no file when no tree exists.
		/// </summary>
		public void SaveResultTree(string targetFileName) {
			if (m_InnerDoc == null)
				return;
			m_InnerDoc.Save(targetFileName);
		}

		/// <summary>
		/// The name must be a valid XML name, or the XElement constructor throws.
		/// </summary>
		public void AppendChildNode(string childName) {
			XElement child = new XElement(childName);
			appendChildNode(child);
		}

		/// <summary>
		/// Parses the given XML text and nests it like a named child. The cursor then sits on the
		/// parsed element, so the caller returns to the parent afterwards.
		/// </summary>
		public void AppendChildNodeContent(string childContent) {
			XElement child = createElement(childContent);
			appendChildNode(child);
		}

		/// <summary>
		/// Both interfaces declare ReturnToParent, so each one is implemented explicitly and both
		/// share one helper.
		/// </summary>
		void ISerializationTreeBuilder<string>.ReturnToParent() {
			returnToParentInternal();
		}

		/// <summary>
		/// Converts first and then writes to the current element. A null string removes any
		/// existing attribute; anything else, including an empty string, creates or overwrites it.
		/// A current element is required.
		/// </summary>
		public void SetNodeFieldValue(string fieldName, object value, IFieldValueConverter valueConverter) {
			XAttribute attrToSet = CurrentElement.Attribute(fieldName);
			string serializedValue = valueConverter.ConvertToString(value);
			if (serializedValue == null) {
				if (attrToSet != null)
					attrToSet.Remove();
				return;
			}
			if (attrToSet == null)
				CurrentElement.Add(new XAttribute(fieldName, serializedValue));
			else
				attrToSet.Value = serializedValue;
		}
		
		/// <summary>
		/// Appends the text after any existing content rather than replacing it.
		/// </summary>
		public void SetNodeContent(string value) {
			CurrentElement.Add(value);
		}

		#endregion

		#endregion

		#region Implementation of ISerializationTreeTraverser<string>

		#region Public implementation

		/// <summary>
		/// Replaces the root with the file's top element, keeping whitespace. The cursor is not
		/// moved, so ResetTreeTraverse must follow.
		/// </summary>
		public void LoadTreeFile(string fileName) {
			using (XmlReader reader = XmlReader.Create(fileName, createSafeReaderSettings()))
				m_InnerDoc = XElement.Load(reader, LoadOptions.PreserveWhitespace);
		}

		/// <summary>
		/// Same as LoadTreeFile but parses an XML string; parse failures surface as
		/// TreeSerializationException.
		/// </summary>
		public void LoadTreeContent(string treeContent) {
			m_InnerDoc = createElement(treeContent);
		}

		/// <summary>
		/// After this the cursor is null if nothing has been loaded or built.
		/// </summary>
		public void ResetTreeTraverse() {
			CurrentElement = m_InnerDoc;
		}

		/// <summary>
		/// On success the cursor moves to the first child with this name. On false it stays put, so
		/// only a successful find needs a matching ReturnToParent.
		/// </summary>
		public bool FindChildNode(string nodeName) {
			XElement child = CurrentElement.Element(nodeName);
			if (child == null)
				return false;
			CurrentElement = child;
			return true;
		}

		/// <summary>
		/// The matching children are copied into a list at call time, so later tree changes do not
		/// alter what the enumerator visits.
		/// </summary>
		public ITreeNodeEnumerator FindChildNodes(string nodeName) {
			List<XElement> nodesList = CurrentElement.Elements(nodeName).ToList();
			XmlTreeNodeEnumerator enumerator = new XmlTreeNodeEnumerator(nodesList, this);
			return enumerator;
		}

		/// <summary>
		/// Like FindChildNodes, but over every child element regardless of name.
		/// </summary>
		public ITreeNodeEnumerator GetAllChildNodes() {
			List<XElement> nodesList = CurrentElement.Elements().ToList();
			XmlTreeNodeEnumerator enumerator = new XmlTreeNodeEnumerator(nodesList, this);
			return enumerator;
		}

		void ISerializationTreeTraverser<string>.ReturnToParent() {
			returnToParentInternal();
		}

		/// <summary>
		/// An absent attribute gives null without calling the converter; a present one goes through
		/// ConvertFromString, which may throw on malformed text.
		/// </summary>
		public object GetNodeFieldValue(string fieldName, IFieldValueConverter valueConverter) {
			XAttribute attribute = CurrentElement.Attribute(fieldName);
			return attribute != null ? valueConverter.ConvertFromString(attribute.Value) : null;
		}
		
		/// <summary>
		/// XElement.Value returns the concatenated text of the element and all its descendants, not
		/// just its direct text.
		/// </summary>
		public string GetNodeContent() {
			if (CurrentElement == null)
				throw new TreeSerializationException("Current tree node isn't defined, can't return it's content.");
			return CurrentElement.Value;
		}
	
		#endregion

		#endregion

		#region Private members

		/// <summary>
		/// DTDs are parsed but no resolver is set, so external resources are not fetched, and
		/// entity expansion is capped at ten million characters.
		/// </summary>
		private static XmlReaderSettings createSafeReaderSettings() {
			return new XmlReaderSettings {
				DtdProcessing = DtdProcessing.Parse,
				XmlResolver = null,
				MaxCharactersFromEntities = 10000000L
			};
		}

		/// <summary>
		/// Parses a complete XML string into a detached element. Any failure, including a null
		/// argument, is wrapped in TreeSerializationException with the original exception kept as
		/// the inner exception.
		/// </summary>
		private static XElement createElement(string elementContent) {
			XElement result;
			try {
				using (StringReader textReader = new StringReader(elementContent))
				using (XmlReader reader = XmlReader.Create(textReader, createSafeReaderSettings()))
					result = XElement.Load(reader, LoadOptions.PreserveWhitespace);
			} catch (Exception parseException) {
				throw new TreeSerializationException(m_StringParseExceptionMessage, parseException);
			}
			return result;
		}
		
		/// <summary>
		/// With no cursor, the child becomes the root and replaces any earlier root; otherwise it
		/// is nested under the cursor. In both cases the cursor moves to the child.
		/// </summary>
		private void appendChildNode(XElement child) {
			if (CurrentElement != null)
				CurrentElement.Add(child);
			else
				m_InnerDoc = child;
			CurrentElement = child;
		}

		/// <summary>
		/// From the root the parent is null, so a second call from there throws.
		/// </summary>
		private void returnToParentInternal() {
			if (CurrentElement == null)
				throw new TreeSerializationException("Current tree node isn't defined, can't return to parent node.");
			CurrentElement = CurrentElement.Parent;
		}

		/// <summary>
		/// Used only by the enumerator, to move the cursor onto each visited element.
		/// </summary>
		private void gotoChildNode(XElement child) {
			CurrentElement = child;
		}

		#endregion
	}
}
