/*
 * Wraps one ProjectType value with display texts. Each text is looked up in the resource table by
 * a key made of the enum member name plus a fixed suffix. GetAll builds one such wrapper for every
 * value of the enum.
 */
using Garnevo.Publisher2.Projects;
using System.Linq;
using Garnevo.Publisher2.Projects.ProjectBase;
using Garnevo.Publisher2.Framework;
using Res = Garnevo.Publisher2.Properties.Resources;

namespace ProjectTypes
{
    internal class ProjectTypeItem : CommandBindingHostBase
    {
        /// <summary>
        /// Тип проекта.
        /// </summary>
        public Garnevo.Publisher2.Projects.ProjectBase.ProjectType ProjectType { get; private set; }

        /// <summary>
        /// Краткое название типа проекта.
        /// </summary>
        public string ShortName { get; private set; }

        /// <summary>
        /// Краткое описание типа проекта.
        /// </summary>
        public string ShortDescription { get; private set; }

        /// <summary>
        /// Длинное описание типа проекта.
        /// </summary>
        [System.Obsolete("Не используется. Убрать.")]
        public string LongDescription { get; private set; }

        /// <summary>
        /// Описание для мастера.
        /// </summary>
        public string FullDescription { get; private set; }

        /// <summary>
        /// Ссылка на пример публикации.
        /// </summary>
        public string ExampleUrl { get; private set; }

        public ProjectTypeItem(Garnevo.Publisher2.Projects.ProjectBase.ProjectType projectType)
        {
            this.ProjectType = projectType;
            // The key is the enum name followed by "TypeName". ResourceManager.GetString returns
            // null when the key is absent, so any of these texts can be null.
            this.ShortName = Res.ResourceManager.GetString(projectType + "TypeName");
            this.LongDescription = this.FullDescription = Res.ResourceManager.GetString(projectType + "TypeDescription");

            // FullDescription ends up holding the "TypeFullDescription" text, while
            // LongDescription keeps the "TypeDescription" text.
            FullDescription = Res.ResourceManager.GetString(projectType + "TypeFullDescription");
            
            this.ExampleUrl = Res.ResourceManager.GetString(projectType + "ExampleUrl");

            // ShortDescription starts from the "TypeDescription" text.
            ShortDescription = LongDescription;
            if (string.IsNullOrEmpty(ShortDescription))
            {
                ShortDescription = LongDescription;
            }


            // A text over 120 characters is cut to its first 100 plus "...". A 130-character text
            // becomes 103 characters, and a 110-character one stays whole. The null check covers a
            // missing resource.
            if (ShortDescription != null && ShortDescription.Length > 120)
            {
                ShortDescription = ShortDescription.Substring(0, 100) + "...";
            }
        }

        public static ProjectTypeItem[] GetAll()
        {
            // GetValues returns every member, None included, sorted by underlying value; callers
            // filter out what they don't want.
            var types = (ProjectType[])System.Enum.GetValues(typeof(ProjectType));

            // ToArray creates the items once per call, so repeated enumeration of the result
            // reuses the same instances.
            return types.Select(m => new ProjectTypeItem(m)).ToArray();
        }
    }
}
