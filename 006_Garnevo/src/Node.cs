/// <summary>
/// Abstract base for entries that hang under a NodeCollection parent: the name is set only by the
/// constructor through a private setter, while Parent and the key stay writable, the key through
/// SetKey and read back by GetKey.
/// </summary>
abstract class Node
{
    protected Node(string name)
    {
        Name = name;
    }
    public string GetPath() => default(string);
    public string GetRelativePath(Node rootItem) => default(string);
    NodeCollection parent;
    public NodeCollection Parent
    {
        get { return parent; } set { parent = value; }
    }
    string name;
    internal string Name
    {
        get{return name;}private set
        {
            name = value;
        }
    }
    string key;
    internal string GetKey() => key;
    internal void SetKey(string value)
    {
        key = value;
    }
}
