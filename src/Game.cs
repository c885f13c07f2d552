/*
 * One shared record of the current round's game, category, level, word number and random mode.
 */
using UnityEngine;

public class Game
{
	public static Game Instance = new Game();

	public enum Type { Punch, Plug, Fix, Search, Learn, Instruction }

	public Type nowGame;
	public Category.Type nowCategory;
	public Level.Type nowLevel;
	public int nowNO;
	public bool isRandomMode;
}
