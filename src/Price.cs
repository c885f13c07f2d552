/*
 * Unlock price by level only: beginner 0, intermediate 300, expert 600.
 */
using UnityEngine;

public static class Price
{
	public static int getPrice(Game.Type game, Category.Type category, Level.Type level)
	{
		if(level == Level.Type.intermediate)
		{
			return 300;
		}
		if(level == Level.Type.expert)
		{
			return 600;
		}
		return 0;
	}
}
