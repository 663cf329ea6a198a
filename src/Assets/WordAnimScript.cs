/*
 * Scrolls scored words leftward across a strip near the bottom of the screen, and starts a
 * randomly chosen game song. AddNewWord queues words; Update moves one queued word into the active
 * list every 2.5 seconds, shifts active words left and drops those past x = -250. OnGUI draws the
 * strip and each active word with its points while Main.GameOn is set.
 */
using UnityEngine;
using System.Collections.Generic;
public class WordAnimScript : MonoBehaviour {
	
	List<AnimatingWord> queueWords;
	List<AnimatingWord> curAnimate;
	
	float current_add_word;
	
	float speed = 120.0f;
	float add_word_delay = 2.5f;
		
	/// <summary>
	/// On non-Android platforms, Start moves the strip to 120 above the bottom.
	/// </summary>
	float BGYPOS =  Screen.height - 210;
	Texture2D WordBG;
	void Start ()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
		
		}
		else
		{
			 BGYPOS = Screen.height-120;
		}
		queueWords = new List<AnimatingWord>();
		curAnimate = new List<AnimatingWord>();
		
		WordBG = Resources.Load("WhiteTextureA") as Texture2D;
	}
	
	public AudioClip GameSong;
	public AudioClip  GameSong_02 ;
	public AudioClip  GameSong_03 ;
	
	public void StartGameMusic()
	{

		audio.Stop();
		
		// Integer Random.Range excludes the upper bound, so r is 1, 2 or 3.
		int r = Random.Range(1,4);
		if (r == 1)
		audio.clip = GameSong;
		if (r == 2)
		audio.clip = GameSong_02;
		if (r == 3)
		audio.clip = GameSong_03;
		
		
		audio.Play();
	}
	
	public void AddNewWord(string str,int points)
	{
		AnimatingWord aw  = new AnimatingWord(str,points);
		
		if (Application.platform == RuntimePlatform.Android)
		{
		
		}
		else
		{
			aw.y = Screen.height - 120;
		}

		
		queueWords.Add(aw);
	}
	
	
	// Update is called once per frame
	void Update ()
	{
		
		if (Main.pausedGame) return;
		
		
		for (int i = 0; i < curAnimate.Count;i++)
		{
			curAnimate[i].x -= speed * Time.deltaTime;
		}
		
		
		// Walking backward keeps the remaining indices valid while entries are removed.
		for (int i = curAnimate.Count-1; i >= 0;i--)
		{
			if (curAnimate[i].x < -250) curAnimate.Remove(curAnimate[i]);
		}
		
		
		// The timer keeps running down while the queue is empty, so a word added after a long gap
		// shows on the next frame.
		current_add_word -= Time.deltaTime;
		if (current_add_word <= 0 && queueWords.Count > 0)
		{
			curAnimate.Add(queueWords[0]);
			queueWords.Remove(queueWords[0]);
			current_add_word = add_word_delay;
		}
	}
	
	
	
	void OnGUI()
	{
		if (!Main.GameOn) return;
		
		float height_offset = 80;
		
		
	if (Application.platform == RuntimePlatform.Android)
		{
			height_offset = 80;
		}
		else
		{
			height_offset = 50;
		}
		
		
		
		GUI.DrawTexture(new Rect(0, BGYPOS, Screen.width, height_offset), WordBG);
		
		
		GUI.color = Color.black;
		for (int i = 0; i < curAnimate.Count;i++)
		{
			GUI.Label(new Rect(curAnimate[i].x,curAnimate[i].y,600,600), curAnimate[i].Localstr + " (" + curAnimate[i].pts + " pts.)" );
		}
		GUI.color = Color.white;
	}

	
	
	
	
	public class AnimatingWord
	{
		public string Localstr;
		
		public float x;
		public float y;
		
		public int pts;
		
		
		public AnimatingWord(string str, int points)
		{
			Localstr = str;
			// Starting at x = 500 and moving 120 per second, a word reaches -250 and is removed
			// after about (500 + 250) / 120 = 6.25 seconds.
			x = 500;
			y =Screen.height - 200;
			
			pts = points;
		}
	}
}
