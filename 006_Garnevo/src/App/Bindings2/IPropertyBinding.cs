/*
 * Declares a binding with a tree-node mode, a section type and a key, a list of names, and Assign
 * taking a key and a value.
 */
using System;
using System.Collections.Generic;

namespace App.Bindings2
{
    internal interface IPropertyBinding
    {
        ItemTree.TreeNodeBase Mode { get; }
        IEnumerable<string> GetNames();
        LocalizationKeys.TemplateSection Type { get; }
        string Key { get; }
        void Assign(string key, string value);
    }
}
