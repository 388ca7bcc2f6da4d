/*
 * Lets the player drag a ghost of the current block from a UI panel and, on mouse release, spawns
 * that block's prefab at the mouse position snapped to whole world units. Two shape IDs, current
 * and next, index both the prefab and sprite arrays and are shown on two images each frame. A drag
 * sets dragOn, and Update consumes it on release to spawn the block, add to the scores and shift
 * next into current. The R key toggles a 0 or 90 degree angle that both the ghost and the spawned
 * block use.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ShapePlacementV2 : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    /// <summary>
    /// newShape and spriteRange are indexed by the same shape ID, which ranges over 0 to 4, so both
    /// arrays need at least five entries.
    /// </summary>
    public GameObject[] newShape;
    public Sprite[] spriteRange;
    int nextShapeID;
    private GameObject testShape;
    private RectTransform draggingPlane;
    /// <summary>
    /// heightScore sums the prefab Y scales, and heightTotal adds each new heightScore. For
    /// example, Y scales of 1 then 1.5 give heightScore 1 then 2.5 and heightTotal 1 then 3.5.
    /// </summary>
    public int placeScore = 0;
    public float heightScore = 0;
    public float heightTotal = 0;
    public float height2 = 0;
    /// <summary>
    /// Update and SetDraggedPosition both write this field.
    /// </summary>
    private Vector3 mousePos;
    private Vector3 spriteSize;
    private Vector2 spawnPos;
    private Vector3 blockRotation;
    /// <summary>
    /// sizeX and sizeY hold the scale of the next shape, while nextX and nextY hold the scale of
    /// the current shape.
    /// </summary>
    public float sizeX;
    public float sizeY;
    public float nextX;
    public float nextY;
    int currentShapeID;
    public Image baseSprite;
    public Image pointlessImage;
    public bool dragOn;
    public float rotation;
    public bool flipBlock;

    void Start()
    {
        dragOn = false;
        flipBlock = false;
        baseSprite = GetComponent<Image>();
        // Integer Random.Range excludes the upper bound, so IDs fall in 0 to 4.
        nextShapeID = Random.Range(0, 5);
        currentShapeID = Random.Range(0,5);
        pointlessImage.sprite = spriteRange[nextShapeID];
        baseSprite.sprite = spriteRange[currentShapeID];
    }


    void Update()
    {
        // Maps each ID to a display scale; ID 4, for example, becomes 1.5 by 0.25. An ID outside 0
        // to 4 keeps the previous values.
        if(nextShapeID == 0){
            sizeX = 2.5f;
            sizeY = 1f;
        }
        else if(nextShapeID == 1){
            sizeX = 0.4f;
            sizeY = 1;
        }
        else if(nextShapeID == 2){
            sizeX = 1;
            sizeY = 1;
        }
        else if(nextShapeID == 3){
            sizeX = 1;
            sizeY = 1.5f;
        }

        else if(nextShapeID == 4){
            sizeX = 1.5f;
            sizeY = 0.25f;
        }

        if(currentShapeID == 0){
            nextX = 2.5f;
            nextY = 1f;
        }
        else if(currentShapeID == 1){
            nextX = 0.4f;
            nextY = 1;
        }
        else if(currentShapeID == 2){
            nextX = 1;
            nextY = 1;
        }
        else if(currentShapeID == 3){
            nextX = 1;
            nextY = 1.5f;
        }

        else if(currentShapeID == 4){
            nextX = 1.5f;
            nextY = 0.25f;
        }

        baseSprite.transform.localScale = new Vector3(nextX, nextY);
        pointlessImage.transform.localScale = new Vector3(sizeX, sizeY);
        mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // Rounding snaps the spawn point to the unit grid, so a mouse at (2.6, 1.4) spawns at (3,
        // 1).
        spawnPos = new Vector2(Mathf.Round(mousePos.x), Mathf.Round(mousePos.y));

        if(Input.GetKeyDown("r")){
            if(flipBlock == false){
                flipBlock = true;
                rotation = 90f;
            }
            else if(flipBlock == true){
                flipBlock = false;
                rotation = 0f;
            }
        }

        // GetMouseButtonUp is true only on the release frame, and dragOn limits spawning to
        // releases that end a drag begun on this element.
        if(Input.GetMouseButtonUp(0) && dragOn){
            Instantiate(newShape[currentShapeID], spawnPos, Quaternion.Euler(0, 0, rotation));// rotation is handled here
            placeScore++;
            // Reads the scale from the prefab asset, not from the spawned instance.
            heightScore = heightScore + newShape[currentShapeID].transform.localScale.y;
            heightTotal = heightTotal + heightScore;
            // The next ID must move into current before a new next is drawn, otherwise the
            // previewed shape would be skipped.
            currentShapeID = nextShapeID;
            nextShapeID = Random.Range(0, 5);
            baseSprite.sprite = spriteRange[currentShapeID];
            pointlessImage.sprite = spriteRange[nextShapeID];
            dragOn = false;
        }
        
    }

    #region OnDrag
    public void OnBeginDrag(PointerEventData eventData)
    {
        // dragOn is set before the canvas check, so a release still spawns a block even when no
        // ghost was made.
        dragOn = true;
        var canvas = FindInParents<Canvas>(gameObject);
        if (canvas == null)
            return;

        testShape = new GameObject("block");
        testShape.transform.SetParent(canvas.transform, false); // setting parent
        // Last sibling makes the ghost draw on top of the other canvas children.
        testShape.transform.SetAsLastSibling();
        var image = testShape.AddComponent<Image>(); // adding image
        image.sprite = spriteRange[currentShapeID];
        image.transform.localScale = new Vector3(nextX, nextY);
        

        if(dragOn){
        draggingPlane = transform as RectTransform;
        }
        else{
            draggingPlane = canvas.transform as RectTransform;
        }
        // Positions the ghost at once so it starts under the pointer.
        SetDraggedPosition(eventData);
    }

    public void OnDrag(PointerEventData data)
    {
        // testShape stays null when OnBeginDrag found no canvas.
        if (testShape != null)
            SetDraggedPosition(data);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        // Only the ghost is removed here; the real block is spawned by Update on the release
        // frame.
        if(testShape != null)
            Destroy(testShape);

    }

    private void SetDraggedPosition(PointerEventData data)
    {
        // Projects the pointer onto the plane of whatever RectTransform it is over, so the ghost
        // follows the hovered UI element's plane. If the projection fails, the ghost keeps its
        // last position.
        if (dragOn && data.pointerEnter != null && data.pointerEnter.transform as RectTransform != null)
            draggingPlane = data.pointerEnter.transform as RectTransform;
        var rt = testShape.GetComponent<RectTransform>();
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(draggingPlane, data.position, data.pressEventCamera, out mousePos))
        {
            rt.position = mousePos;
            rt.rotation = draggingPlane.rotation;
        }
        // Set last, so the R-key angle overrides the plane rotation applied just above.
        testShape.transform.rotation = Quaternion.Euler(0, 0, rotation);
    }
    #endregion
    /// <summary>
    /// Checks the object itself first, then walks up the parents until a T is found. Returns null
    /// when go is null or no ancestor has a T.
    /// </summary>
    public static T FindInParents<T>(GameObject go) where T : Component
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
