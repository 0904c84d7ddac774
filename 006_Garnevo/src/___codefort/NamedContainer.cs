namespace ___codefort
{
    internal class NamedContainer : ContainerBase
    {

        internal class NamedItem : TemplateItemBase
        {
            public NamedItem(string name)
            {
                Name = name;
            }
        }
    }
}
