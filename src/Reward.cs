/*
 * Word Punch pays a tenth of the score, truncated: 95 gives 9.
 */
using UnityEngine;

public static class Reward
{
	public static int getRewardPunch(Category.Type category, Level.Type level, int score)
	{
		return score / 10;
	}
}
