/*
 * Keeps a shared random order of word indices in static lists: RandomWord draws indices without
 * repeats and clears the played flags, and lookups map between a position and its word index.
 */
using UnityEngine;
using System.Collections.Generic;

public class WordSelectionRandom : MonoBehaviour {
	public static int MAX_BOX_RANDOM = 30;
	private static bool isReset = false;
	private static List<int> rand = new List<int>();
	private static List<int> question = new List<int>();
	public static List<bool> played = new List<bool>();
	
	public static void RandomWord(int NumberOfWord){
		question.Clear();
		rand.Clear();
		played.Clear();
		// The pool holds every index up to NumberOfWord, but only n are drawn: with 40 words, 30
		// are asked and 10 never appear.
		int n = Mathf.Clamp(NumberOfWord,0,MAX_BOX_RANDOM);
		
		for(int i=0;i<NumberOfWord;i++){
			rand.Add(i);
		}
		for(int i=0;i<n;i++){
			int new_n = Random.Range(0,rand.Count);
			question.Add(rand[new_n]);
			rand.RemoveAt(new_n);
			played.Add(false);
		}
	}
	
	/// <summary>
	/// Throws if index is not below the number of drawn questions.
	/// </summary>
	public static int GetQuestionByIndex(int index){
		return question[index];
	}
	
	public static int GetNumberWord(Game.Type game, Category.Type cat, Level.Type level){
		int n = 0;
		if(game == Game.Type.Fix){
			n = DictFix.Instance.getNumber(cat, level);
		}else if(game == Game.Type.Plug){
			n = DictPlug.Instance.getNumber(cat, level);
		}
		return Mathf.Clamp(n,0,MAX_BOX_RANDOM);
	}
	
	public static int GetIndexByQuestion(int number){
		for(int i=0;i<question.Count;i++){
			if(question[i] == number){
				return i;
			}
		}
		// A number that isn't in the order also returns 0, the same as the first question.
		return 0;
	}
}
