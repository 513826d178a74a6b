/*
 * On wake, tints the renderer's first material with KolorBg and, if a second exists, the second
 * with KolorEdge.
 */
using UnityEngine;

public class colorTer : MonoBehaviour
{

    public Color KolorEdge = Color.white;
    public Color KolorBg = Color.black;

   void Awake()
   {
       if(GetComponent<Renderer>().materials.Length>1)
       GetComponent<Renderer>().materials[1].color = KolorEdge;

       GetComponent<Renderer>().materials[0].color = KolorBg;
   }
}
