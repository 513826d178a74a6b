using UnityEngine;

public class poolingZiemia : MonoBehaviour
{
    public Transform trans;
    public Transform cel;

    public PoolTlo PoolTloSkr;
    // Use this for initialization
    void Start()
    {
        trans = transform;
    }

    // Update is called once per frame
    void Update()
    {
        // Once the ground reaches the marker cel, the marker moves 34 units ahead and one more
        // piece is spawned, e.g. 0, then 34, then 68.
        if (cel.position.x <= trans.position.x)
        {
            cel.position = new Vector3(cel.position.x + 34f, cel.position.y, cel.position.z);
            PoolTloSkr.Spamuj();
        }
    }
}
