/*
 * Template item that starts with an empty schema store, an empty dependencies store and an empty
 * resource list. Its PropertyWalker walks a DataSchemaNode tree depth first and keeps a stack of
 * node names. For each node, it joins the names root-first into a path, passes the path through
 * TextHelper with a decoded prefix, and hands the path and the node's properties to collectFiles.
 * It then visits each child. CollectFileProperties keeps only the included file properties and
 * adds each one to result under the prefix joined with the property name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Garnevo.Publisher2.Data.Model.DataPropertyTypes;

namespace ___codefort
{
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "TemplateItem")]
    internal partial class TemplateItem3 : TemplateItem2
    {
        #region Constructors
        public TemplateItem3()
        {
            schemaStore = new SchemaStore4();
            dependencies = new DependenciesStore();
            resources = new List<ResourceEntry>();
        }
        #endregion

        #region Inner objects
        private sealed partial class PropertyWalker
        {
            public void CollectFileProperties(string prefix, IEnumerable<IDataProperty> props)
            {
                // Only FileDataProperty items pass, and only those whose IFileProperty name the
                // includedNames set accepts.
                foreach (FileDataProperty prop in
                    props.OfType<FileDataProperty>().Where(IsIncluded))
                {
                    result.Add(
                        StringReplacer.Combine(prefix, ((IFileProperty)prop).Name, StringReplacer.JoinTarget),prop);
                }
            }

            public void CollectNodePaths(DataSchemaNode node)
            {
                // Pushing here and popping at the end keeps the stack equal to the path from the
                // root to the current node.
                pathParts.Push(node.Name);
                StringBuilder pathBuilder = StringBuilderFactory.Create(StringBuilderFactory.CreateTarget);
                // LINQ Reverse on a stack yields the oldest entry first. For example, pushing R
                // and then C gives R, separator, C.
                foreach (string name in pathParts.Reverse())
                {
                    if (CaretHelper.GetLength(pathBuilder, CaretHelper.LengthTarget) > 0)
                        StringBuilderAppender.Append(pathBuilder, StringDecoder.Decode("\u0011"), StringBuilderAppender.AppendTarget);
                    StringBuilderAppender.Append(pathBuilder, name, StringBuilderAppender.AppendTarget);
                }

                string path = TextHelper.Apply(StringDecoder.Decode("lKFSZkMZZ\u0011"), pathBuilder.ToString(), StringDecoder.Decode("\u0011"), TextHelper.ApplyTarget);
                collectFiles(path, node.Properties);

                // Recursion depth equals the tree depth, since each child visit pushes one more
                // name.
                foreach (DataSchemaNode child in node.Children)
                    visitNode(child);

                pathParts.Pop();
            }

            public bool IsIncluded(FileDataProperty prop)
            {
                // The name is read through IFileProperty, so an explicitly implemented Name is
                // still reached.
                return includedNames.Includes(((IFileProperty)prop).Name);
            }
        }
        #endregion
    }
}
