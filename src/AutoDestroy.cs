/*
 * Destroys its own game object four seconds after its first frame.
 */
using UnityEngine;

public class AutoDestroy : MonoBehaviour
{
    void Start()
    {
        Destroy(gameObject, 4.0f);
    }
}
