/*
 * Holds the ammo count and HUD texts; Awake stores the newest instance for the static Instance,
 * and SetAmmo subtracts used rounds before rewriting the ammo text.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level's HUD.
/// </summary>
public class GameManager : MonoBehaviour
{
	public static GameManager Instance
	{
		get
		{
			return instance;
		}
	}
	static GameManager instance = null;

	public int ammo;
	public Text ammoText;
	public Text lifeText;

	void Awake ()
	{
		instance = this;
	}

	public void SetAmmo (int used)
	{
		ammo -= used;
		ammoText.text = "Ammo: " + ammo;
	}

	public void SetLife (int life)
	{
		lifeText.text = "Life: " + life;
	}
}
