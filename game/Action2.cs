using UnityEngine;

/// <summary>
/// Runs when a TouchObject's conditions fail.
/// </summary>
public abstract class Action2 : MonoBehaviour
{
	public abstract void StartAction();
}
