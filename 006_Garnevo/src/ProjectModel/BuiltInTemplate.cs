namespace Garnevo.Features.PublicationExporting.DAL.Razor.TemplatesManagement
{
    /// <summary>
    /// A publication template that ships with the program; a project's template settings name one
    /// of them. Latest is the newest, which a reset chooses.
    /// </summary>
    internal class BuiltInTemplate
    {
        public static readonly BuiltInTemplate Latest = new BuiltInTemplate(nameof(Latest));

        private BuiltInTemplate(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
