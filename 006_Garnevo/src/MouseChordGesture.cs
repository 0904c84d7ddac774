/*
 * A MouseGesture subclass keeping a MouseAction in its own field, apart from the inherited
 * MouseAction property.
 */
using System.Windows.Input;

public class MouseChordGesture : MouseGesture {
    private MouseAction action;

    public MouseAction GetAction() => action;

    public void SetAction(MouseAction value) => action = value;
}
