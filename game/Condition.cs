using UnityEngine;

/// <summary>
/// What TouchObject asks before it acts: every Condition must pass.
/// </summary>
public abstract class Condition : MonoBehaviour
{
	public abstract bool check();
}
