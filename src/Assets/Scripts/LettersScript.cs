/*
 * Supplies the game's letters and dictionary. Start caches the text of the inspector-assigned
 * asset and fills a 98-slot weighted letter bag. LoadWords splits that text into lines and files
 * each word by first letter and length, so IsWord scans only one small list. LoadWords must run
 * before IsWord. ChartoInt and IntToLetter map between letters and the 1-based alphabet positions
 * that index the dictionary.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;

public class LettersScript : MonoBehaviour {
	/// <summary>
	/// Default exclusive upper bound on word length, so 15 admits words of up to 14 letters.
	/// </summary>
	private int maxLetter = 15;
	private int maxLettersUsed;
	private int minLettersUsed;
	private IndividualLetterList[] wordArray; //Store here

	public TextAsset asset = null;
	private string assetText;

	private char[] LetterTotalArray;

	// Use this for initialization
	void Start ()
	{
		assetText = asset.text;
		minLettersUsed = 3;
		maxLettersUsed = maxLetter;

		// Each letter fills as many slots as its weight: 12 E; 9 each of A and I; 8 O; 6 each of
		// N, R and T; 4 each of L, S, U and D; 3 G; 2 each of F, H, V, W, Y, B, C, M and P; 1 each
		// of K, J, X, Q and Z.
		LetterTotalArray = new char[98];
		
		int index = 0;
		for (index = 0; index < 12; index++)
		{
			LetterTotalArray[index] = 'E';
		}
		for (index = 12;index < 21;index++)
		{
			LetterTotalArray[index] = 'A';
		}
		for (index = 21;index < 30;index++)
		{
			LetterTotalArray[index] = 'I';
		}
		for (index = 30; index < 38; index++)
		{
			LetterTotalArray[index] = 'O';
		}
		for (index = 38; index < 44; index++)
		{
			LetterTotalArray[index] = 'N';
		}
		for (index = 44; index < 50; index++)
		{
			LetterTotalArray[index] = 'R';
		}
		for (index = 50; index < 56; index++)
		{
			LetterTotalArray[index] = 'T';
		}
		for (index = 56; index < 60; index++)
		{
			LetterTotalArray[index] = 'L';
		}
		for (index = 60; index < 64; index++)
		{
			LetterTotalArray[index] = 'S';
		}
		for (index = 64; index < 68; index++)
		{
			LetterTotalArray[index] = 'U';
		}
		for (index = 68; index < 72; index++)
		{
			LetterTotalArray[index] = 'D';
		}
		LetterTotalArray[72] = 'G';
		LetterTotalArray[73] = 'G';
		LetterTotalArray[74] = 'G';
		LetterTotalArray[75] = 'F';
		LetterTotalArray[76] = 'F';
		LetterTotalArray[77] = 'H';
		LetterTotalArray[78] = 'H';
		LetterTotalArray[79] = 'V';
		LetterTotalArray[80] = 'V';
		LetterTotalArray[81] = 'W';
		LetterTotalArray[82] = 'W';
		LetterTotalArray[83] = 'Y';
		LetterTotalArray[84] = 'Y';
		LetterTotalArray[85] = 'K';
		LetterTotalArray[86] = 'J';
		LetterTotalArray[87] = 'X';
		LetterTotalArray[88] = 'Q';
		LetterTotalArray[89] = 'Z';
		LetterTotalArray[90] = 'B';
		LetterTotalArray[91] = 'B';
		LetterTotalArray[92] = 'C';
		LetterTotalArray[93] = 'C';
		LetterTotalArray[94] = 'M';
		LetterTotalArray[95] = 'M';
		LetterTotalArray[96] = 'P';
		LetterTotalArray[97] = 'P';
		
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
	public string pathForDocumentsFile(string filename)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer) 
		{
			// Drops the last five characters of dataPath, then its final path segment, and puts a
			// Documents folder beside what remains.
			string path = Application.dataPath.Substring(0, Application.dataPath.Length - 5);
			path = path.Substring(0, path.LastIndexOf('/'));
			return Path.Combine(Path.Combine(path, "Documents"), filename);
		}
		if (Application.platform == RuntimePlatform.Android)
		{
			string path = Application.persistentDataPath;
			// Uses the parent folder of persistentDataPath.
			path = path.Substring(0, path.LastIndexOf('/'));
			return Path.Combine(path,filename);
		}
		
		// Other platforms use the folder that contains dataPath.
		string path2 = Application.dataPath;
		path2 = path2.Substring(0, path2.LastIndexOf('/'));
		return Path.Combine(path2, filename);

	}
	public void LoadWords(int _maxLetters, int _min)
	{
		minLettersUsed = _min;
		maxLettersUsed = _maxLetters;
		// Rebuilding replaces any dictionary loaded earlier: 26 buckets, one per letter, at index
		// ChartoInt - 1.
		wordArray = new IndividualLetterList[26];
		for (int i = 0; i < 26; i++)
		{
			wordArray[i] = new IndividualLetterList(maxLettersUsed);
		}
		
		//parse the words into the array list
		string[] lines = assetText.Split(new char[]{'\n', '\r'});

		foreach (string wordItem in lines)
		{
			int strLength = wordItem.Length;
			// The upper bound is exclusive because each bucket has exactly maxLettersUsed slots,
			// indexed by length.
			if (strLength >= minLettersUsed && strLength < maxLettersUsed)
			{
				string _tempWordItem  = wordItem.ToUpper();

				

				// The uppercased first letter picks the bucket; e.g. "cat" becomes "CAT", C gives
				// 3, and the word lands in wordArray[2].Words[3]. A first character outside A..Z
				// maps to 1 and is filed under A.
				int firstletavailable = (ChartoInt(_tempWordItem.ToCharArray()[0]));

				wordArray[firstletavailable - 1].Words[strLength].Add(_tempWordItem);
			}
		}
	}
	public bool IsWord(string word)
	{
		// Matching is case-sensitive against the uppercased dictionary, so callers pass uppercase.
		// The word must be non-empty, and any length at or above maxLettersUsed returns false
		// without a lookup.
		int length = word.Length;
		int firstLetter =  ChartoInt(word.ToCharArray()[0]) ;
		firstLetter -= 1;

		if (length < maxLettersUsed)
		{
			// Linear scan over only the words that share this first letter and length.
			for (int _itemN = 0; _itemN < wordArray[firstLetter].Words[length].Count; _itemN++)
			{
				if (word == wordArray[firstLetter].Words[length][_itemN])
				{
					return true;
				}
			}
		}
		return false; 
	}
	public string GetRandomLetter() 
	{
		// The integer Random.Range stays below its upper bound, and subtracting 1 makes the result
		// a zero-based slot, so letters that fill more slots come up more often.
		int number = Random.Range(1,98);
		
		return LetterTotalArray[number - 1].ToString();
	}

	/// <summary>
	/// Maps uppercase A..Z to 1..26; lowercase and any other character fall through to 1, the same
	/// as A.
	/// </summary>
	public int ChartoInt(char letter) 
	{
		if (letter == 'A') 
		{
			return 1;
		}
		if (letter == 'B') 
		{
			return 2;
		}
		if (letter =='C') 
		{
			return 3;
		}
		if (letter == 'D') 
		{
			return 4;
		}
		if (letter == 'E')
		{
			return 5;
		}
		if (letter == 'F') 
		{
			return 6;
		}
		if (letter =='G') 
		{
			return 7;
		}
		if (letter == 'H') 
		{
			return 8;
		}
		if (letter == 'I') 
		{
			return 9;
		}
		if (letter == 'J') 
		{
			return 10;
		}
		if (letter =='K') 
		{
			return 11;
		}
		if (letter == 'L') 
		{
			return 12;
		}
		if (letter == 'M') 
		{
			return 13;
		}
		if (letter == 'N') 
		{
			return 14;
		}
		if (letter =='O') 
		{
			return 15;
		}
		if (letter == 'P') 
		{
			return 16;
		}
		if (letter == 'Q') 
		{
			return 17;
		}
		if (letter == 'R') 
		{
			return 18;
		}
		if (letter =='S') 
		{
			return 19;
		}
		if (letter == 'T') 
		{
			return 20;
		}
		if (letter == 'U') 
		{
			return 21;
		}
		if (letter == 'V') 
		{
			return 22;
		}
		if (letter == 'W') 
		{
			return 23;
		}
		if (letter == 'X') 
		{
			return 24;
		}
		if (letter == 'Y') 
		{
			return 25;
		}
		if (letter == 'Z') 
		{
			return 26;
		}
		return 1;
	}

	/// <summary>
	/// One bucket per first letter: Words[n] holds the words of length n, so numberMax slots cover
	/// lengths 0 to numberMax - 1.
	/// </summary>
	public class IndividualLetterList
	{
		public List<string>[] Words;

		public int cat;
		
		public IndividualLetterList(int numberMax)
		{
			Words = new List<string>[numberMax];
			for (int i = 0; i < numberMax; i++)
			{
				Words[i] = new List<string>();
			}
		}
	}

	/// <summary>
	/// Inverse of ChartoInt for 1..26; any other number yields "A".
	/// </summary>
	public string IntToLetter(int num)
	{
		if (num == 1)
		{
			return "A";
		}
		if (num == 2)
		{
			return "B";
		}
		if (num == 3)
		{
			return "C";
		}
		if (num == 4)
		{
			return "D";
		}
		if (num == 5)
		{
			return "E";
		}
		if (num == 6)
		{
			return "F";
		}
		if (num == 7)
		{
			return "G";
		}
		if (num == 8)
		{
			return "H";
		}
		if (num == 9)
		{
			return "I";
		}
		if (num == 10)
		{
			return "J";
		}
		if (num == 11)
		{
			return "K";
		}
		if (num == 12)
		{
			return "L";
		}
		if (num == 13)
		{
			return "M";
		}
		if (num == 14)
		{
			return "N";
		}
		if (num == 15)
		{
			return "O";
		}
		if (num == 16)
		{
			return "P";
		}
		if (num == 17)
		{
			return "Q";
		}
		if (num == 18)
		{
			return "R";
		}
		if (num == 19)
		{
			return "S";
		}
		if (num == 20)
		{
			return "T";
		}
		if (num == 21)
		{
			return "U";
		}
		if (num == 22)
		{
			return "V";
		}
		if (num == 23)
		{
			return "W";
		}
		if (num == 24)
		{
			return "X";
		}
		if (num == 25)
		{
			return "Y";
		}
		if (num == 26)
		{
			return "Z";
		}

		return "A";
	}

	/// <summary>
	/// Returns early when Main.GameOn is false and draws nothing in either case.
	/// </summary>
	void OnGUI()
	{
		if (!Main.GameOn)
		{
			return;
		}
	}
}
