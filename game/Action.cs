using UnityEngine;

/// <summary>
/// Runs when a TouchObject's conditions pass, a Lever is tapped, a TriggerObject is entered or the
/// mosaic is solved.
/// </summary>
public abstract class Action : MonoBehaviour
{
	public abstract void StartAction();
}
