using UnityEngine;

/// <summary>
/// A tapped lever runs every Action on its GameObject.
/// </summary>
public class Lever : MonoBehaviour
{
	public void Activate()
	{
		Action[] actions = GetComponents<Action>();
		foreach(Action act in actions)
		{
			act.StartAction();
		}
	}
}
