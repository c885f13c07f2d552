/*
 * Runs one timed true-or-false word round. On Start it lays out the box mechanic, picks the
 * category and level (actor and beginner when there is no Game instance), hooks up the timer and
 * score UI, and shows the first question. Each answer callback compares the player's choice with
 * the question's Answer, lights green or red, adjusts the score and then draws the next question.
 * Questions come from shuffled pools of subset indices and item indices, and each pool is refilled
 * when it runs empty. On timeout it records a high score, pays a reward and shows the result
 * panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class WordPunchCoreEngine : MonoBehaviour {
	public SoundManager sound;
	
	public GameObject BoxSystem;
	public GameObject UIGame;
	public GameObject UIResult;
	
	private BoxSystemControl _GameMechanic;
	/// <summary>
	/// The component is looked up on first use and cached. If BoxSystem has no BoxSystemControl,
	/// the cache stays null and the lookup is repeated on each access.
	/// </summary>
	private BoxSystemControl GameMechanic{
		get{
			if(_GameMechanic == null){
				_GameMechanic = BoxSystem.GetComponent<BoxSystemControl>();
			}
			return _GameMechanic;
		}
	}
	
	private UIWordPunchControl _UI;
	private UIWordPunchControl UI{
		get{
			if(_UI == null){
				_UI = UIGame.GetComponent<UIWordPunchControl>();
			}
			return _UI;
		}
	}
	
	private float score = 0;
	private Category.Type	category;
	private Level.Type		level;
	
	// Use this for initialization
	void Start () {
		GameMechanic.GenerateBoxAndSetPosition();
		
		GameStart();
	}
	
	
	private DataQuestion nowQuestion;
	
	private Subset					listSubset;
	
	private List<int> randQuestion = new List<int>();
	private List<int> randSubset = new List<int>();
	
	private int QuestionNumber = 0;
	
	// Update is called once per frame
	void Update () {
	}
	
	private void GameStart(){
		DictPunch.Instance.loadXML(callback);
		
		if(Game.Instance == null){
			category = Category.Type.actor;
			level = Level.Type.beginner;
		}else{
			category = Game.Instance.nowCategory;
			level	 = Game.Instance.nowLevel;
		}
		
		StartTimer();
		SetUIDetail(category, level);
		FirstQuestion();
	}
	
	private void callback(){
	}
	
	/// <summary>
	/// This is what starts the countdown. StartTimer only wires up the timeout callback and the UI;
	/// it does not start the timer.
	/// </summary>
	public void StartEngine(){
		TimerWordPunch timer = gameObject.GetComponent<TimerWordPunch>();
		timer.StartTimer();
	}
	
	float timer = 30f;
	void StartTimer(){
		TimerWordPunch timer = gameObject.GetComponent<TimerWordPunch>();
		if(timer == null){ return; }
		timer.SetCallbackWhenTimeOut(TimeOut);
		timer.SetUI(UI);
	}
	
	void TimeOut(){
		Debug.Log("END GAME");
		UI.DisableUI();
		sound.MakeSchoolBellSound();
		
		ScoreDetailWordPunch ScoreDetail = gameObject.GetComponent<ScoreDetailWordPunch>();
		if(ScoreDetail == null){ return; }
		
		// This local int hides the float field score. The value read from ScoreDetail is the one
		// that is compared, saved and rewarded.
		int score =  ScoreDetail.Score;
		
		int highscore = GetHighScore();
		bool isNewRecord = false;
		// A new record is saved only when the score is strictly higher. The highscore passed to
		// Show is still the previous record.
		if(score > highscore){
			SaveHighScore(score);
			isNewRecord = true;
		}
		SaveMemory.Instance.plusMoney(Reward.getRewardPunch(Game.Instance.nowCategory, Game.Instance.nowLevel, score));
		
		UIResultWordPunch	result = UIResult.GetComponent<UIResultWordPunch>();
		result.SetCallbackBtnOK(GoBack);
		result.Show(score,highscore,isNewRecord);
		
		
	}
	
	int GetHighScore(){
		if(SaveMemory.Instance == null){ return 0; }
		return SaveMemory.Instance.getHighScoreWordPunch(category, level);
	}
	
	void SaveHighScore(int score){
		if(SaveMemory.Instance == null){ return; }
		SaveMemory.Instance.saveHighScoreWordPunch(category, level, score);
	}

	private void SetUIDetail(Category.Type cat, Level.Type lev){
		ScoreDetailWordPunch ScoreDetail = gameObject.GetComponent<ScoreDetailWordPunch>();
		if(ScoreDetail == null){ return; }
		ScoreDetail.SetUI(UI);
		ScoreDetail.SetScore(0);
		ScoreDetail.SetDetail(cat, lev);
		UI.SetCallbackBackButton(GoBack);
	}
	
	private void GoBack(){
		
		SceneTransition.instance.ChangeScene(GoLevel);
	}

	private void GoLevel(){
		Application.LoadLevel("Level");
	}
	
	private void FirstQuestion(){
		
		UI.SetCallbackCorrectAnswer(callbackCorrect);
		UI.SetCallbackWrongAnswer(callbackWrong);
		
		nowQuestion = GetQuestion();
		GameMechanic.SetTextOnStartGame(nowQuestion.question);
		
		// The roll speed given to the mechanic depends on the level and comes from
		// ScoreDetailWordPunch.
		GameMechanic.SetRollTime(gameObject.GetComponent<ScoreDetailWordPunch>().GetTimeRoll(level));
	}
	
	private void LaterQuestion(){
		nowQuestion = GetQuestion();
		GameMechanic.SetText(nowQuestion.question);
	}
	
	private void callbackCorrect(){
		Debug.Log(nowQuestion.answer + " " + nowQuestion.question);
		
		// While the mechanic is not ready to show a light, the press is ignored and the same
		// question stays on screen.
		if(!GameMechanic.IsReadyForShowLight()){ return; }
		// Pressing the correct button scores when the statement came from the right list.
		// callbackWrong mirrors this for the wrong list.
		if(nowQuestion.answer == Answer.Correct){
			OnPlusScore();
		}else{
			OnMinusScore();
		}
		
		LaterQuestion();
	}
	
	private void callbackWrong(){
		
		if(!GameMechanic.IsReadyForShowLight()){ return; }
		if(nowQuestion.answer == Answer.Wrong){
			OnPlusScore();
		}else{
			OnMinusScore();
		}
		
		LaterQuestion();
	}
	
	private void OnPlusScore(){
		if(!GameMechanic.IsReadyForShowLight()){ return; }
		
		GameMechanic.ShowLightGreen();
		
		ScoreDetailWordPunch ScoreDetail = gameObject.GetComponent<ScoreDetailWordPunch>();
		if(ScoreDetail == null){ return; }
		ScoreDetail.PlusScore();
	}
	
	private void OnMinusScore(){
		if(!GameMechanic.IsReadyForShowLight()){ return; }
		
		GameMechanic.ShowLightRed();
		
		ScoreDetailWordPunch ScoreDetail = gameObject.GetComponent<ScoreDetailWordPunch>();
		if(ScoreDetail == null){ return; }
		ScoreDetail.MinusScore();
	}
	
	enum Answer{
		Correct, Wrong
	}
	
	private struct DataQuestion{
		public string question;
		public Answer answer;
	}
	
	/// <summary>
	/// A random position is drawn from randQuestion and then removed. Every item of the current
	/// subset is asked once before ResetRandomQuestion loads another subset.
	/// </summary>
	private DataQuestion GetQuestion(){
		// check queue, if not return first
		if(randQuestion.Count == 0){
			ResetRandomQuestion();
		}
		
		DataQuestion d;
		int n = Random.Range(0, randQuestion.Count);
		
		int z = randQuestion[n];
		// Indices below right.Count map to right items and the rest map to wrong items. With 4
		// right and 3 wrong, z = 5 gives wrong[1] and Answer.Wrong.
		if(z < listSubset.right.Count){
			d.answer = Answer.Correct;
			d.question = listSubset.right[z];
		}else{
			d.answer = Answer.Wrong;
			d.question = listSubset.wrong[z-listSubset.right.Count];
		}
		randQuestion.RemoveAt(n);
		
		d.question = d.question.ToUpper();
		
		return d;
	}
	
	private void ResetRandomQuestion(){
		listSubset = GetRandomSubset();
		
		
		randQuestion.Clear();
		int n = listSubset.right.Count+listSubset.wrong.Count;
		for(int i=0;i<n;i++){
			randQuestion.Add(i);
		}
	}
	
	private Subset GetRandomSubset(){
		int n = DictPunch.Instance.getNumber(category, level);
		// Subset indices are refilled only after all have been used, so each subset for the
		// category and level appears once per cycle. n is fetched fresh on every call.
		if(randSubset.Count == 0){
			randSubset.Clear();
			for(int i=0;i<n;i++){
				randSubset.Add(i);
			}
		}
		
		int rand_n = Random.Range(0,randSubset.Count);
		int subset = randSubset[rand_n];
		
		randSubset.RemoveAt(rand_n);
		
		return DictPunch.Instance.getSubset(category, level, subset);
	}

	
	private float time;
	private float time_roll = 1.8f;
	/// <summary>
	/// Logs a question every three seconds of accumulated frame time. Each logged question is taken
	/// out of the pool, just as GetQuestion does.
	/// </summary>
	void UnitTest(){
		time += Time.deltaTime;
		if(time > 3.0f){
			time = 0;
			
			Debug.Log(GetQuestion().question);
		}
	}
}
