using UnityEngine;
using UnityEngine.UI;

public class PausePlay : MonoBehaviour
{
    public GameObject LevelCompleteImage;
    public GameObject LevelPause;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void continuePlay()
    {
        // Restores normal game speed; any timeScale-driven updates and physics stay frozen until
        // this runs.
        Time.timeScale = 1;
        LevelPause.SetActive(false);
        // Both panels must be assigned, otherwise this throws.
        LevelCompleteImage.SetActive(false);
    }
}
