using UnityEngine;

public class LookManager : MonoBehaviour, IWatchable<Interaction> {
	public Transform targetPoint;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Teleport reads targetPoint, so it must be assigned.
	/// </summary>
	public void interact(Interaction player) {
		player.Teleport(targetPoint);
	}
}
