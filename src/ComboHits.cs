using UnityEngine;

public class ComboHits : MonoBehaviour {

    public UILabel Liczba;
    public Transform TargetHit;

    public Vector3 Target;

    public Camera worldCamera;
    public Camera guiCamera;
    public Transform trans;

    // Use this for initialization
    void Start () {
		
	}
	
    void LateUpdate()
    {
    }

	// Update is called once per frame
	void Update () {
        
    }

    /// <summary>
    /// Copies the position into Target without moving the transform or changing the label.
    /// </summary>
    public void Ustaw(Vector3 poz)
    {
        Target = poz;
    }
}
