using System.Windows.Input;

/// <summary>
/// Keeps its own action, separate from the MouseAction inherited from MouseGesture.
/// </summary>
public class MouseChordGesture : MouseGesture {
    private MouseAction2 action;

    public MouseAction2 GetAction() => action;

    public void SetAction(MouseAction2 value) => action = value;
}
