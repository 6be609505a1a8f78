/*
 * Reads Latin_in.txt one character at a time on Start and keeps each distinct character once, in
 * first-seen order, then writes that set to out.txt.
 */
using System.IO;
using UnityEngine;


public class CharacterTable : MonoBehaviour {



	public static char [] table=null;
	public static int numChars=0;

	// Use this for initialization
	void Start () {
		// The table holds up to 0x4000 distinct characters; CheckCharInTable has no bound check,
		// so one more distinct character throws.
		table=new char[0x4000];
		numChars=0;

		char ch;
		StreamReader sr;

		sr = new StreamReader("Latin_in.txt");
		while(!sr.EndOfStream){
			ch=(char)sr.Read();
			CheckCharInTable(ch);
		}
		sr.Close();

		WriteTableOut();
	}
	
	public static void CheckCharInTable(char ch){
		int c;

		for(c=0;c<numChars;c++){
			if(table[c]==ch){
				return;
			}
		}

		// if the char wasn't found in the table, add it
		table[numChars]=ch;
		numChars=numChars+1;
	}

	public static void WriteTableOut(){
		int c;
		StreamWriter sw;

		sw=new StreamWriter("out.txt");
		for(c=0;c<numChars;c++){
			sw.Write(table[c]);
		}
		sw.Close();
	}

}
