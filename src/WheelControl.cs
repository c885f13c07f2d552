using UnityEngine;

public class WheelControl : MonoBehaviour {
	private const float degree_step_roll = 45; 
	
	public GameObject wheel;
	private float roll;
	
	private float time;
	private float time_roll = 1.0f;

	// Use this for initialization
	void Start () {
		roll = degree_step_roll;
	}
	
	//action roll to next boundary then stop by call 1 time
	public void Roll(){
		iTween.RotateTo(wheel, new Vector3(0,0,-roll), time_roll);
		roll = (roll+degree_step_roll) % 360;
	}
	
	public void Roll(float time_roll){
		iTween.RotateTo(wheel, new Vector3(0,0,-roll), time_roll);
		roll = (roll+degree_step_roll) % 360;
	}
	
	void UnitTest(){
		time += Time.deltaTime;
		if(time > 3.0f){
			time = 0;
			Roll();
		}
	}
}
