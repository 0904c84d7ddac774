/*
 * Holds the application's keyboard shortcuts as WPF KeyGesture objects, grouped into nested static
 * classes by the part of the window they serve. Each group builds all its gestures in a static
 * constructor, which the runtime runs once before the group's first member is read, so callers get
 * filled values without calling anything first. Gestures are read through properties with private
 * setters or through Get methods over private fields. The values are assigned only inside the
 * group itself, except the print gesture, whose setter is public.
 */
namespace EditorShortcuts
{
  using System.Windows.Input;

  /// <summary>
  /// The groups are independent. Each has its own static constructor, so reading one group does not
  /// build the other groups' gestures.
  /// </summary>
  internal static class KeyBindings
  {
    /// <summary>
    /// Shortcuts for the main window's project, file and application commands.
    /// </summary>
    internal static class MainWindow
    {
      private static KeyGesture recentProjects;

      private static KeyGesture exportProject;

      private static KeyGesture printProject;

      private static KeyGesture findText;

      private static KeyGesture exitApplication;

      private static KeyGesture renameItem;

      private static KeyGesture reloadProject;

      public static KeyGesture NewProject { get; private set; }

      public static KeyGesture OpenProject { get; private set; }

      public static KeyGesture SaveProject { get; private set; }

      /// <summary>
      /// Returns the gesture that SetRecentProjects stored in the static constructor; the field has
      /// no other writer.
      /// </summary>
      public static KeyGesture GetRecentProjects()
      {
        return recentProjects;
      }

      private static void SetRecentProjects(KeyGesture value)
      {
        recentProjects = value;
      }

      public static KeyGesture Import { get; private set; }

      public static KeyGesture PreviewPublication { get; private set; }

      public static KeyGesture GetExportProject()
      {
        return exportProject;
      }

      private static void SetExportProject(KeyGesture value)
      {
        exportProject = value;
      }

      public static KeyGesture GetPrintProject()
      {
        return printProject;
      }

      /// <summary>
      /// Unlike the other Set methods, this one is public, so code outside the class can replace
      /// the print gesture after construction. Later GetPrintProject calls then return the new
      /// value.
      /// </summary>
      public static void SetPrintProject(KeyGesture value)
      {
        printProject = value;
      }

      public static KeyGesture GetFindText()
      {
        return findText;
      }

      private static void SetFindText(KeyGesture value)
      {
        findText = value;
      }

      public static KeyGesture GetExitApplication()
      {
        return exitApplication;
      }

      private static void SetExitApplication(KeyGesture value)
      {
        exitApplication = value;
      }

      public static KeyGesture GetRenameItem()
      {
        return renameItem;
      }

      private static void SetRenameItem(KeyGesture value)
      {
        renameItem = value;
      }

      public static KeyGesture GetReloadProject()
      {
        return reloadProject;
      }

      private static void SetReloadProject(KeyGesture value)
      {
        reloadProject = value;
      }

      public static KeyGesture ShowToolBar { get; private set; }

      public static KeyGesture Preferences { get; private set; }

      public static KeyGesture HelpCenter { get; private set; }

      public static KeyGesture CloseProject { get; private set; }

      public static KeyGesture Close { get; private set; }

      /// <summary>
      /// These assignments run once, in this order. If any KeyGesture constructor throws, the class
      /// fails to initialise and every later access to it raises TypeInitializationException, so
      /// one bad gesture here disables the whole group.
      /// </summary>
      static MainWindow()
      {
        NewProject = new KeyGesture(Key.N, ModifierKeys.Control);
        OpenProject = new KeyGesture(Key.O, ModifierKeys.Control);
        SaveProject = new KeyGesture(Key.S, ModifierKeys.Control);
        // Ctrl+Shift+S differs from SaveProject's Ctrl+S only by Shift.
        SetRecentProjects(new KeyGesture(Key.S, ModifierKeys.Control | ModifierKeys.Shift));
        Import = new KeyGesture(Key.I, ModifierKeys.Control);
        PreviewPublication = new KeyGesture(Key.K, ModifierKeys.Control | ModifierKeys.Shift);
        // Ctrl+Shift+P shares its key with Preferences (Ctrl+Alt+P); the two differ only in the
        // second modifier.
        SetExportProject(new KeyGesture(Key.P, ModifierKeys.Control | ModifierKeys.Shift));
        SetPrintProject(new KeyGesture(Key.W, ModifierKeys.Control | ModifierKeys.Shift));
        SetFindText(new KeyGesture(Key.F, ModifierKeys.Control | ModifierKeys.Shift));
        SetExitApplication(new KeyGesture(Key.H, ModifierKeys.Control | ModifierKeys.Shift));
        // Ctrl+Shift+O shares its key with OpenProject (Ctrl+O) and differs only by Shift.
        SetRenameItem(new KeyGesture(Key.O, ModifierKeys.Control | ModifierKeys.Shift));
        SetReloadProject(new KeyGesture(Key.M, ModifierKeys.Control | ModifierKeys.Shift));
        // Ctrl+Alt+T; the page browser binds plain Ctrl+T to thumbnails, so these two differ only
        // by Alt.
        ShowToolBar = new KeyGesture(Key.T, ModifierKeys.Alt | ModifierKeys.Control);
        Preferences = new KeyGesture(Key.P, ModifierKeys.Alt | ModifierKeys.Control);
        // F1 alone, with no modifier.
        HelpCenter = new KeyGesture(Key.F1);
        // CloseProject (Ctrl+F4) and Close (Alt+F4) share the F4 key and differ only by modifier.
        CloseProject = new KeyGesture(Key.F4, ModifierKeys.Control);
        Close = new KeyGesture(Key.F4, ModifierKeys.Alt);
      }
    }

