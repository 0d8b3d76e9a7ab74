/*
 * Holds one flag, tormenta, which Program and the tests poll during a storm.
 */
using UnityEngine;

public class ControlNave : MonoBehaviour
{
    public bool tormenta;
}
