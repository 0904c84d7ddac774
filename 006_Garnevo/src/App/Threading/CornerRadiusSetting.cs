namespace CornerRadiusStyling
{
    /// <summary>
    /// The corner radius a data schema node gives its element (DataSchemaNode.CornerRadius).
    /// </summary>
    class CornerRadiusSetting
    {
    }
}
