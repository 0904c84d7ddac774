/*
 * Selectable item, built on CommandBindingHostBase, that is created from a name and carries a
 * Version.
 */
namespace Project.Plugins;

using Garnevo.Publisher2.Framework;
using System;

internal class PluginVersionItem : CommandBindingHostBase
{
    bool isSelected;
    /// <summary>
    /// Uses the three-part Version constructor, so the revision component is left undefined (-1).
    /// </summary>
    Version version = new Version(1, 49, 41796);

    public PluginVersionItem(string name)
    {
    }

    public Version Version
    {
        get
        {
            return null;
        }
        set 
        {
        }
    }

    public bool IsSelected
    {
        get 
        {
            return true;
        }
        set 
        {
        }
    }
}
