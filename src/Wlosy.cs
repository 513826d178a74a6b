/*
 * Turns each of the first nine hair objects on only when its EquipItems entry equals 2. Both
 * arrays need nine entries.
 */
using UnityEngine;

public class Wlosy : MonoBehaviour
{

    public GameObject[] Obj_Wlosy;
    void Start()
    {
        for (int i = 0; i < 9; i++)
        {
            if (StoreManager.instance.EquipItems[i] == 2)
            {
                Obj_Wlosy[i].SetActive(true);
            }
            else { Obj_Wlosy[i].SetActive(false); }
        }
    }
}
