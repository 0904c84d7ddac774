namespace Templating
{
    /// <summary>
    /// Renders a named template with a model of any type.
    /// </summary>
    public interface ITemplateRenderer
    {
        string Render<T>(string templateName, T model);

        // Writes a rendered text to the given address (PageExporterBase).
        void Save(string path, string content);
    }
}
