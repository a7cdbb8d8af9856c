/*
 * Lets the player drag a sprite with the mouse in the s4 scene and either snap it into a goal area
 * or send it back home. Start records the home position and draw order. OnMouseDown stores the
 * pointer offset, lifts the sprite and shows hint arrows. OnMouseDrag makes the sprite follow the
 * pointer and tests the goal areas, and OnMouseUp restores home. Behaviour is picked by the tag
 * "parts" or by the names "ram", "card" and "cover". A successful drop destroys this component and
 * the collider, so no later OnMouseUp moves the object back, and progress is reported to the
 * s4_Testing object and the rect flags on GameManager.Instance.
 */
using UnityEngine;
/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects that have a collider, so this
/// attribute makes sure a BoxCollider is added along with this component.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class s4_drag : MonoBehaviour
{
    /// <summary>
    /// Each event is raised after this class has done its own handling for that mouse phase, so
    /// subscribers see the resulting state, including a snap made in the same drag frame.
    /// </summary>
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;
    Vector3 screenPoint;
    /// <summary>
    /// World-space distance from the pointer to the object's position at press time. OnMouseDrag
    /// adds it back so the object keeps its grip point instead of jumping to centre under the
    /// pointer.
    /// </summary>
    Vector3 offset;
    /// <summary>
    /// Home position and draw order, read in Start and written back by OnMouseUp when the object is
    /// released away from every goal.
    /// </summary>
    public Vector3 pos;
    public int sort_ord;

    // Use this for initialization
    void Start ()
    {
        // Taken once from the scene layout. Reading sort_ord needs a tk2dSprite on the same
        // object; without one GetComponent returns null and the next access throws.
        pos = gameObject.transform.position;
        sort_ord = gameObject.GetComponent<tk2dSprite>().SortingOrder;
    }

    /// <summary>
    /// Counts first_object as placed when its centre lies strictly inside a 1×1 box around
    /// second_object's centre (±0.5 on x and y). Example: target at (2, 1), piece at (2.3, 0.6)
    /// gives 1.5 &lt; 2.3 &lt; 2.5 and 0.5 &lt; 0.6 &lt; 1.5, so it matches; a piece at y 0.5 does
    /// not, because the bounds are exclusive. Both names are looked up again on every access, so
    /// each must resolve to an active object.
    /// </summary>
    void place_sprites(string first_object, string second_object)
    {
        if (GameObject.Find(first_object).transform.position.x > GameObject.Find(second_object).transform.position.x - 0.5f)
        {
            if (GameObject.Find(first_object).transform.position.y > GameObject.Find(second_object).transform.position.y - 0.5f)
            {
                if (GameObject.Find(first_object).transform.position.x < GameObject.Find(second_object).transform.position.x + 0.5f)
                {
                    if (GameObject.Find(first_object).transform.position.y < GameObject.Find(second_object).transform.position.y + 0.5f)
                    {
                        // Removing the drag script and collider ends mouse input for the piece, so
                        // OnMouseUp will not send it home. Destroy takes effect at the end of the
                        // frame, so the rest of this call still runs. Its ScaleBtnEffect is
                        // removed too, and its iTween animations are stopped.
                        Destroy(GameObject.Find(first_object).GetComponent<s4_drag>());
                        Destroy(GameObject.Find(first_object).GetComponent<BoxCollider>());
                        Destroy(GameObject.Find(first_object).GetComponent<ScaleBtnEffect>());
                        iTween.Stop(GameObject.Find(first_object));
                        // The target is reparented under s4_Testing and from then on moves with
                        // that object.
                        GameObject.Find(second_object).transform.parent = GameObject.Find("s4_Testing").transform;
                        // Random.Range with int arguments excludes the upper bound, so this plays
                        // one of voice1 to voice4.
                        GameObject.Find("voice" + Random.Range(1, 5)).GetComponent<AudioSource>().Play();
                        // The visible result swaps: the dragged piece becomes fully transparent,
                        // and the target, which was at half alpha while dragging, becomes fully
                        // opaque.
                        GameObject.Find(first_object).GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
                        GameObject.Find(second_object).GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                        // Hands control to s4_Testing for the next step once the piece is placed.
                        GameObject.Find("s4_Testing").GetComponent<s4_Testing>().nextobj();
                    }
                }
            }
        }
    }

    void OnMouseDown()
    {
        // Measured at press so that OnMouseDrag can keep the same pointer-to-object distance.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // A piece tagged "parts" is paired with a target named by appending "a" to its own name,
        // e.g. "piece" pairs with "piecea". The target is shown at half alpha as a hint.
        if (gameObject.transform.tag == "parts")
        {
            string second_object = gameObject.transform.name + "a";
            GameObject.Find(second_object).GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
            // Order 60 draws the dragged sprite above the scene, and OnMouseUp puts sort_ord back.
            // The tween is paused rather than stopped so that release can resume it.
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
            iTween.Pause(gameObject);
        }
        // For the ram, which of arrw1 and arrw2 is shown depends on rect2Check: while it is true
        // arrw1 is shown and arrw2 hidden, otherwise the reverse. OnMouseUp applies the opposite
        // choice.
        if (gameObject.transform.name == "ram")
        {
            GameObject.Find("downsound").GetComponent<AudioSource>().Play();
            iTween.Pause(gameObject);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
            if (GameManager.Instance.rect2Check)
            {
                GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
            }
            else
            {
                GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
                GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            }
        }
        // Same pattern as the ram, with arrw3 and arrw2 driven by rect4Check.
        if (gameObject.transform.name == "card")
        {
            GameObject.Find("downsound").GetComponent<AudioSource>().Play();
            iTween.Pause(gameObject);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
            if (GameManager.Instance.rect4Check)
            {
                GameObject.Find("arrw3").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
            }
            else
            {
                GameObject.Find("arrw3").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
                GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            }
        }
        // The cover has a single goal, so while it is held arrw5 is shown and arrw4 hidden,
        // whatever the flags are.
        if (gameObject.transform.name == "cover")
        {
            GameObject.Find("downsound").GetComponent<AudioSource>().Play();
            iTween.Pause(gameObject);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
            GameObject.Find("arrw5").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            GameObject.Find("arrw4").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
        }
        // The event is null when nothing has subscribed, and the check avoids a
        // NullReferenceException.
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
        
    }
    void OnMouseDrag()
    {
        // The screen point uses the same z as OnMouseDown. The result is flattened to z 0 so the
        // sprite stays on the 2D plane.
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);

        // The snap test runs on every drag frame, so a piece snaps the moment its centre enters
        // the target box, before the button is released.
        if (gameObject.transform.tag == "parts")
        {
            place_sprites(gameObject.transform.name, gameObject.transform.name + "a");
        }
        // The ram has two goals. Each is an open world-space rectangle guarded by a GameManager
        // flag that is cleared on success, so each goal accepts a single drop. The first goal is
        // -4.45 < x < -2.73 and -0.54 < y < 0.85, gated by rect1Check.
        if (gameObject.transform.name == "ram")
        {
            if (gameObject.transform.position.x > -4.45f)
            {
                if (gameObject.transform.position.y > -0.54f)
                {
                    if (gameObject.transform.position.x < -2.73f)
                    {
                        if (gameObject.transform.position.y < 0.85f)
                        {
                            if (GameManager.Instance.rect1Check)
                            {
                                // Destroy is deferred to the end of the frame, so the second goal
                                // test and ActionMoveEvent below still run in this call. Once the
                                // component is gone, no OnMouseUp resets the position.
                                Destroy(gameObject.GetComponent<s4_drag>());
                                Destroy(gameObject.GetComponent<BoxCollider>());
                                gameObject.transform.parent = GameObject.Find("s4_Testing").transform;
                                // The local position is relative to s4_Testing, so the ram lands
                                // on a fixed spot wherever it entered the goal.
                                gameObject.transform.localPosition = new Vector3(-3.46f, 0.71f, 0);
                                GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
                                GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
                                GameObject.Find("dropsound").GetComponent<AudioSource>().Play();
                                GameManager.Instance.rect1Check = false;

                                // drop receives the ram itself; what happens next is handled by
                                // s4_Testing.
                                GameObject.Find("s4_Testing").GetComponent<s4_Testing>().drop(gameObject);
                            }

                        }
                    }
                }
            }

            // The second goal is -0.99 < x < 0.62 and -0.52 < y < 0.3, gated by rect2Check.
            // Example: a ram at (0, 0) is inside, but one at (0.62, 0) is not, because the bound
            // is exclusive.
            if (gameObject.transform.position.x > -0.99f)
            {
                if (gameObject.transform.position.y > -0.52f)
                {
                    if (gameObject.transform.position.x < 0.62f)
                    {
                        if (gameObject.transform.position.y < 0.3f)
                        {
                            if (GameManager.Instance.rect2Check)
                            {
                                Destroy(gameObject.GetComponent<s4_drag>());
                                Destroy(gameObject.GetComponent<BoxCollider>());
                                // Parenting to computer places the ram in that object's frame, and
                                // order 12 replaces the drag layer 60.
                                gameObject.transform.parent = GameObject.Find("computer").transform;
                                gameObject.transform.localPosition = new Vector3(-0.5f, 0.03f, 0);
                                gameObject.GetComponent<tk2dSprite>().SortingOrder = 12;
                                GameObject.Find("fixsound").GetComponent<AudioSource>().Play();
                                GameObject.Find("shine").GetComponent<ParticleSystem>().Play();
                                GameObject.Find("voice" + Random.Range(1, 5)).GetComponent<AudioSource>().Play();
                                GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
                                GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
                                GameManager.Instance.rect2Check = false;

                                // The ram and the card both report a fitted part through the same
                                // fix call.
                                GameObject.Find("s4_Testing").GetComponent<s4_Testing>().fix();
                            }

                        }
                    }
                }
            }
        }

        // The card's first goal is the same rectangle as the ram's first goal, gated by rect3Check
        // and reported through drop2.
        if (gameObject.transform.name == "card")
        {
            if (gameObject.transform.position.x > -4.45f)
            {
                if (gameObject.transform.position.y > -0.54f)
                {
                    if (gameObject.transform.position.x < -2.73f)
                    {
                        if (gameObject.transform.position.y < 0.85f)
                        {
                            if (GameManager.Instance.rect3Check)
                            {
                                Destroy(gameObject.GetComponent<s4_drag>());
                                Destroy(gameObject.GetComponent<BoxCollider>());
                                gameObject.transform.parent = GameObject.Find("s4_Testing").transform;
                                gameObject.transform.localPosition = new Vector3(-3.46f, 0.71f, 0);
                                GameObject.Find("arrw3").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
                                GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
                                GameObject.Find("dropsound").GetComponent<AudioSource>().Play();
                                GameManager.Instance.rect3Check = false;

                                GameObject.Find("s4_Testing").GetComponent<s4_Testing>().drop2(gameObject);
                            }
                        }
                    }
                }
            }

            // The card's second goal is -1.35 < x < 0.16 and -1.65 < y < -0.63, gated by
            // rect4Check.
            if (gameObject.transform.position.x > -1.35f)
            {
                if (gameObject.transform.position.y > -1.65f)
                {
                    if (gameObject.transform.position.x < 0.16f)
                    {
                        if (gameObject.transform.position.y < -0.63f)
                        {
                            if(GameManager.Instance.rect4Check)
                            {
                                Destroy(gameObject.GetComponent<s4_drag>());
                                Destroy(gameObject.GetComponent<BoxCollider>());
                                gameObject.transform.parent = GameObject.Find("computer").transform;
                                gameObject.transform.localPosition = new Vector3(-0.84f, -0.93f, 0);
                                gameObject.GetComponent<tk2dSprite>().SortingOrder = 12;
                                GameObject.Find("arrw3").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
                                GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
                                GameObject.Find("fixsound").GetComponent<AudioSource>().Play();
                                GameObject.Find("shine").GetComponent<ParticleSystem>().Play();
                                GameObject.Find("voice" + Random.Range(1, 5)).GetComponent<AudioSource>().Play();
                                GameManager.Instance.rect4Check = false;

                                GameObject.Find("s4_Testing").GetComponent<s4_Testing>().fix();
                            }
                        }
                    }
                }
            }
        }

        
        // The cover goal is 8.77 < x < 11.91 and -1.71 < y < 1.52 and has no GameManager flag. Its
        // sorting order stays at the drag value 60, because OnMouseUp no longer runs after the
        // snap.
        if (gameObject.transform.name == "cover")
        {
            if (gameObject.transform.position.x > 8.77f)
            {
                if (gameObject.transform.position.y > -1.71f)
                {
                    if (gameObject.transform.position.x < 11.91f)
                    {
                        if (gameObject.transform.position.y < 1.52f)
                        {
                            Destroy(gameObject.GetComponent<s4_drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            gameObject.transform.parent = GameObject.Find("computer").transform;
                            gameObject.transform.localPosition = new Vector3(-0.08f, 0.05f, 0);
                            GameObject.Find("arrw4").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
                            GameObject.Find("arrw5").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
                            GameObject.Find("fixsound").GetComponent<AudioSource>().Play();

                            // finished receives the cover object itself.
                            GameObject.Find("s4_Testing").GetComponent<s4_Testing>().finished(gameObject);
                        }
                    }
                }
            }
        }
        // Raised on every drag frame, including one that ended in a snap.
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
        
    }

    /// <summary>
    /// Reached only while this component still exists, meaning the object was released away from
    /// every goal. Each branch resumes the paused tween, restores sort_ord and puts the object back
    /// at pos.
    /// </summary>
    void OnMouseUp()
    {
        Cursor.visible = true;
        if (gameObject.transform.tag == "parts")
        {
            string second_object = gameObject.transform.name + "a";
            // Clears the half-alpha hint on the paired target again.
            GameObject.Find(second_object).GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
            iTween.Resume(gameObject);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = sort_ord;
            gameObject.transform.position = pos;
        }
        if (gameObject.transform.name == "ram")
        {
            iTween.Resume(gameObject);

            // The inverse of the choice made in OnMouseDown: with rect2Check true, arrw2 is shown
            // and arrw1 hidden.
            if (GameManager.Instance.rect2Check)
            {
                GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
                GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            }
            else
            {
                GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
            }
            gameObject.GetComponent<tk2dSprite>().SortingOrder = sort_ord;
            gameObject.transform.position = pos;
        }
        if (gameObject.transform.name == "card")
        {
            iTween.Resume(gameObject);

            // For the card, the inverse of the press choice, driven by rect4Check.
            if (GameManager.Instance.rect4Check)
            {
                GameObject.Find("arrw3").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
                GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            }
            else
            {
                GameObject.Find("arrw3").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
            }
            gameObject.GetComponent<tk2dSprite>().SortingOrder = sort_ord;
            gameObject.transform.position = pos;
        }
        if (gameObject.transform.name == "cover")
        {
            iTween.Resume(gameObject);

            // Returns the arrows to their idle state, with arrw4 shown and arrw5 hidden, undoing
            // the press.
            GameObject.Find("arrw5").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
            GameObject.Find("arrw4").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);

            gameObject.GetComponent<tk2dSprite>().SortingOrder = sort_ord;
            gameObject.transform.position = pos;
        }
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }
}
