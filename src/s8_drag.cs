/*
 * Drag-and-drop for objects tagged "stands" in the s8 scene. Each stand is paired with a target
 * named with an extra "a", shown at half alpha while the stand is held, and the stand snaps when
 * its centre comes within 0.5 of the target on both axes. On a snap the stand disappears, the
 * target turns opaque, both hint arrows hide and s8_ScreenFix.nextobj is called. Otherwise release
 * returns the stand to the position and order captured in Start.
 */
using UnityEngine;
[RequireComponent(typeof(BoxCollider))]
public class s8_drag : MonoBehaviour
{
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;
    Vector3 screenPoint;
    Vector3 offset;
    public Vector3 pos;
    public int sort_ord;

    // Use this for initialization
    void Start ()
    {
        pos = gameObject.transform.position;
        sort_ord = gameObject.GetComponent<tk2dSprite>().SortingOrder;
    }

    /// <summary>
    /// Open box of ±0.5: a target at (1, 1) accepts (1.4, 0.6) but rejects (1.5, 1).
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
                        // Destroying the script and collider ends mouse input on the stand, so
                        // OnMouseUp will not move it back.
                        Destroy(GameObject.Find(first_object).GetComponent<s8_drag>());
                        Destroy(GameObject.Find(first_object).GetComponent<BoxCollider>());
                        Destroy(GameObject.Find(first_object).GetComponent<ScaleBtnEffect>());
                        iTween.Stop(GameObject.Find(first_object));
                        GameObject.Find("shine").GetComponent<ParticleSystem>().Play();
                        GameObject.Find("welldone").GetComponent<AudioSource>().Play();
                        GameObject.Find(first_object).GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
                        GameObject.Find(second_object).GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                        GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
                        GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);

                        GameObject.Find("s8_ScreenFix").GetComponent<s8_ScreenFix>().nextobj();
                    }
                }
            }
        }
    }

    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // The press sound plays for any object carrying this script, whatever its tag.
        GameObject.Find("downsound").GetComponent<AudioSource>().Play();
        if (gameObject.transform.tag == "stands")
        {
            string second_object = gameObject.transform.name + "a";
            GameObject.Find(second_object).GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
            // An arrwCheck above 1 selects arrw2, otherwise arrw1; e.g. 2 shows arrw2, while 1 or
            // 0 show arrw1. OnMouseUp picks which arrow to hide with the same test.
            if (GameManager.Instance.arrwCheck > 1)
            {
                GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            }
            else
            {
                GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            }
            iTween.Pause(gameObject);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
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

        // Tested on every drag frame, so the stand snaps before release.
        if (gameObject.transform.tag == "stands")
        {
            place_sprites(gameObject.transform.name, gameObject.transform.name + "a");
        }
        
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }

    /// <summary>
    /// Reached only if no snap happened: it hides the half-alpha target and the arrow, resumes the
    /// tween and restores the home values.
    /// </summary>
    void OnMouseUp()
    {
        Cursor.visible = true;
        if (gameObject.transform.tag == "stands")
        {
            string second_object = gameObject.transform.name + "a";
            GameObject.Find(second_object).GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
            iTween.Resume(gameObject);
            if (GameManager.Instance.arrwCheck > 1)
            {
                GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
            }
            else
            {
                GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
            }
            gameObject.GetComponent<tk2dSprite>().SortingOrder = sort_ord;
            gameObject.transform.position = pos;
        }
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }
}
