using System.Drawing;

namespace Garnevo.Publisher2.Data.Model.DataPropertyTypes
{
    internal class BooleanDataProperty : DataProperty<bool>
    {
    }

    internal class StringDataProperty : DataProperty<string>
    {
    }

    internal class IntDataProperty : DataProperty<int>
    {
    }

    internal class DoubleDataProperty : DataProperty<double>
    {
    }

    /// <summary>
    /// A size in whole pixels.
    /// </summary>
    internal class DimensionDataProperty : DataProperty<int>
    {
    }

    /// <summary>
    /// One of a fixed set of named choices, held by its name.
    /// </summary>
    internal class EnumDataProperty : DataProperty<string>
    {
    }

    internal class ColorDataProperty : DataProperty<Color>
    {
    }
}
