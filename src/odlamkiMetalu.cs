/*
 * Randomises a pooled debris piece each time pool "P" spawns it: despawn delay, rotations,
 * velocity, the scales of two sprites and spin.
 */
using UnityEngine;

public class odlamkiMetalu : MonoBehaviour {
    public Transform ObiekDoRot;
    public Transform ObiekDoRot2;

    public tk2dSprite ObiekDoRotSprite;
    public tk2dSprite ObiekDoRotSprite2;

    public Rigidbody2D Rig;
	// Use this for initialization
	void Start () {
	
	}

    void OnSpawned()
    {

        PathologicalGames.PoolManager.Pools["P"].Despawn(transform, Random.Range(2.1f,6.4f));//each object is despawned after a random delay
        // The int overload excludes the upper bound, so angles run from -360 to 259.
        transform.localEulerAngles = new Vector3(0,0,Random.Range(-360,260));
        ObiekDoRot.localEulerAngles = new Vector3(0, 0, Random.Range(-360, 260));
        ObiekDoRot2.localEulerAngles = new Vector3(0, 0, Random.Range(-360, 260));
        Rig.velocity = new Vector2(Random.Range(-46,46),Random.Range(-16,16));

        // Each sprite gets its own uniform scale between 0.1 and 1.5.
        float sc = Random.Range(0.1f, 1.5f);
        ObiekDoRotSprite.scale = new Vector3(sc, sc,0);



        float sc2 = Random.Range(0.1f, 1.5f);
        ObiekDoRotSprite2.scale = new Vector3(sc2, sc2, 0);

        Rig.angularVelocity = Random.Range(-360, 260);

    }
}
