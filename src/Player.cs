/*
 * Runs the first-person player: Start puts the main camera at the player's position raised by the
 * camera height, loads saved level data and activates the gun chosen by the unlocked weapon level.
 * While life is above zero, Update calls Shoot whenever the static shoot flag is set. Shoot fires
 * on a cooldown, casts a ray, spawns effects and damages any enemy hit. OnDamage lowers the shared
 * life and reports it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour
{
	public Transform m_transform;
	private Transform m_camTransform;
	private Transform m_muzzlepoint;
	public LayerMask m_layer;
	public Transform m_fx;
	public Transform m_wall_fx;
	public AudioClip m_audio;
	private ParticleEmitter gunFire;
	public GameObject blood;
	
	public GameObject [] m_Guns;
	
	public float m_movSpeed = 3;
	public float m_gravity = 2;
	private float m_camHeight = 0.5f;
	
	public GameObject cartridgeEffect;
	public GameObject[] cartridgeEffectPlace;
	public GameObject impactEffect;
	public GameObject muzzleEffect;
	public GameObject [] muzzleEffectPlace;
	
	private float m_shootTimer;
	public static bool shootButtonClick = false;
	
	void Start()
	{
		m_transform = transform;
		m_camTransform = Camera.main.transform;
		
		Vector3 pos = m_transform.position ;
		pos.y += m_camHeight ;
		
		m_camTransform.position = pos;
		m_camTransform.rotation = m_transform.rotation;
		LevelScore.loadFromPlayerDataFile () ;
		LevelScore.loadToCurrentFromPlayerData () ;
		
		Screen.lockCursor = true;
		
		// The unlocked weapon level indexes m_Guns, muzzleEffectPlace and cartridgeEffectPlace
		// alike, so each needs an entry at that index, and it is read only after the two load
		// calls above.
		m_Guns[LevelScore.getLevelWeaponUnlocked()].SetActive(true);
		m_muzzlepoint = m_Guns[LevelScore.getLevelWeaponUnlocked()].transform.Find("muzzlepoint").transform;
	}
	
	public void Shoot()
	{
		// The timer starts at zero, so the first shot fires at once; after a shot it restarts at
		// 0.1, which at 60 fps is about six frames.
		m_shootTimer -= Time.deltaTime;
		
		if(m_shootTimer <= 0)
		{
			Screen.lockCursor = true;
			
			m_shootTimer = 0.1f ;
			
			m_Guns[LevelScore.getLevelWeaponUnlocked()].GetComponent<AudioSource>().Play();
			
			GameManager.Instance.SetAmmo(1);
			
			RaycastHit hit ;
			// The ray starts at the muzzle but follows the camera's forward, reaching 100 units
			// against m_layer only.
			bool result = Physics.Raycast(m_muzzlepoint.position,m_camTransform.TransformDirection(Vector3.forward),out hit,100,m_layer) ;
			
			GameObject muzzle = Instantiate(muzzleEffect,muzzleEffectPlace[LevelScore.getLevelWeaponUnlocked()].transform.position,muzzleEffectPlace[LevelScore.getLevelWeaponUnlocked()].transform.rotation);
			muzzle.transform.parent = muzzleEffectPlace[LevelScore.getLevelWeaponUnlocked()].transform;
			Instantiate(cartridgeEffect, cartridgeEffectPlace[LevelScore.getLevelWeaponUnlocked()].transform.position,cartridgeEffectPlace[LevelScore.getLevelWeaponUnlocked()].transform.rotation);
			
			if(result)
			{
				if(hit.transform.tag.CompareTo("enemy") == 0) 
				{
					Enemy enemy = hit.transform.GetComponent<Enemy>();
					enemy.OnDamage(LevelDetails.gunBulletDestroyStrength);
					Instantiate(blood,hit.point,hit.transform.rotation); 
				}else{
					Instantiate(impactEffect,hit.point, hit.transform.rotation);
				}
			}
			// The flag clears only on a fired shot, so during cooldown Update keeps retrying until
			// the timer runs out.
			shootButtonClick = false;
		}
	}
	
	void Update()
	{
		if(LevelDetails.playerLife <= 0)
		{
			return ;
		}

		if(shootButtonClick)
		{
			Shoot();
		}
	}
	public void OnDamage(int damage)
	{
		LevelDetails.playerLife -= damage ;
		GameManager.Instance.SetLife(LevelDetails.playerLife) ;
		// At zero or below the cursor is freed, and Update stops calling Shoot.
		if(LevelDetails.playerLife <= 0)
		{
			Screen.lockCursor = false ;
		}
	}
}
