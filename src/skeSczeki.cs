/*
 * Handles the animation events of the eating sequence. When eating ends, it either sets off an
 * explosion sound with smoke and debris at Target or, when bylMebel is set, sends Dostalem with
 * 50000 to the object being eaten. The other handlers play Audio_Ryki clips by index with a
 * randomized second argument, and Koniec takes 100 from Master's Life.
 */
using UnityEngine;
using PathologicalGames;

public class skeSczeki : MonoBehaviour
{
    public Godzilla GodzilaSkr;
    public Transform Target;
    void Start()
    {

    }
    void KoniecZjadania()
    {
        GodzilaSkr.KoniecZjadania();

        // Read after GodzilaSkr.KoniecZjadania() has run, so it sees whatever state that call
        // leaves.
        if (!GodzilaSkr.bylMebel)
        {
            AudioManager.instance.Audio2S(Master.instance.Audio_Explo, UnityEngine.Random.Range(0.79f, 1.14f), 1f);
            PoolManager.Pools["P"].Spawn(Master.instance.PartikleDymPuff, Target.position, Quaternion.identity);
            PoolManager.Pools["P"].Spawn(Master.instance.SkrawiPArtikle, Target.position, Quaternion.identity);
        }
        else
        {
            GodzilaSkr.tocoZjadam.gameObject.SendMessage("Dostalem", 50000);
        }
    }
    void SOtwiera()
    {
        // These handlers use indices 0 to 5 of Audio_Ryki, so that array needs at least six
        // entries.
        AudioManager.instance.Audio3S(Master.instance.Audio_Ryki[1], UnityEngine.Random.Range(0.79f, 1.14f), 1f);
    }
    void SZamyka()
    {
        AudioManager.instance.Audio2S(Master.instance.Audio_Ryki[2], UnityEngine.Random.Range(0.79f, 1.14f), 1f);
    }
    void Podnosi()
    {
        AudioManager.instance.Audio3S(Master.instance.Audio_Ryki[3], UnityEngine.Random.Range(0.79f, 1.14f), .7f);
    }
    void Ryk()
    {
        AudioManager.instance.Audio3S(Master.instance.Audio_Ryki[0], UnityEngine.Random.Range(0.79f, 0.954f), 0.7f);
    }
    void Bekniecie()
    {
        AudioManager.instance.Audio2S(Master.instance.Audio_Ryki[4], UnityEngine.Random.Range(0.79f, 0.84f), 1f);
    }
    void Ciamanie()
    {
        AudioManager.instance.Audio2S(Master.instance.Audio_Ryki[5], UnityEngine.Random.Range(0.79f, 1.14f), 1f);
    }
    void Koniec()
    {
        Master.instance.Life -= 100f;
    }
}
