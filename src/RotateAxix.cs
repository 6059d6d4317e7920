/*
 * Lets the user spin the object about Z by dragging it. The offset between the cursor and the
 * object's facing is recorded on mouse press.
 */
using UnityEngine;

public class RotateAxix : MonoBehaviour {
    float baseAngle;

   
    void OnMouseDown()
    {
        Debug.Log("123");
        Vector3 position = Camera.main.WorldToScreenPoint(transform.position);
        Vector3 mousepostion = Input.mousePosition - position;
        baseAngle = Mathf.Atan2(mousepostion.y, mousepostion.x) * Mathf.Rad2Deg;
        // Subtracting the current facing keeps the grab offset. With the cursor at 90° and the
        // right axis at 30°, baseAngle is 60, so dragging to 120° sets a 60° rotation.
        baseAngle = baseAngle - Mathf.Atan2(transform.right.y, transform.right.x) * Mathf.Rad2Deg;
    }    

    void OnMouseDrag()
    {
        Vector3 position = Camera.main.WorldToScreenPoint(transform.position);
        Vector3 mousepostion = Input.mousePosition - position;
        float deltaAngle = Mathf.Atan2(mousepostion.y,mousepostion.x) * Mathf.Rad2Deg - baseAngle;
        transform.rotation = Quaternion.AngleAxis(deltaAngle, Vector3.forward);
    }

    void Update()
    {
    }
}
