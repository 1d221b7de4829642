/*
 * View with empty show and hide steps. Escape opens the exit-game prompt and returns Wait instead
 * of hiding the view.
 */
using UnityEngine;

public class SingleView : IView {

    public SingleView()
        : base() {
    }

    protected override void OnShow() {
    }

    protected override void OnHide() {
    }

    public override EscapeState OnEscape()
    {
        GUIManager.Instance.PopExitGameView();
        return EscapeState.Wait;
    }
}
