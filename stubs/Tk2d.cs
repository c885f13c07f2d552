// Stand-in for 2D Toolkit (Unikron Software's asset-store plug-in; not its code): sprites, sprite
// animators, text meshes and the camera, as plain state.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = Color.white;
	public string spriteName = "";
	// The sprite collection's names; the art is blank, so a name it lacks is added.
	public List<string> spriteNames = new List<string>();

	public int GetSpriteIdByName(string name)
	{
		if (!spriteNames.Contains(name)) spriteNames.Add(name);
		return spriteNames.IndexOf(name);
	}

	public void SetSprite(int spriteId)
	{
		spriteName = spriteNames[spriteId];
	}
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
	public Vector3 scale = Vector3.one;
	public Color color = Color.white;

	public void Commit() { }
}

public class tk2dSpriteAnimationClip
{
	public string name;
}

public class tk2dSpriteAnimation
{
	public List<tk2dSpriteAnimationClip> clips = new List<tk2dSpriteAnimationClip>();

	public tk2dSpriteAnimationClip GetClipByName(string name)
	{
		return clips.Find(c => c.name == name);
	}
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public tk2dSpriteAnimation Library = new tk2dSpriteAnimation();
	public tk2dSpriteAnimationClip CurrentClip;
	public bool Playing;
	public int frame;

	public void Play() { Play(CurrentClip); }

	public void Play(tk2dSpriteAnimationClip clip)
	{
		CurrentClip = clip;
		Playing = true;
	}

	public void PlayFromFrame(int frame)
	{
		this.frame = frame;
		Play();
	}

	public void Stop() { Playing = false; }

	public void SetFrame(int frame) { this.frame = frame; }

	public void StopAndResetFrame()
	{
		Stop();
		frame = 0;
	}
}

public class tk2dCamera : MonoBehaviour
{
	public static tk2dCamera Instance
	{
		get { return FindObjectOfType(typeof(tk2dCamera)) as tk2dCamera; }
	}
}
