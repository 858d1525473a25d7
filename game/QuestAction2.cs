using UnityEngine;

/// <summary>
/// Starts the quest that opens a touched thing that is not yet open.
/// </summary>
public class QuestAction2 : Action2
{
	public QuestManager questMaster;
	public int questId;

	public override void StartAction()
	{
		questMaster.startQuest(questId);
	}
}
