namespace SwfBinding
{
  using ConfigModel;
  using SwfElements;

  /// <summary>
  ///   Binds a configuration property to a SWF element.
  /// </summary>
  internal class PropertyBinding
  {
    /// <summary>
    ///   Gets the bound configuration property.
    /// </summary>
    public ConfigProperty Key { get; private set; }

    /// <summary>
    ///   Gets the bound SWF element.
    /// </summary>
    public SwfElement Value { get; private set; }

    #region Constructor

    /// <summary>
    ///   Initializes a new instance of the PropertyBinding class.
    /// </summary>
    public PropertyBinding(ConfigProperty descriptor_,
      SwfElement writer_)
    {
      // The binding stores the references as given and does not validate them, so either one may
      // be null.
      Key = descriptor_;
      Value = writer_;
    }

    #endregion

    #region Additional methods

    /// <summary>
    /// Replaces the bound configuration property.
    /// </summary>
    public void UpdateKey(ConfigProperty format_)
    {
      // Only the configuration side can be replaced after construction; the bound SWF element
      // stays fixed.
      Key = format_;
    }

    #endregion
  }
}
