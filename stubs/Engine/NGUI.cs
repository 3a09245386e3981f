// Stand-in for the NGUI kit: the widgets keep the state the project sets (depth, colour, sprite
// name, text, fill) and draw nothing. Input arrives as Unity messages (OnClick, OnDragStart,
// OnDrag, OnDragEnd) sent to the object, as NGUI's UICamera sends them; UICamera.hoveredObject is
// the object under the pointer when a drag ends.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public int depth;
    public int height = 40;
    public Color color = Color.white;

    public float alpha
    {
        get { return color.a; }
        set { color.a = value; }
    }
}

public class UISprite : UIWidget
{
    public string spriteName = string.Empty;
}

public class UILabel : UIWidget
{
    public string text = string.Empty;
}

public class UITexture : UIWidget
{
    public float fillAmount = 1f;
}

public class UIRoot : MonoBehaviour
{
    public int activeHeight = 640;
}

public static class UICamera
{
    public static GameObject hoveredObject;
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);

    public VoidDelegate onClick;
    public VoidDelegate onDragStart;
    public VoidDelegate onDragEnd;
    public VectorDelegate onDrag;

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        return listener;
    }

    void OnClick() { if (onClick != null) onClick(gameObject); }
    void OnDragStart() { if (onDragStart != null) onDragStart(gameObject); }
    void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }
    void OnDragEnd() { if (onDragEnd != null) onDragEnd(gameObject); }
}

/// <summary>Follows the pointer while dragged and reports the surface it is released on.</summary>
public class UIDragDropItem : MonoBehaviour
{
    protected Transform mTrans;
    protected Collider mCollider;

    protected virtual void Start()
    {
        mTrans = transform;
        mCollider = GetComponent<Collider>();
    }

    protected virtual void OnDragDropStart()
    {
        if (mCollider) mCollider.enabled = false;
    }

    protected virtual void OnDragDropEnd()
    {
    }

    protected virtual void OnDragDropRelease(GameObject surface)
    {
        if (mCollider) mCollider.enabled = true;
        OnDragDropEnd();
    }

    void OnDragStart() { OnDragDropStart(); }
    void OnDrag(Vector2 delta) { mTrans.localPosition += (Vector3)delta; }
    void OnDragEnd() { OnDragDropRelease(UICamera.hoveredObject); }
}
