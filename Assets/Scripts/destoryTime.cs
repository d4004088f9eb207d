/*
 * Destroys this object destroyTime seconds (5 by default) after Start.
 */
using UnityEngine;

public class destoryTime : MonoBehaviour
{
    public float destroyTime = 5f;
    void Start()
    {
        Destroy(gameObject, destroyTime);
    }
}
