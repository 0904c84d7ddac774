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
    // The publication may not be shared with this user (the mobile version preview's failure).
    Unauthorized = 3,
  }
}
