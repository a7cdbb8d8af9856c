/*
 * Lets the player drag a sprite with the mouse in a packing puzzle and accepts it once it is
 * dropped in the right place. Start records the home position and sorting order. OnMouseDown
 * raises the sprite and shows a hint. OnMouseDrag moves it and checks for a placement each frame,
 * and OnMouseUp restores it if no placement happened. A "pcs"-tagged piece is accepted near the
 * object named after it plus "a", and the "box" object is accepted inside a fixed rectangle.
 * Either success removes this component and reports to the s9_LCDPacking object, while the static
 * s9_LCDPacking.pc selects which display sprites are swapped.
 */
using UnityEngine;
[RequireComponent (typeof (BoxCollider))]
public class s9_drag : MonoBehaviour
{
    /// <summary>
    /// Only its z is read, as the depth passed to ScreenToWorldPoint.
    /// </summary>
    Vector3 screenPoint;
    /// <summary>
    /// World-space gap between the object and the cursor at press time, so the object keeps its
    /// grip point instead of jumping onto the cursor.
    /// </summary>
    Vector3 offset;
    /// <summary>
    /// Home position recorded in Start; OnMouseUp snaps the object back here after an unsuccessful
    /// drop.
    /// </summary>
    public Vector3 pos;
    /// <summary>
    /// Original sorting order, restored on release after the drag raises the sprite to 60.
    /// </summary>
    public int sort_ord;
    /// <summary>
    /// Raised at the end of the matching mouse handler, after the built-in handling has run.
    /// </summary>
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;


    /// <summary>
    /// Needs a tk2dSprite on the same object, since its SortingOrder is read here.
    /// </summary>
    void Start()
    {
        pos = gameObject.transform.position;
        sort_ord = gameObject.GetComponent<tk2dSprite>().SortingOrder;
    }

    /// <summary>
    /// Accepts the piece when it lies strictly within 1 unit of the target on both x and y. For a
    /// target at (3, 2), a piece at (3.5, 1.2) matches, while one at (4, 2) fails because 4 &lt; 4
    /// is false.
    /// </summary>
    void place_sprites(string first_object, string second_object)
    {
        if (GameObject.Find(first_object).transform.position.x > GameObject.Find(second_object).transform.position.x - 1f)
        {
            if (GameObject.Find(first_object).transform.position.y > GameObject.Find(second_object).transform.position.y - 1f)
                if (GameObject.Find(first_object).transform.position.x < GameObject.Find(second_object).transform.position.x + 1f)
                    if (GameObject.Find(first_object).transform.position.y < GameObject.Find(second_object).transform.position.y + 1f)
                    {
                        // Removing the drag script, collider and scale effect, and stopping
                        // iTween, fixes the piece in place so it can no longer be grabbed.
                        Object.Destroy(GameObject.Find(first_object).GetComponent<s9_drag>());
                        Object.Destroy(GameObject.Find(first_object).GetComponent<BoxCollider>());
                        Object.Destroy(GameObject.Find(first_object).GetComponent<ScaleBtnEffect>());
                        iTween.Stop(GameObject.Find(first_object));

                        // The integer Random.Range excludes its upper bound, so this picks one of
                        // "voice1" to "voice4".
                        GameObject.Find("voice" + Random.Range(1, 5)).GetComponent<AudioSource>().Play();//sound

                        //smoke
                        GameObject.Find("shine").GetComponent<ParticleSystem>().Play();

                        // The target is parented under "box", so it moves with the box when the
                        // box is dragged later.
                        GameObject.Find(second_object).transform.parent = GameObject.Find("box").transform;
                        GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);//finger
                        
                        // For set 1, the lcd1a/stand1a sprites are shown and lcd1/stand1 hidden.
                        // The dragged piece is then made invisible and the target shown in its
                        // place.
                        if (s9_LCDPacking.pc == 1)
                        {
                            GameObject.Find("lcd1a").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1f);
                            GameObject.Find("stand1a").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1f);
                            
                            GameObject.Find("lcd1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
                            GameObject.Find("stand1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);//for fixing bug in matching because of color 
                            
                            GameObject.Find(first_object).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
                            GameObject.Find(second_object).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1f);
                        }
                        if (s9_LCDPacking.pc == 2)
                        {
                            GameObject.Find("lcd2a").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1f);
                            GameObject.Find("stand2a").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1f);
                            