    /// <summary>
    /// Shortcuts for the page browser. Its Delete is a separate KeyGesture object from
    /// ContentEditor.Delete, even though both use the same key.
    /// </summary>
    internal static class PageBrowser
    {
      private static KeyGesture toggleThumbnails;

      public static KeyGesture Delete { get; private set; }

      public static KeyGesture AdjustBookSize { get; private set; }

      public static KeyGesture GetToggleThumbnails()
      {
        return toggleThumbnails;
      }

      private static void SetToggleThumbnails(KeyGesture value)
      {
        toggleThumbnails = value;
      }

      static PageBrowser()
      {
        Delete = new KeyGesture(Key.Delete);
        AdjustBookSize = new KeyGesture(Key.A, ModifierKeys.Control | ModifierKeys.Shift);
        SetToggleThumbnails(new KeyGesture(Key.T, ModifierKeys.Control));
      }
    }

    /// <summary>
    /// Shortcuts for the content editor: selection, undo and redo, arrow-key moves, zoom and
    /// clipboard.
    /// </summary>
    internal static class ContentEditor
    {
      private static KeyGesture moveUp;

      private static KeyGesture moveDown;

      private static KeyGesture moveLeft;

      private static KeyGesture moveRight;

      private static KeyGesture resetZoom;

      public static KeyGesture SelectAll { get; private set; }

      public static KeyGesture SelectNext { get; private set; }

      public static KeyGesture SelectPrevious { get; private set; }

      public static KeyGesture Delete { get; private set; }

      public static KeyGesture Undo { get; private set; }

      public static KeyGesture Redo { get; private set; }

      public static KeyGesture GetMoveUp()
      {
        return moveUp;
      }

      private static void SetMoveUp(KeyGesture value)
      {
        moveUp = value;
      }

      public static KeyGesture GetMoveDown()
      {
        return moveDown;
      }

      private static void SetMoveDown(KeyGesture value)
      {
        moveDown = value;
      }

      public static KeyGesture GetMoveLeft()
      {
        return moveLeft;
      }

      private static void SetMoveLeft(KeyGesture value)
      {
        moveLeft = value;
      }

      public static KeyGesture GetMoveRight()
      {
        return moveRight;
      }

      private static void SetMoveRight(KeyGesture value)
      {
        moveRight = value;
      }

      public static KeyGesture ZoomIn { get; private set; }

      public static KeyGesture ZoomOut { get; private set; }

      public static KeyGesture GetResetZoom()
      {
        return resetZoom;
      }

      private static void SetResetZoom(KeyGesture value)
      {
        resetZoom = value;
      }

      public static KeyGesture Copy { get; private set; }

      public static KeyGesture Cut { get; private set; }

      public static KeyGesture Paste { get; private set; }

      static ContentEditor()
      {
        SelectAll = new KeyGesture(Key.A, ModifierKeys.Control);
        // Ctrl+Tab selects forward and adding Shift selects backward, so SelectNext and
        // SelectPrevious share one key.
        SelectNext = new KeyGesture(Key.Tab, ModifierKeys.Control);
        SelectPrevious = new KeyGesture(Key.Tab, ModifierKeys.Control | ModifierKeys.Shift);
        Delete = new KeyGesture(Key.Delete);
        Undo = new KeyGesture(Key.Z, ModifierKeys.Control);
        Redo = new KeyGesture(Key.Y, ModifierKeys.Control);
        // The four move gestures are bare arrow keys with no modifiers.
        SetMoveUp(new KeyGesture(Key.Up));
        SetMoveDown(new KeyGesture(Key.Down));
        SetMoveLeft(new KeyGesture(Key.Left));
        SetMoveRight(new KeyGesture(Key.Right));
        // OemPlus and OemMinus are the main keyboard's plus/equals and minus keys, not the numeric
        // keypad's.
        ZoomIn = new KeyGesture(Key.OemPlus, ModifierKeys.Control);
        ZoomOut = new KeyGesture(Key.OemMinus, ModifierKeys.Control);
        // D0 is the top-row 0 key, so Ctrl+0 resets zoom alongside Ctrl+plus and Ctrl+minus.
        SetResetZoom(new KeyGesture(Key.D0, ModifierKeys.Control));
        Copy = new KeyGesture(Key.C, ModifierKeys.Control);
        Cut = new KeyGesture(Key.X, ModifierKeys.Control);
        Paste = new KeyGesture(Key.V, ModifierKeys.Control);
      }
    }

    /// <summary>
    /// Holds the single shortcut for the message composer.
    /// </summary>
    internal static class MessageComposerKeys
    {
      public static KeyGesture Send { get; private set; }

      static MessageComposerKeys()
      {
        // In WPF, Key.Return has the same value as Key.Enter, so this gesture is Ctrl+Enter.
        Send = new KeyGesture(Key.Return, ModifierKeys.Control);
      }
    }
  }
}
