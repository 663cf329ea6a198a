/*
 * Plain GUI data holders: selectionTiles turns two corners into origin plus size, and
 * MenuSelection pairs a texture loaded from Resources with a position and label.
 */
using UnityEngine;





public class selectionTiles
{
	public Vector4 pos;
	public selectionTiles(float x1, float x2, float y1, float y2)
	{
		pos.x = x1;
		pos.y = y1;
		// Width is stored in w and height in z.
		pos.w = x2 - x1;
		pos.z = y2 - y1;
	}

	public selectionTiles()
	{

	}

}
public class MenuSelection
{
	public Vector4 postionSetup;
	public Texture2D ObjectGUI;
	public string ObjectString;
	public int replyNumber;
	public string convoString;
	public bool show;

	public MenuSelection()
	{
		ObjectGUI = Resources.Load("ReplyTest_02") as Texture2D;
		show = true;
	}

	public MenuSelection(MenuSelection CopyMe)
	{
		ObjectGUI = Resources.Load("ReplyTest_02") as Texture2D;
		postionSetup = CopyMe.postionSetup;
		ObjectString = CopyMe.ObjectString;
		show = true;
	}
}
