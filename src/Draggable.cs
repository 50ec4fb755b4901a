/*
 * Drags a sprite with the mouse and drops it onto the object named after it plus "h". Update
 * follows the offset recorded in OnMouseDown; OnMouseUp either settles the sprite near that object
 * and reports to GameController, or Update returns it to its start.
 */
using UnityEngine;

public class Draggable : MonoBehaviour
{
    Camera camera;
    Collider2D myCollider;
    Collider2D hCollider;
    SpriteRenderer spriteRenderer;
    Vector3? startMousePos;
    Vector3 startPosition;

    void OnEnable() {
        camera = Camera.main;
        startPosition = transform.position;
        spriteRenderer = GetComponent<SpriteRenderer>();
        hCollider = GameObject.Find(gameObject.name + "h")?.GetComponent<Collider2D>();
        myCollider = GetComponent<Collider2D>();
    }
    void OnMouseDown() {
        transform.localScale *= 1.15f;
        spriteRenderer.sortingOrder = 10;
        if (camera != null) {
            startMousePos = camera.ScreenToWorldPoint(Input.mousePosition);
        }
    }
    void OnMouseUp() {
        transform.localScale /= 1.15f;
        spriteRenderer.sortingOrder = -10;
        startMousePos = null;
        if (Physics2D.IsTouching(hCollider, myCollider)) {
            var slotPos = hCollider.transform.position;
            var delta = slotPos - transform.position;
            transform.position += delta * 0.85f;
            GameController.AddSuccess(slotPos);
            transform.localScale *= 1.5f;
            // Removes only this component, so the placed sprite stays put and can't be dragged
            // again.
            Destroy(this);
            Debug.Log("Success");
        }        
        else
            Debug.Log("Failure");
    }
    void Update()
    {
        if (!startMousePos.HasValue || camera == null)
        {
            transform.position = startPosition;
            return;
        }
        // Adds the mouse's world movement since the press, so a 2-unit drag right moves the sprite
        // 2 units right of its start.
        transform.position = startPosition + camera.ScreenToWorldPoint(Input.mousePosition) - startMousePos.Value;
    }
}
