/*
 * Scatters a set of rigidbody pieces each time it is spawned. Awake records each piece's local
 * position and rotation. OnSpawned restores those, zeroes velocities and pushes every piece away
 * from a point 7 units below Master.instance.MiejsceBoom, then despawns later.
 */
using UnityEngine;
using System.Collections;
using PathologicalGames;

public class skrWrog : MonoBehaviour {

    public Rigidbody2D[] elementy;
    public Vector3[] lokalPoz;
    public Quaternion[] lokalRot;
    int liczba;
    void Awake()
    {
        // Both arrays are rebuilt here, replacing any inspector values, and their indices match
        // elementy.
        lokalPoz = new Vector3[elementy.Length];
        lokalRot = new Quaternion[elementy.Length];
        liczba = 0;
        foreach (Rigidbody2D element in elementy)
        {
            lokalPoz[liczba] = element.transform.localPosition;
            lokalRot[liczba] = element.transform.localRotation;
            liczba++;
        }
    }
	void OnSpawned ()
    {
        liczba = 0;
        Vector3 Bom = Master.instance.MiejsceBoom;
        Bom = new Vector3(Bom.x, Bom.y-7f, Bom.z);
        foreach (Rigidbody2D element in elementy)
        {
            element.transform.localPosition = lokalPoz[liczba];
            element.transform.localRotation = lokalRot[liczba];
            element.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
            liczba++;
            // Computed after the reset above, so the push starts from the restored position.
            Vector3 direction = Bom - element.transform.position;
            float odl = Vector3.Distance(Bom, element.transform.position);
            // Negating the distance turns the force away from the point, and farther pieces are
            // pushed harder. At 2 units with a roll of 100 the force is 200; the roll ranges from
            // 20 to 299.
            Vector3 ostatecznyVect = direction.normalized * (-odl * UnityEngine.Random.Range(20, 300));
            element.AddForce(ostatecznyVect);
        }
        StartCoroutine(poczkaj());
    }
    IEnumerator poczkaj()
    {
        // Returns to pool "P", which the truck and the saucer spawn it from, ten seconds after spawn.
        yield return new WaitForSeconds(10f);
        PoolManager.Pools["P"].Despawn(transform);
    }
}
