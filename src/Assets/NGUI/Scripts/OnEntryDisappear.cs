/*
 * Declares a callback type that takes a single Vector3 position.
 */
using UnityEngine;

public delegate void OnEntryDisappear(Vector3 pos);
