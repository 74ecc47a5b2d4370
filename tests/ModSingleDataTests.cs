/*
 * Checks the three ModSingleData tables against the field layout the example program reads. Races
 * are digit pairs in grand prix rows and single codes elsewhere, and each comma-separated machine
 * id needs one two-digit strength. Time attack rows must also copy their grand prix row.
 */
using Xunit;

/// <summary>
/// One test per table of ModSingleData, reading each as the class's doc comments describe it.
/// </summary>
public class ModSingleDataTests
{
	/// <summary>
	/// Asserts that the strength field holds two-digit values, exactly one for each machine id.
	/// </summary>
	static void AssertEveryIdHasStrength(string[,,] table, int g, int r)
	{
		Assert.Matches("^([0-9]{2})+$", table[g, r, 5]);
		// Strength "0812" with ids "a,b" gives length 4 = 2 × 2; the row title is the failure
		// message.
		Assert.True(table[g, r, 5].Length == 2 * table[g, r, 6].Split(',').Length, table[g, r, 0]);
	}

	[Fact]
	public void GrandPrixRowsHoldRacesAsPairsAndEveryRivalHasAStrength()
	{
		string[,,] table = ModSingleData._modGPData;
		Assert.Equal(17, table.GetLength(2));
		for (int g = 0; g < table.GetLength(0); g++)
		{
			Assert.Contains(table[g, 0, 1], new[] { "0", "1" });
			Assert.Matches("^([0-9]{2})+$", table[g, 0, 2]);
			Assert.Matches("^([0-9]{2})+$", table[g, 0, 3]);
			// Each two-digit course needs a two-digit lap at the same offset.
			Assert.Equal(table[g, 0, 2].Length, table[g, 0, 3].Length);
			Assert.Matches("^[0-9]+$", table[g, 0, 4]);
			AssertEveryIdHasStrength(table, g, 0);
		}
	}

	[Fact]
	public void QuickRaceGroupsHoldFourSingleCodeRacesWithAStrengthPerRival()
	{
		string[,,] table = ModSingleData._modQRData;
		Assert.Equal(4, table.GetLength(1));
		for (int g = 0; g < table.GetLength(0); g++)
		{
			for (int r = 0; r < 4; r++)
			{
				Assert.Matches("^[0-9]$", table[g, r, 2]);
				Assert.Matches("^[0-9]$", table[g, r, 3]);
				AssertEveryIdHasStrength(table, g, r);
			}
		}
	}

	[Fact]
	public void TimeAttackRowsHoldSingleCodesAndMirrorTheirGrandPrix()
	{
		string[,,] table = ModSingleData._modRAData;
		string[,,] grandPrix = ModSingleData._modGPData;
		int mirrored = 0;
		for (int g = 0; g < table.GetLength(0); g++)
		{
			Assert.Matches("^[0-9]$", table[g, 0, 2]);
			Assert.Matches("^[0-9]$", table[g, 0, 3]);
			for (int s = 0; s < grandPrix.GetLength(0); s++)
			{
				// Rows are matched by title, so a time attack row without a matching grand prix
				// title is skipped.
				if (grandPrix[s, 0, 0] != "GRAND PRIX - " + table[g, 0, 0])
				{
					continue;
				}
				mirrored++;
				// Columns 4 to 12 are the prize, strengths, ids, rank and five descriptions.
				for (int c = 4; c <= 12; c++)
				{
					Assert.Equal(grandPrix[s, 0, c], table[g, 0, c]);
				}
			}
		}
		// Fails when no title matched, so the test cannot pass on zero comparisons.
		Assert.NotEqual(0, mirrored);
	}
}
