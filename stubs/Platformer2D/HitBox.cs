// Stands in for the platformer kit's HitBox, which src/PlatformerTypes.cs (IEnemy) names.
using UnityEngine;

public class HitBox : MonoBehaviour
{
}
