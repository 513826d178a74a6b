// Stands in for 2D Toolkit's tk2dSpriteCollectionData: a sprite collection (src only names the type).
using UnityEngine;

public class tk2dSpriteCollectionData : MonoBehaviour
{
}
