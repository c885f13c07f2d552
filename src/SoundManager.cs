/*
 * Plays one-shot effect clips at this object's position through the Make* methods, all skipped
 * while the static isMute is set. Because isMute is static it carries over to later instances, and
 * Awake copies it onto their own AudioSource. StopAllSound and PlayAllSound set both together.
 * Instance points at the latest instance and logs an error if one already existed.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

    public static bool isMute;
    public static SoundManager Instance = null;
	
	public AudioClip cameraSound;
	public AudioClip clickSound;
	public AudioClip correctSound;
	public AudioClip niceClickSound;
	public AudioClip schoolBellSound;
	public AudioClip wrongSound;
	
    void Awake()
    {  
        audio.mute = isMute;
        
        if (Instance != null) Debug.LogError("Multiple instances of SoundManager!");
        Instance = this;
    }
	
	public void MakeCameraSound()
	{
		MakeSound(cameraSound);
	}
	
	public void MakeClickSound()
	{
		MakeSound(clickSound);
	}
	
	public void MakeCorrectSound()
	{
		MakeSound(correctSound);
	}
	
	public void MakeWrongSound()
	{
		MakeSound(wrongSound);
	}
	
	public void MakeSchoolBellSound()
	{
		MakeSound(schoolBellSound);
	}
	
	public void MakeNiceClickSound()
	{
		MakeSound(niceClickSound);
	}
	
	
    private void MakeSound(AudioClip originalClip)
    {
		if(!isMute)
			AudioSource.PlayClipAtPoint(originalClip, transform.position);		
    }
	
    public void StopAllSound()
    {
		audio.mute=true;
            isMute = true;
    }
	
	public void PlayAllSound()
	{	
		audio.mute=false;
            isMute = false;
	}
}
