using UnityEngine;
using System.Collections;

public class Interaction : MonoBehaviour {
	public float intDelay;
	RaycastHit hit;
	Ray ray;
	LayerMask layerMask;
	Crosshair crosshair;

	// Use this for initialization
	void Start () {
		layerMask = 256;
		crosshair = this.GetComponent<Crosshair>();
	}

	/// <summary>
	/// Runs every frame, so it needs a Crosshair on this same object.
	/// </summary>
	void Update() {
		ray = new Ray (this.transform.position, this.transform.forward);
		if(Physics.Raycast (ray, out hit, 10, layerMask)) {

			// change crosshair
			crosshair.interactionDetected();
			// start interaction action when appropriate
			if(Input.GetButtonDown ("Fire2")) {
				// Each press starts its own coroutine, so presses within the delay interact
				// repeatedly.
				StartCoroutine (InteractionDelay(intDelay));
			}
		} else {
			// revert crosshair to normal
			crosshair.interactionFinished();
		}
		
		// draw a debugging ray.
		Debug.DrawRay(this.transform.position, this.transform.forward * 10, Color.green);
	}

	public void Teleport(Transform point) {
		// Moves the parent, so the whole rig follows.
		this.transform.parent.position = point.position;
	}
	// wait a little so that we actually see something happening...
	IEnumerator InteractionDelay(float delay) {
		Transform target = hit.transform;
		float t = 0;
		while(t<delay) {
			yield return null;
			t += Time.deltaTime;
		}

		// target is the one hit at the press, not the latest raycast.
		IWatchable<Interaction> activate = target.GetComponent (typeof(IWatchable<Interaction>)) as IWatchable<Interaction>;
		if (activate != null) {
			activate.interact (this);
		}
	}
}
