/*
 * Keeps one background-sound object alive across scene loads, exposing it through a static
 * Instance and destroying any later copy in Awake.
 */
using UnityEngine;

public class BackGrounddSound_Script : MonoBehaviour {

    private static BackGrounddSound_Script instance = null;
    public static BackGrounddSound_Script Instance {
        get { return instance; }
    }
    void Awake() {
        if (instance != null && instance != this) {
            Destroy(this.gameObject);
            return;
        } else {
            instance = this;
        }
        // Reached only by the surviving instance, so one copy persists between scenes.
        DontDestroyOnLoad(this.gameObject);
    }

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
