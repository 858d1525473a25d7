using UnityEngine;

/// <summary>
/// Turns the Spawner on (type 0) or off (any other type), through ChangeSpawn.
/// </summary>
public class SpawnAction : Action
{
	public Spawner spawner;
	public byte type;

	public override void StartAction()
	{
		spawner.ChangeSpawn(type);
	}
}
