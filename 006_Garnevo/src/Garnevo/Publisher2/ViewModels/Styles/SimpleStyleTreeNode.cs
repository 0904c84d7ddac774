/*
 * Serializable tree node holding a style name, whether its branch is shown expanded, and its child
 * nodes; Children may be null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Garnevo.Publisher2.ViewModels.Styles
{
    [Serializable]
    class SimpleStyleTreeNode
    {
        private string name;
        private bool isExpanded;
        private List<SimpleStyleTreeNode> children;
        public string Name { get => name; set => name = value; }
        public bool IsExpanded { get => isExpanded; set => isExpanded = value; }
        public List<SimpleStyleTreeNode> Children { get => children; set => children = value; }
    }
}
