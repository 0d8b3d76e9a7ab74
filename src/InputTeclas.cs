/*
 * An empty component; the tests only toggle its enabled flag.
 */
using UnityEngine;

public class InputTeclas : MonoBehaviour {
}
