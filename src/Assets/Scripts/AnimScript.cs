/*
 * Runs per-frame tweens of gameTile objects. AnimateTile and Fadeout each queue an AnimatingTile
 * record. Update advances every record by frame time and writes the new position, and for fades
 * the new alpha, straight into the shared gameTile. When a record reaches its duration, its
 * callback runs once and the record is dropped. Start creates the list, so it must run before
 * anything is queued. While Main.pausedGame is set nothing advances, so tweens resume where they
 * stopped.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimScript : MonoBehaviour {

	/// <summary>
	/// Active tweens in the order queued; the same tile can be queued twice, so alreadyAnimating
	/// lets callers check first.
	/// </summary>
	private List<AnimatingTile> animatingTile;

	// Use this for initialization
	void Start () {
		animatingTile = new List<AnimatingTile>();
	}
	
	// Update is called once per frame
	void Update () {
		if (Main.pausedGame)
		{
			return;
		}
		int tileslength = animatingTile.Count;
		for (int i = 0; i < tileslength;i++)
		{
			animatingTile[i].timeEllapsed += Time.deltaTime;
			// Progress runs from 0 to 1. Past the end it is clamped, and elapsed is snapped to
			// exactly time so the removal pass's equality test matches.
			float percentage = animatingTile[i].timeEllapsed / animatingTile[i].time;
			if (animatingTile[i].timeEllapsed >  animatingTile[i].time) 
			{
				percentage = 1;
				animatingTile[i].timeEllapsed = animatingTile[i].time;
			}
			// Only Fadeout sets endalpha to 0; moves leave alpha untouched.
			if (animatingTile[i].endalpha == 0)
			{
				animatingTile[i].TileAnimate.alpha = 1 - percentage;
			}
			// diffPos is start minus end, so subtracting it scaled by progress walks from startpos
			// to the end point; e.g. start x 10 and end x 4 give diffPos 6, and at 50% x = 10 - 3
			// = 7.
			animatingTile[i].TileAnimate.pos.x = animatingTile[i].startpos.x - (animatingTile[i].diffPos.x * percentage);		
			animatingTile[i].TileAnimate.pos.y = animatingTile[i].startpos.y - (animatingTile[i].diffPos.y * percentage);		

		}
		

		// Removal runs backwards so deleting an entry never shifts the ones still to be checked.
		for (int i = tileslength - 1; i >= 0;i--)
		{
			if (animatingTile[i].timeEllapsed == animatingTile[i].time)
			{
				if (animatingTile[i].cb != null)
				{
					
					// A callback may queue new tweens; they are appended past the old count and
					// first advance next frame.
					animatingTile[i].cb();
					animatingTile[i].cb = null;
				}
				animatingTile.Remove(animatingTile[i]);
			}
		}
	}
	public bool alreadyAnimating(gameTile checking)
	{
		int tileslength = animatingTile.Count;
		for (int i = 0; i < tileslength; i++)
		{
			if (animatingTile[i].TileAnimate == checking)
			{
				return true;
			}
		}
		return false;
	}
	public bool isAnimating()
	{
		if (animatingTile.Count == 0)
		{
			return false;
		}
		return true;
	}

	public void AnimateTile(gameTile passed, AnimCallback cb, Vector2 Endpos, float animTime)
	{
		AnimatingTile tilePass = new AnimatingTile(passed);
		tilePass.time = animTime;
		tilePass.endpos = Endpos;
		tilePass.cb = cb;
		// Offset from the tile's current position, which the constructor also copies into
		// startpos.
		tilePass.diffPos = passed.pos - Endpos;
		animatingTile.Add(tilePass);
	}
	public void Fadeout(gameTile passed, AnimCallback cb, float animTime)
	{
		AnimatingTile tilePass = new AnimatingTile(passed);
		tilePass.time = animTime;
		tilePass.endpos = passed.pos;
		tilePass.cb = cb;
		// Zero offset, so a fade keeps the tile in place while alpha drops from 1 to 0.
		tilePass.diffPos = passed.pos - tilePass.endpos;
		tilePass.endalpha = 0;
		animatingTile.Add(tilePass);
	}
	public delegate void AnimCallback();
	public class AnimatingTile
	{
		public gameTile TileAnimate;
		public Vector2 startpos;
		public Vector2 endpos;
		public float endalpha;
		public Vector2 diffPos;
		public float time;
		public float timeEllapsed;
		public AnimCallback cb;

		public AnimatingTile(gameTile tileIn)
		{
			TileAnimate = tileIn;
			startpos.x = tileIn.pos.x;
			startpos.y = tileIn.pos.y;
			timeEllapsed = 0;
			endalpha = 1;
		}
	}
}
