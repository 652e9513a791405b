/*
 * Enumerates who drives a vehicle; Empty comes first, so it is the default value.
 */
using UnityEngine;

public enum CarMode
{
	Empty,
	Player,
	AICar,
	AiBike
}
