/*
 * Pooled trigger that, on each spawn, grows from StartSize to the size Master supplies and then
 * despawns itself to pool "P". While present, it reports non-trigger layer-16 colliders to Master
 * by their 2D position. It also hides layer-17 and layer-23 objects and spawns scraps where they
 * were, with a shard sound picked from three clips.
 */
using UnityEngine;


public class wDolRozp : MonoBehaviour 
{
	public float StartSize;
	public float EndSize;
	public float timee;
	Transform trans;
    GoTween _tween;


	// Use this for initialization
	void OnSpawned () 
	{
        // A reused instance may still be running its last tween; destroying it stops that tween so
        // it cannot finish and despawn the new spawn.
        if (_tween != null)
            _tween.destroy();


        // Any inspector value of EndSize is overwritten on every spawn.
        EndSize = Master.instance.wDolSkala;
        transform.localScale = new Vector3(StartSize, StartSize, StartSize);
        Go.defaultEaseType = GoEaseType.QuadOut;
        _tween = Go.to(trans.transform, timee, new GoTweenConfig().scale(EndSize).onComplete(c => KoniecSkalowania()));

	}
    void KoniecSkalowania() {
        PathologicalGames.PoolManager.Pools["P"].Despawn(trans);
    }
	
	
	void Awake () 
	{
		// Cached here because OnSpawned relies on trans for both the tween and the despawn.
		trans = transform;
	}
	void OnTriggerEnter2D(Collider2D other)
	{
        if (other != null && other.gameObject.layer == 16 && !other.isTrigger)
        {
                Master.instance.wDolKolWylacz(new Vector2(other.transform.position.x, other.transform.position.y));
        }
        else if(other != null && other.gameObject.layer == 17) {
             other.gameObject.SetActive(false);
             Master.instance.SpamujSkr(other.transform.position);
            AudioManager.instance.AudioRandom(Master.instance.Audio_Odlamki[0], Master.instance.Audio_Odlamki[1], Master.instance.Audio_Odlamki[2], 1, 1f);
        }
        else if (other != null && other.gameObject.layer == 23)
        {
            Master.instance.SpamujSkr(other.transform.position);
            other.gameObject.SetActive( false);

            AudioManager.instance.AudioRandom(Master.instance.Audio_Odlamki[0], Master.instance.Audio_Odlamki[1], Master.instance.Audio_Odlamki[2], 1, 1f);
        }
    }


}
