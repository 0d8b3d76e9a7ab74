/*
 * Publishes this object's Canvas through a static field; RequireComponent guarantees the lookup in
 * Awake finds one.
 */
using UnityEngine;

[RequireComponent(typeof(Canvas))]
public class CurrentCanvas : MonoBehaviour
{
    public static Canvas instance;

    void Awake()
    {
        instance = GetComponent<Canvas>();
    }
}
