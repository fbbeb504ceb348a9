using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Drags the on-screen cursor with the pointer inside its parent; CursorGuiSet sets ParentRT and
/// MyRect and reads mouseDown while the cursor is held.
/// </summary>
public class DragUI : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    internal RectTransform ParentRT;
    internal RectTransform MyRect;
    internal bool mouseDown = false;

    public void OnPointerDown(PointerEventData eventData)
    {
        mouseDown = true;
    }

    public void OnDrag(PointerEventData eventData)
    {
        // The pointer's screen point is turned into the parent's local space, so the cursor sits
        // under the pointer wherever the parent is.
        Vector2 localPoint;
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(ParentRT, eventData.position, null, out localPoint))
        {
            MyRect.localPosition = localPoint;
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        mouseDown = false;
    }
}
