/*
 * Subtracts damage from life; destroys its object at zero or below.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
	public int life = 100;

	public void OnDamage (int damage)
	{
		life -= damage;
		if (life <= 0)
		{
			Destroy (gameObject);
		}
	}
}
