/*
 * Drives the level scene's taps, drags, escape key and quest through Program's commands. It checks
 * the inventory, the quest counter, the chest that opens the mosaic, and the mosaic puzzle. A tap
 * is a click at the screen centre, whose ray runs straight along +z from the player camera. Moving
 * the player to x 10, 12, 20 or 30 therefore puts a piece, the chest or the lever three units
 * ahead.
 */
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
		// The first chest tap starts the quest. Once both pieces are taken, the second chest tap
		// opens the mosaic.
		run(startQuest);
		run(takePieces);
		run(startQuest);
	}

	/// <summary>Drags a piece from where it is drawn to a cell's centre, moved by offset pixels.</summary>
	static void drag(int piece, int cell, int offset = 0)
	{
		// Finds the top-left corner of the piece as drawn. Adding 135, half of a 270-pixel cell on
		// the 1080-pixel grid, gives its centre.
		Match at = Regex.Match(string.Join("\n", GUI.drawn), "texture piece" + piece + @" (\d+),(\d+) ");
		int x = int.Parse(at.Groups[1].Value) + 135, y = int.Parse(at.Groups[2].Value) + 135;
		// Cell c lies at column c % 4 and row c / 4. For example, cell 11 has its centre at
		// 945,675.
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
		// A drag, a tap high above the key, a tap from six units back and a tap while paused by
		// escape all leave the inventory empty. The second escape resumes play.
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
		// A second tap on the chest after one piece neither restarts the quest nor resets its
		// count.
		run("move 10 0 0", tap, "move 20 0 0", tap);
		Assert.True(shows("label \"Mosaic pieces: 1/2\""));
		run("move 12 0 0", tap);
		Assert.False(shows("label \"Mosaic pieces"));
		Assert.True(find<QuestManager>("QuestMaster").isQuestCompleted(0));
		// Quest pieces count toward the quest and are not added to the inventory.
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
		// The open mosaic draws its grid over a 1080x1080 square at the top left.
		Assert.True(shows("texture grid 0,0 1080x1080"));
	}

	[Fact]
	public void mosaicHidesThePlayerControlsAndEscapeClosesItUnsolved()
	{
		openMosaic();
		Assert.Null(GameObject.Find("LeftTouchPad"));
		Assert.False(find<Camera>("Player Camera").enabled);
		// While the mosaic is open, a tap at the key takes nothing.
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
		// Cell 0 holds piece 12 from the start; lifting piece 13 again from over it frees nothing.
		drag(13, 0, 15);
		drag(13, 0, 30);
		// Dropped at 135 + 30 = 165 on both axes, the piece is drawn from 165 - 135 = 30.
		Assert.True(shows("texture piece13 30,30 "));
		drag(13, 11);
		// cells[p] is the cell that piece p holds after the drags above.
		int[] cells = {5,15,10,1,8,2,6,14,3,12,7,13,0,11,9,4};
		for(int piece = 0; piece < 16; piece++)
		{
			// The piece in the way is set aside off the grid, then takes the cell that piece leaves.
			int other = System.Array.IndexOf(cells, piece);
			if(other == piece) continue;
			// The offset of 900 drops the piece at 1845,1035, right of the grid.
			drag(other, 3, 900);
			drag(piece, piece);
			drag(other, cells[piece]);
			cells[other] = cells[piece];
			cells[piece] = piece;
		}
		// Solving closes the mosaic, turns the spawner off and gives the view back to the player
		// camera.
		Assert.False(GlobalVars.playVideo);
		Assert.False(find<Spawner>("Spawner").canSpawn);
		Assert.True(find<Camera>("Player Camera").enabled);
	}
}
