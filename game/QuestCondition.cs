using UnityEngine;

/// <summary>
/// Passes once the quest is completed.
/// </summary>
public class QuestCondition : Condition
{
	public QuestManager questMaster;
	public int questId;

	public override bool check()
	{
		return questMaster.isQuestCompleted(questId);
	}
}
