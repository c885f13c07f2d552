/*
 * Buys a level's unlock: it refuses when money is short, otherwise deducts the price and records
 * access.
 */
using UnityEngine;

public static class Shop
{
	public static bool buyAccess(Game.Type game, Category.Type category, Level.Type level)
	{
		int price = Price.getPrice(game, category, level);
		if(SaveMemory.Instance.getMoney() < price)
		{
			return false;
		}
		SaveMemory.Instance.plusMoney(-price);
		SaveMemory.Instance.setAccess(game, category, level);
		return true;
	}
}
