/*
 * Lets the mouse drag this object and then snaps it back on release. A press records the offset
 * between the object and the pointer and stores the start position in
 * GameManager.Instance.old_position. Dragging moves the object to the pointer plus that offset,
 * and release restores the stored position. Each phase raises its matching event when a handler is
 * attached.
 */
using UnityEngine;

/// <summary>
/// Unity only sends OnMouse callbacks to objects that have a collider, so a BoxCollider is
/// required.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class DragTest : MonoBehaviour
{
    #region 事件
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;
    #endregion
    Vector3 screenPoint;
    Vector3 offset;
    bool isDrag = false;
    void OnMouseDown()    
    {
        offset = gameObject.transform.position - Camera.
        main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = false;
        //如果是拖动则触发拖动按下事件
        if (this.ActionDownEvent != null)
        {
            ActionDownEvent();
        }
        isDrag = true;


        GameManager.Instance.old_position = gameObject.transform.position;
    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 currentPosition = Camera.main.
        ScreenToWorldPoint(curScreenPoint) + offset;    //物体的当前位置。
        transform.position = currentPosition;
        //如果是拖动则触发拖动移动事件
        if (this.ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }

    //鼠标松开了
    void OnMouseUp()
    {
        Cursor.visible = true;
        //如果是拖动则触发拖动抬起事件
        if (this.ActionUpEvent != null)
        {
            ActionUpEvent();
        }
        gameObject.transform.position = GameManager.Instance.old_position;
        
    }

}
