/*
 * Lets the player drag an object with the mouse, then snaps it back to where it started on
 * release. OnMouseDown records the offset between the object and the cursor's world point and
 * saves the start position in the shared GameManager. OnMouseDrag moves the object by that offset,
 * and OnMouseUp restores the saved position. Each phase raises a matching event for any
 * subscribers. Objects tagged jel_tag, or named close_packet, spanch, lipstick or eyelush, get
 * extra sprite, particle or collider changes on press, and release reverses them.
 */
using UnityEngine;
using System;

/// <summary>
/// Mouse callbacks need a collider, and the name-specific branches below resize this BoxCollider
/// directly.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
 public event Action ActionDownEvent;
 
 public event Action ActionMoveEvent;
 
 public event Action ActionUpEvent;

 private Vector3 screenPoint;
 private Vector3 offset;

 void OnMouseDown()
 {
  // The offset keeps the grabbed point under the cursor, so the object does not jump to the cursor
  // on the first drag frame.
  offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
  // The start position sits in the singleton, so only one pending position exists at a time.
  // OnMouseUp reads it back.
  GameManager.Instance.old_position = gameObject.transform.position;
  Cursor.visible = true;
  
  // Events with no subscribers are null, so each raise is guarded.
  if (ActionDownEvent != null)
  {
   ActionDownEvent();
  }

  if(gameObject.tag == "jel_tag")
  {
     // Held jelly is drawn at order 101. Release puts it back to 60.
     gameObject.GetComponent<SpriteRenderer>().sortingOrder = 101;
     GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = true;
  }

  if(gameObject.transform.name == "close_packet")
  {
    // While held, the closed packet sprite is swapped for the open one and the seed particles
    // play. Release undoes all three.
    GameObject.Find("close_packet").GetComponent<SpriteRenderer>().enabled = false;

    GameObject.Find("open_packet").GetComponent<SpriteRenderer>().enabled = true;

    GameObject.Find("seed_particles").GetComponent<ParticleSystem>().Play();
    
  }

  if(gameObject.transform.name == "spanch")
  {
    // While dragged, the collider shrinks to a smaller region. OnMouseUp restores the larger box.
    // The Vector2 values become Vector3 with z = 0.
    gameObject.GetComponent<BoxCollider>().center = new Vector2(0f, 0.1434749f);
    gameObject.GetComponent<BoxCollider>().size = new Vector2(0.5955317f, 0.2464657f);
  }

  if(gameObject.transform.name == "lipstick")
  {
    gameObject.GetComponent<BoxCollider>().center = new Vector2(-0.008451306f, 0.8935114f);
    gameObject.GetComponent<BoxCollider>().size = new Vector2(0.3532297f, 0.5435213f);
  }

  if(gameObject.transform.name == "eyelush")
  {
    gameObject.GetComponent<BoxCollider>().center = new Vector2(0.01711921f, -0.6055711f);
    gameObject.GetComponent<BoxCollider>().size = new Vector2(0.09866193f, 0.365047f);
  }
 }

 void OnMouseDrag()
 {
  
  var curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
  // The saved offset is added back, so the object keeps its original distance from the cursor.
  var curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
  transform.position = curPosition;
  if (ActionMoveEvent != null)
  {
   ActionMoveEvent();
  }
 }

 void OnMouseUp()
 {
  // The object always returns to the position saved on press, wherever it was dropped.
  gameObject.transform.position = GameManager.Instance.old_position;
  Cursor.visible = true;
  if (ActionUpEvent != null)
  {
   ActionUpEvent();
  }

  if(gameObject.tag == "jel_tag")
  {
     gameObject.GetComponent<SpriteRenderer>().sortingOrder = 60;
     GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = false;
  }

  if(gameObject.transform.name == "close_packet")
  {
    GameObject.Find("close_packet").GetComponent<SpriteRenderer>().enabled = true;

    GameObject.Find("open_packet").GetComponent<SpriteRenderer>().enabled = false;

    GameObject.Find("seed_particles").GetComponent<ParticleSystem>().Stop();
  }

  if(gameObject.transform.name == "spanch")
  {
    // Restores the collider to its larger size at rest.
    gameObject.GetComponent<BoxCollider>().center = new Vector2(0f, 0f);
    gameObject.GetComponent<BoxCollider>().size = new Vector2(1.235994f, 0.7811129f);
  }

  if(gameObject.transform.name == "lipstick")
  {
    gameObject.GetComponent<BoxCollider>().center = new Vector2(-0.02753435f, -0.03599563f);
    gameObject.GetComponent<BoxCollider>().size = new Vector2(0.7730567f, 2.50412f);
  }

  if(gameObject.transform.name == "eyelush")
  {
    gameObject.GetComponent<BoxCollider>().center = new Vector2(-0.01873282f, -0.02441367f);
    gameObject.GetComponent<BoxCollider>().size = new Vector2(0.2921063f, 1.751997f);
  }
 }
}
