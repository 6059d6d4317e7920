using UnityEngine;

/// <summary>
/// scene7's draggable part. It follows the pointer while dragged; released within reach of its
/// place "item"+count+"a" it snaps there, stops being draggable and hands the flow back to scene7.
/// Released anywhere else it stays where it was dropped and can be dragged again.
/// </summary>
public class drag7 : MonoBehaviour {
	Vector3 offset;

	void OnMouseDown()
	{
		offset = transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}

	void OnMouseDrag()
	{
		Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition) + offset;
		transform.position = new Vector3(point.x, point.y, transform.position.z);
	}

	void OnMouseUp()
	{
		Transform place = GameObject.Find("item"+GameManager.Instance.count+"a").transform;
		if (Vector2.Distance(transform.position, place.position) <= 1f)
		{
			transform.position = new Vector3(place.position.x, place.position.y, transform.position.z);
			Destroy(this);
			placed(GameObject.Find("scene7").GetComponent<scene7>());
		}
	}

	/// <summary>
	/// Parts 1 to 8 bring the next part; parts 9 to 12 bring the wrench.
	/// </summary>
	protected virtual void placed(scene7 scene)
	{
		if (GameManager.Instance.count <= 8) scene.step14();
		else scene.step18();
	}
}
