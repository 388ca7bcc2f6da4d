/*
 * Shows a copy of this UI image under the pointer while it is dragged. OnBeginDrag creates an icon
 * under the nearest parent Canvas, OnDrag moves it through SetDraggedPosition, and OnEndDrag
 * destroys it; the R key, read in Update, toggles whether the icon is drawn turned 90 degrees.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

//Purpose: Drag image in box to place blocks onto screen
public class DragImage : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    /// <summary>
    /// Created at the start of each drag and destroyed at its end; null outside a drag, which
    /// OnDrag checks.
    /// </summary>
    GameObject m_DraggingIcon;
    RectTransform m_DraggingPlane;
    public bool dragOnSurfaces = true;
    public bool rotateObject;

    public void OnBeginDrag(PointerEventData eventData)
    {
        // Without a parent Canvas no icon is made, so OnDrag and OnEndDrag do nothing.
        var canvas = FindInParents<Canvas>(gameObject);
        if (canvas == null)
            return;

        // We have clicked something that can be dragged.
        // What we want to do is create an icon for this.
        m_DraggingIcon = new GameObject("icon");

        m_DraggingIcon.transform.SetParent (canvas.transform, false);
        m_DraggingIcon.transform.SetAsLastSibling();

        var image = m_DraggingIcon.AddComponent<Image>();

        image.sprite = GetComponent<Image>().sprite;
        // Sized to the sprite's own pixel dimensions rather than to this image's rect.
        image.SetNativeSize();
        
        if (dragOnSurfaces)
            m_DraggingPlane = transform as RectTransform;
        else
            m_DraggingPlane = canvas.transform as RectTransform;
        
        SetDraggedPosition(eventData);
    }

    public void OnDrag(PointerEventData data)
    {
        if (m_DraggingIcon != null)
        {
            SetDraggedPosition(data);
        }
    }

    void SetDraggedPosition(PointerEventData data)
    {
        // When dragging on surfaces, the plane follows whatever UI element is under the pointer.
        if (dragOnSurfaces && data.pointerEnter != null && data.pointerEnter.transform as RectTransform != null)
            m_DraggingPlane = data.pointerEnter.transform as RectTransform;

        var rt = m_DraggingIcon.GetComponent<RectTransform>();
        Vector3 globalMousePos;
        // If the point cannot be projected onto the plane, the icon keeps its last position.
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(m_DraggingPlane, data.position, data.pressEventCamera, out globalMousePos))
        {
            rt.position = globalMousePos;
            rt.rotation = m_DraggingPlane.rotation;
        }
        // Applied after the plane's rotation, so it always replaces it with a fixed 0 or 90 degree
        // angle about z.
        if(rotateObject)
        {
            m_DraggingIcon.transform.rotation = Quaternion.Euler(0,0,90);
        }
        else
        {
            m_DraggingIcon.transform.rotation = Quaternion.Euler(0,0,0);
        }
    }

    //delete image when realeased
    public void OnEndDrag(PointerEventData eventData)
    {
        if (m_DraggingIcon != null)
            Destroy(m_DraggingIcon);
    }

    // Start is called before the first frame update
    void Start()
    {
        rotateObject = false;
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown("r"))
        {
            if(!rotateObject)
            { 
                rotateObject = true;
            }
            else if (rotateObject)
            {
                rotateObject = false;
            }
        }
    }

    /// <summary>
    /// Walks up the parents until one has a T; returns null if none does.
    /// </summary>
    static public T FindInParents<T>(GameObject go) where T : Component
    {
        if (go == null) return null;

        var comp = go.GetComponent<T>();

        if (comp != null)
            return comp;

        Transform t = go.transform.parent;
        while (t != null && comp == null)
        {
            comp = t.gameObject.GetComponent<T>();
            t = t.parent;
        }
        return comp;
    }
}
