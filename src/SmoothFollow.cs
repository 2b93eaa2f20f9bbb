using UnityEngine;
public class SmoothFollow : MonoBehaviour {
	public Transform target;
	public float minDistance;
	private float saveTime;
	
	public float maxDistance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	void OnEnable()
	{
		// Restarting the clock here makes the pull-back from near to far start over each time the
		// component is enabled.
		saveTime=Time.time;
	}
	void LateUpdate () {
		if (!target)
			return;
		float wantedHeight = target.position.y + height;
		
		float currentHeight = transform.position.y;
		
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target.position;
		// Lerp clamps its factor to 0..1, so the offset grows over one second and then stays at
		// maxDistance. For example, min 2 and max 10 give 10 to 50 units back along world forward.
		transform.position -= 5f * Vector3.forward * Mathf.Lerp(minDistance, maxDistance, Time.time-saveTime);

		// Set the height of the camera
		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
		
		// Always look at the target
		transform.LookAt (target);
	}
}
