using System;

namespace SwfFiles {
  /// <summary>
  /// A Flash movie that a texture context plays. Playing it needs the Flash engine, which is not
  /// part of this program, so a movie here carries no components (its browser host among them).
  /// Freezing stops the movie where it is.
  /// </summary>
  internal class SwfFile : IDisposable {
    public object Content { get; set; }

    public bool IsFrozen { get; private set; }

    public object GetComponent(object key) {
      return null;
    }

    public void SetFrozen(bool frozen) {
      IsFrozen = frozen;
    }

    public void Dispose() {
    }
  }
}
