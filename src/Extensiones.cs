/*
 * Adds GetRandom, which picks a uniformly random element; an empty array throws.
 */
using UnityEngine;

public static class Extensiones
{
    public static T GetRandom<T>(this T[] arreglo)
    {
        return arreglo[Random.Range(0, arreglo.Length)];
    }
}