                            GameObject.Find("lcd2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
                            GameObject.Find("stand2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);//for fixing bug in matching because of color 
                            
                            GameObject.Find(first_object).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
                            GameObject.Find(second_object).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1f);
                        }
                        // Moves the packing sequence on to its next object.
                        GameObject.Find("s9_LCDPacking").GetComponent<s9_LCDPacking>().nextobj();
                    }
        }
    }

    /// <summary>
    /// Pieces tagged "pcs" are raised to order 60 and their first two children to 59, so they draw
    /// above the scene; this needs at least two children.
    /// </summary>
    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        if (gameObject.transform.tag == "pcs")
        {
            GameObject.Find("downsound").GetComponent<AudioSource>().Play();//sound
            iTween.Pause(gameObject);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
            gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder = 59;
            gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().SortingOrder = 59;
            GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f,1f);
        }
        // The box raises only its own sprite and shows the "arrw1" hint instead of "arrw".
        if (gameObject.transform.name == "box")
        {
            GameObject.Find("downsound").GetComponent<AudioSource>().Play();//sound
            iTween.Pause(gameObject);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
            GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }

    /// <summary>
    /// Runs every frame while dragging: the object follows the cursor plus the grip offset, with z
    /// forced to 0.
    /// </summary>
    void OnMouseDrag()
    {
        Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
        gameObject.transform.position = new Vector3(cursorPosition.x, cursorPosition.y, 0);

        if (gameObject.transform.tag == "pcs")
        {
            // A piece is tested against the object named like it with "a" added; for example,
            // "lcd1" is tested against "lcd1a".
            place_sprites(gameObject.transform.name, gameObject.transform.name + "a");
        }

        if (gameObject.transform.name == "box")
        {
            // The box is accepted only strictly inside x 1.19 to 5.57 and y -0.93 to 1.9. For
            // example, (3, 0) is accepted, but (1.19, 0) is not.
            if (gameObject.transform.position.x > 1.19f)
                if (gameObject.transform.position.y > -0.93f)
                    if (gameObject.transform.position.x < 5.57f)
                        if (gameObject.transform.position.y < 1.9f)
                        {
                            // Once accepted, the box stops being draggable and is attached to
                            // "truck" at a fixed local position, with order 16.
                            Object.Destroy(gameObject.GetComponent<s9_drag>());
                            Object.Destroy(gameObject.GetComponent<BoxCollider>());
                            gameObject.transform.parent = GameObject.Find("truck").transform;
                            gameObject.transform.localPosition = new Vector3(-2.2f, 1.79f);
                            gameObject.GetComponent<tk2dSprite>().SortingOrder = 16;

                            // The particle effect is moved beside the truck before it plays.
                            GameObject.Find("shine").transform.localPosition = new Vector3(2.94f, 0.38f);//smoke position change
                            GameObject.Find("shine").GetComponent<ParticleSystem>().Play();//smoke

                            GameObject.Find("welldone").GetComponent<AudioSource>().Play();//sound
                            GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            // Passes the box itself to finished on the s9_LCDPacking object.
                            GameObject.Find("s9_LCDPacking").GetComponent<s9_LCDPacking>().finished(gameObject);
                        }
        }
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }

    /// <summary>
    /// Undoes the press state for a drop that was not accepted; an accepted object has already had
    /// this component removed.
    /// </summary>
    void OnMouseUp()
    {
        Cursor.visible = true;
        if (gameObject.transform.tag == "pcs")
        {
            iTween.Resume(gameObject);
            GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder = sort_ord;
            gameObject.transform.GetChild(1).GetComponent<tk2dSprite>().SortingOrder = sort_ord;
            gameObject.GetComponent<tk2dSprite>().SortingOrder = sort_ord;
            // Snaps the piece back to its recorded home position after its sorting orders are
            // restored.
            gameObject.transform.position = pos;
        }
        if (gameObject.transform.name == "box")
        {
            iTween.Resume(gameObject);
            GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = sort_ord;
            gameObject.transform.position = pos;
        }
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }

}
