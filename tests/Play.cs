using UnityEngine;
using Xunit;

// The scripts keep their state in statics, as the player does: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Loads a level as the start builds it and runs its first frame; clicks as the player window does.
static class Play
{
	public static void Level(int level)
	{
		// Tests add levels of their own, so the start's levels are rebuilt. Clearing properties
		// keeps values from an earlier test out of the checks.
		Program.BuildLevels();
		PluginImport.properties.Clear();
		Player.Load(level);
		// The first frame fills Shown with what the level draws.
		Player.RunFrame();
	}

	public static void Click(float x, float y)
	{
		// Pressing then releasing the left button queues a click, which the frame run next
		// answers.
		Player.Mouse(0, true, x, y);
		Player.Mouse(0, false, x, y);
		Player.RunFrame();
	}
}
