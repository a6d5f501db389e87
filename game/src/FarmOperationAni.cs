/*
 * Destroys the game object it is attached to when DestroyThis is called.
 */
using UnityEngine;

public class FarmOperationAni : MonoBehaviour
{
    public void DestroyThis()
    {
        Destroy(gameObject);
    }
}
