namespace ShareKinds
{
  /// <summary>
  /// Zero is Unknown, so an unset value reads as unknown.
  /// </summary>
  public enum ShareKind
  {
    Unknown = 0,
    ParallelsShared = 1,
    GenericShared = 2,
  }
}
