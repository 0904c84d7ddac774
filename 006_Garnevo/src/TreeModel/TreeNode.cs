namespace TreeModel
{
    /// <summary>
    /// A node of a model tree (the numerals a RomanNumeralConverter lists).
    /// </summary>
    internal class TreeNode
    {
    }
}
