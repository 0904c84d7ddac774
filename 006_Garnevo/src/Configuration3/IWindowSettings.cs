/*
 * Window placement settings: size, position, state and a first-launch flag are read and written,
 * paired with read-only defaults for size and state, and Save stores the values. Top and Left have
 * no default counterparts.
 */
namespace Configuration3
{
  using System.Windows;

  internal interface IWindowSettings
  {
    #region Properties

    double Width { get; set; }
    double Height { get; set; }
    double Top { get; set; }
    double Left { get; set; }
    bool IsFirstLaunch { get; set; }
    WindowState State { get; set; }
    double DefaultWidth { get; }
    double DefaultHeight { get; }
    WindowState DefaultState { get; }

    #endregion

    #region Methods

    void Save();

    #endregion
  }
}
