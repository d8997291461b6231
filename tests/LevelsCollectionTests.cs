/*
 * Checks that a level set saved as XML under Resources reads back with the same numbers and is
 * cached by its path. Also checks that `InitLevel` loads the three shipped sets.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class LevelsCollectionTests : SceneTest
{
	[Fact]
	public void ASavedSetIsReadBackAndCachedByItsPath()
	{
		LevelsCollection saved = LevelsCollection.ReadData("SumLevels");
		// Editing one number makes the read-back compare against changed data, not values any
		// shipped set already has.
		saved.levels[0].boxes[0].number = 9;
		string file = Path.Combine(AppContext.BaseDirectory, "Resources", "SavedLevels.xml");
		saved.Save(file);
		LevelsCollection read = LevelsCollection.GetLevelCollectionByPath("SavedLevels");
		// The file is deleted before the checks. `ReadData` then returns null for the path, while
		// `GetLevelCollectionByPath` still returns the same instance from its cache.
		File.Delete(file);

		Assert.Equal(saved.levels[0].usedNumebers, read.levels[0].usedNumebers);
		Assert.Equal(saved.levels[0].boxes.Select(b => b.number), read.levels[0].boxes.Select(b => b.number));
		Assert.Null(LevelsCollection.ReadData("SavedLevels"));
		Assert.Same(read, LevelsCollection.GetLevelCollectionByPath("SavedLevels"));
		Assert.Null(LevelsCollection.GetLevelCollectionByPath("NoSuchLevels"));
	}

	[Fact]
	public void InitLevelLoadsTheThreeShippedSets()
	{
		LevelsCollection.InitLevel();
		foreach (string path in new[] { "RushLevels", "SumLevels", "MultiplesLevels" })
			Assert.Equal(25, LevelsCollection.GetLevelCollectionByPath(path).levels[0].boxes.Count);
	}
}
