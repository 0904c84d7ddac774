using System;

namespace Garnevo.Publisher2.Data.Model.DataPropertyTypes
{
    /// <summary>
    /// The location of a file the schema uses.
    /// </summary>
    internal class FileDataProperty : DataProperty<Uri>
    {
    }

    internal class ImageFileDataProperty : FileDataProperty
    {
    }

    internal class IconFileDataProperty : ImageFileDataProperty
    {
    }

    internal class SoundFileDataProperty : FileDataProperty
    {
    }
}
