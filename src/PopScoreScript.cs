using UnityEngine;
using System.Collections;

public class PopScoreScript : MonoBehaviour
{
	private float speed = 1.1f;
	private float destroyTime = 0.75f;

	public PopScoreScript ()
	{
	}

	// Use this for initialization
	void Start ()
	{
		StartCoroutine (DestroyAfter (destroyTime));
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Scaling by frame time keeps the rise at 1.1 units per second whatever the frame rate, so
		// about 0.8 units before removal.
		transform.Translate (0f, Time.deltaTime * speed, 0f);
	}

	IEnumerator DestroyAfter (float seconds)
	{
		yield return new WaitForSeconds (seconds);

		Destroy (this.gameObject);
	}
}
