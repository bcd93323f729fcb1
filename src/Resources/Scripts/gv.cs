/*
 * A component with no fields and no behavior of its own.
 */
using UnityEngine;

[System.Serializable]
public class gv : MonoBehaviour {
}
