/*
 * Drag-and-drop for the s5 scene: a pressed sprite follows the pointer and either snaps into place
 * or returns to where Start found it. Objects tagged "pcs" are matched to a target named with an
 * extra "a", and the object named "box" to a fixed area of the scene. A match destroys this
 * component and the collider, so OnMouseUp no longer resets the object, and reports to the
 * s5_Packing object through nextobj or finished.
 */
using UnityEngine;
[RequireComponent(typeof(BoxCollider))]
public class s5_drag : MonoBehaviour
{
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;
    Vector3 screenPoint;
    Vector3 offset;
    public Vector3 pos;
    public int sort_ord;

    // Use this for initialization
    void Start()
    {       
        pos = gameObject.transform.position;
        sort_ord = gameObject.GetComponent<tk2dSprite>().SortingOrder;
        
    }

    /// <summary>
    /// Same open-box test as in the other drag scripts, but with a ±1.0 tolerance. Example: a
    /// target at (0, 0) accepts a piece at (0.9, -0.9) but not one at (1.0, 0).
    /// </summary>
    void place_sprites(string first_object, string second_object)
    {
        if (GameObject.Find(first_object).transform.position.x > GameObject.Find(second_object).transform.position.x - 1.0f)
        {
            if (GameObject.Find(first_object).transform.position.y > GameObject.Find(second_object).transform.position.y - 1.0f)
            {
                if (GameObject.Find(first_object).transform.position.x < GameObject.Find(second_object).transform.position.x + 1.0f)
                {
                    if (GameObject.Find(first_object).transform.position.y < GameObject.Find(second_object).transform.position.y + 1.0f)
                    {
                        Destroy(GameObject.Find(first_object).GetComponent<s5_drag>());
                        Destroy(GameObject.Find(first_object).GetComponent<BoxCollider>());
                        Destroy(GameObject.Find(first_object).GetComponent<ScaleBtnEffect>());
                        iTween.Stop(GameObject.Find(first_object));
                        // The revealed target becomes a child of box and from then on follows
                        // box's transform.
                        GameObject.Find(second_object).transform.parent = GameObject.Find("box").transform;
                        GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
                        // Picks one of voice1 to voice4, because the int upper bound is exclusive.
                        GameObject.Find("voice" + Random.Range(1, 5)).GetComponent<AudioSource>().Play();
                        GameObject.Find(first_object).GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
                        GameObject.Find(second_object).GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                        GameObject.Find("s5_Packing").GetComponent<s5_Packing>().nextobj();
                    }
                }
            }
        }
    }

    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // Pieces show the single arrw hint and the box shows arrw1. Both are lifted to order 60,
        // and their iTween is paused until release.
        if (gameObject.transform.tag == "pcs")
        {
            GameObject.Find("downsound").GetComponent<AudioSource>().Play();
            iTween.Pause(gameObject);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
            GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        }
        
        if (gameObject.transform.name == "box")
        {
                GameObject.Find("downsound").GetComponent<AudioSource>().Play();
                iTween.Pause(gameObject);
                gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
            GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        }
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);

        // Checked on every drag frame, so a piece snaps as soon as it enters its target box.
        if (gameObject.transform.tag == "pcs")
        {
            place_sprites(gameObject.transform.name, gameObject.transform.name + "a");
        }

        // The box goal is the open rectangle 1.19 < x < 5.57 and -0.93 < y < 1.9 and has no flag.
        // It succeeds a single time because this component is destroyed on success.
        if (gameObject.transform.name == "box")
        {
            if (gameObject.transform.position.x > 1.19f)
            {
                if (gameObject.transform.position.y > -0.93f)
                {
                    if (gameObject.transform.position.x < 5.57f)
                    {
                        if (gameObject.transform.position.y < 1.9f)
                        {
                            Destroy(gameObject.GetComponent<s5_drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            // Parented to truck at a fixed local spot and drawn at order 15
                            // instead of the drag layer.
                            gameObject.transform.parent = GameObject.Find("truck").transform;
                            gameObject.transform.localPosition = new Vector3(-2.2f, 1.79f, 0);
                            gameObject.GetComponent<tk2dSprite>().SortingOrder = 15;
                            // shine is repositioned before it plays, so the particle burst starts
                            // from the new spot.
                            GameObject.Find("shine").transform.localPosition = new Vector3(2.94f, 0.38f, 0f);
                            GameObject.Find("shine").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("welldone").GetComponent<AudioSource>().Play();
                            GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);

                            GameObject.Find("s5_Packing").GetComponent<s5_Packing>().finished(gameObject);
                        }
                    }
                }
            }
        }

        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }

   
    /// <summary>
    /// Runs only when the press ended away from any goal: it clears the hint arrow, resumes the
    /// tween, and restores the home position and sort order.
    /// </summary>
    void OnMouseUp()
    {
        Cursor.visible = true;
        if (gameObject.transform.tag == "pcs")
        {
            iTween.Resume(gameObject);
            GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = sort_ord;
            gameObject.transform.position = pos;
        }
        if (gameObject.transform.name == "box")
        {
            iTween.Resume(gameObject);
            GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = sort_ord;
            gameObject.transform.position = pos;
        }         
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }

    }
}
