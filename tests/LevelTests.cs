using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
	const string tap = "click 960 540";
	static readonly string[] startQuest = { "move 20 0 0", tap };
	static readonly string[] takePieces = { "move 10 0 0", tap, "move 12 0 0", tap };

	public LevelTests()
	{
		Program.start(2);
	}

	static void openMosaic()
	{
		run(startQuest);
		run(takePieces);
		run(startQuest);
	}

	/// <summary>Drags a piece from where it is drawn to a cell's centre, moved by offset pixels.</summary>
	static void drag(int piece, int cell, int offset = 0)
	{
		Match at = Regex.Match(string.Join("\n", GUI.drawn), "texture piece" + piece + @" (\d+),(\d+) ");
		int x = int.Parse(at.Groups[1].Value) + 135, y = int.Parse(at.Groups[2].Value) + 135;
		run("drag " + x + " " + y + " " + (cell % 4 * 270 + 135 + offset) + " " + (cell / 4 * 270 + 135 + offset));
	}

	[Fact]
	public void tapTakesTheThingAheadIntoTheInventory()
	{
		run("drag 960 540 1000 500");
		Assert.Equal("key", find<InventoryManager>("InventoryMaster").items.Single());
		Assert.Null(GameObject.Find("key"));
	}

	[Fact]
	public void dragsMissesFarThingsAndPausesTakeNothing()
	{
		run("drag 960 540 1010 540", "click 960 100", "move 0 0 -3", tap, "move 0 0 0", "key escape", tap);
		Assert.Empty(find<InventoryManager>("InventoryMaster").items);
		run("key escape", tap);
		Assert.Single(find<InventoryManager>("InventoryMaster").items);
	}

	[Fact]
	public void questStartsOnceAndCompletesWithItsPieces()
	{
		run(startQuest);
		Assert.NotNull(GameObject.Find("piece1"));
		Assert.True(shows("label \"Mosaic pieces: 0/2\""));
		run("move 10 0 0", tap, "move 20 0 0", tap);
		Assert.True(shows("label \"Mosaic pieces: 1/2\""));
		run("move 12 0 0", tap);
		Assert.False(shows("label \"Mosaic pieces"));
		Assert.True(find<QuestManager>("QuestMaster").isQuestCompleted(0));
		Assert.Empty(find<InventoryManager>("InventoryMaster").items);
	}

	[Fact]
	public void touchObjectOpensTheMosaicOnlyOnceItsQuestIsDone()
	{
		run(startQuest);
		run(startQuest);
		Assert.False(GlobalVars.playVideo);
		run(takePieces);
		run(startQuest);
		Assert.True(GlobalVars.playVideo);
		Assert.True(shows("texture grid 0,0 1080x1080"));
	}

	[Fact]
	public void mosaicHidesThePlayerControlsAndEscapeClosesItUnsolved()
	{
		openMosaic();
		Assert.Null(GameObject.Find("LeftTouchPad"));
		Assert.False(find<Camera>("Player Camera").enabled);
		run("move 0 0 0", tap);
		Assert.Empty(find<InventoryManager>("InventoryMaster").items);
		run("key escape");
		Assert.False(GlobalVars.playVideo);
		Assert.NotNull(GameObject.Find("RightTouchPad"));
		Assert.True(find<Camera>("Player Camera").enabled);
	}

	[Fact]
	public void mosaicPieceSnapsOnlyIntoAFreeCellAndSolvingItRunsItsActions()
	{
		openMosaic();
		Assert.False(shows("label \"Mosaic pieces"));
		Assert.False(shows("box"));
		for(int piece = 0; piece < 15; piece++)
		{
			if(piece != 6) drag(piece, piece);
		}
		// Cell 14 holds piece 14 and no piece has been lifted from it since, so it is not free.
		drag(15, 14, 15);
		Assert.True(shows("texture piece15 555,825 "));
		Assert.True(GlobalVars.playVideo);
		drag(15, 15, 15);
		Assert.False(GlobalVars.playVideo);
		Assert.False(find<Spawner>("Spawner").canSpawn);
		Assert.True(find<Camera>("Player Camera").enabled);
	}
}
