/*
 * Holds one letter tile's position, letter, bonus, opacity and highlight; AnimScript tweens its
 * pos and alpha.
 */
using UnityEngine;


public class gameTile
{
	public Vector2 pos;

	public string letter;
	
	public int bonusPoint;
	public float alpha;

	public bool highlighted;
	
	public gameTile(string _letter, float _x, float _y, int _bonusPoint)
	{
		letter = _letter;
		pos.x = _x;
		pos.y = _y;
		alpha = 1f;
	}
}
