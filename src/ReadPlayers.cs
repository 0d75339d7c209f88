/*
 * Loads the game's text data files from the application data folder into in-memory arrays, then
 * builds the stadium scene from them. Each Read method opens one file and reads a count line. It
 * then reads that many fixed-length records line by line, keeping both the raw count string and
 * the parsed count in fields. ReadStadiums must run before LoadStadium, which uses the stadium
 * record at currStad. ReadPlayers1 and ReadPlayers2 need team1 or team2 set to a team code first,
 * and the field readers pick TEST or ODI files by matchType. Both field readers share the ftnum
 * counters, so those counts describe whichever reader ran last.
 */
using System;
using UnityEngine;

[Serializable]
public partial class ReadPlayers : MonoBehaviour
{
	/// <summary>
	/// The total fields hold the raw first line of each list file as a string; the short fields tt,
	/// tb, tg, ts, tf, tp1 and tp2 hold the parsed integer counts that drive the read loops.
	/// </summary>
	public object totalTeams;
	public object totalBats;
	public object totalGloves;
	public object tt;
	public object tb;
	public object tp1;
	public object tp2;
	public object tg;
	public object ts;
	/// <summary>
	/// Shared by ReadPlayers1 and ReadPlayers2, so after both run it holds the count line of the
	/// team read last.
	/// </summary>
	public object totalPlayers;
	public object totalStads;
	public object playersT1;
	public object playersT2;
	public object stadiumStats;
	public string teamCode;
	public UnityScript.Lang.Array teamListArr;
	public UnityScript.Lang.Array batListArr;
	public UnityScript.Lang.Array gloveListArr;
	public UnityScript.Lang.Array stadListArr;
	public UnityScript.Lang.Array battingOrder;
	public UnityScript.Lang.Array bowlingOrder;
	public object tf;
	public object totalFields;
	public UnityScript.Lang.Array fieldsStats_Pace;
	public UnityScript.Lang.Array fieldsStats_Spin;
	public object fieldType;
	public UnityScript.Lang.Array fieldArr_Def_Pace;
	public UnityScript.Lang.Array fieldArr_Def_Spin;
	/// <summary>
	/// Number of entries written so far into the matching Def, Norm or Agg index arrays; reset to
	/// zero at the start of each field reader.
	/// </summary>
	public int ftnum_Def;
	public UnityScript.Lang.Array fieldArr_Norm_Pace;
	public UnityScript.Lang.Array fieldArr_Norm_Spin;
	public int ftnum_Norm;
	public UnityScript.Lang.Array fieldArr_Agg_Pace;
	public UnityScript.Lang.Array fieldArr_Agg_Spin;
	public int ftnum_Agg;
	public int team1Index;
	public int team2Index;
	public object team1;
	public object team2;
	public object team1Name;
	public object team2Name;
	public int matchType;
	public string matchLabel;
	public string stadLabel;
	public object innerCircle;
	public object bowlingTeam;
	public object batsman;
	public object batsmanCap;
	public object batsmanHelmet;
	public object batsmanWidebrim;
	public object batsmanBat;
	public object batsmanGloves;
	public object batNum;
	public object gloveNum;
	public object vestNum;
	public object batsmanKneepadL;
	public object batsmanKneepadR;
	public object batsmanStrikeObj;
	public object batsmanNonStrikeObj;
	public object fielder;
	public object Nonbatsman;
	public object NonbatsmanCap;
	public object NonbatsmanHelmet;
	public object NonbatsmanGloves;
	public object NonbatsmanKneepadL;
	public object NonbatsmanKneepadR;
	public object NonbatsmanWidebrim;
	public object NonbatsmanBaggyGreen;
	public object NonbatsmanTurban;
	public object NonbatsmanHead;
	public object NonbatsmanHeadClone;
	public object NonbatsmanSunnies;
	public GameObject playerObj;
	public Texture2D taocBackground;
	public object sw;
	public object sh;
	public Texture2D playerKit;
	public Texture2D playerCap;
	public object mc;
	public object menuplane;
	public object menuLight;
	public object logoL;
	public object logoR;
	public object menuplayerL;
	public object menuplayerLhead;
	public object menuplayerLcap;
	public object menuplayerRhead;
	public object menuplayerR;
	public object menuplayerRcap;
	public object batsmenDone;
	public object url;
	public object www;
	public object worldScript;
	public object ppScript;
	public object ballStateScript;
	public object umpireObj;
	public object ump1;
	public object ump2;
	public int currStad;
	public object tempvalw;
	public object tempvalx;
	public object tempvaly;
	public object tempvalz;
	public object headgearNum;
	public object sunniesNum;
	public object currField_Pace;
	public object currField_Spin;
	public object firstBowler;
	public object isRightHanded;
	public bool isBowler;
	public object currPlayerObj;
	private object ballObj;
	public object dummyBat;
	public object ballInst;
	public object plyr;
	public object StumpsNorth;
	public object StumpsSouth;
	public object ballCollScript;

	/// <summary>
	/// Defaults before any file is read: matchType 1 selects the TEST files, prefabs and white
	/// sightscreen elsewhere in this class, and team2Index starts one past team1Index.
	/// </summary>
	public ReadPlayers()
	{
		teamCode = "AUS";
		teamListArr = new UnityScript.Lang.Array();
		batListArr = new UnityScript.Lang.Array();
		gloveListArr = new UnityScript.Lang.Array();
		stadListArr = new UnityScript.Lang.Array();
		battingOrder = new UnityScript.Lang.Array(12);
		bowlingOrder = new UnityScript.Lang.Array(12);
		fieldsStats_Pace = new UnityScript.Lang.Array();
		fieldsStats_Spin = new UnityScript.Lang.Array();
		fieldArr_Def_Pace = new UnityScript.Lang.Array();
		fieldArr_Def_Spin = new UnityScript.Lang.Array();
		fieldArr_Norm_Pace = new UnityScript.Lang.Array();
		fieldArr_Norm_Spin = new UnityScript.Lang.Array();
		fieldArr_Agg_Pace = new UnityScript.Lang.Array();
		fieldArr_Agg_Spin = new UnityScript.Lang.Array();
		team2Index = 1;
		matchType = 1;
		matchLabel = "TEST";
		stadLabel = "Eden Gardens";
	}

	public virtual void ReadTeams()
	{
		// TeamList.txt holds a count line followed by exactly that many team lines; a file shorter
		// than its count leaves ReadLine returning null for the missing entries.
		string path = String.Concat(Application.dataPath, "/TeamFiles/TeamList.txt");
		System.IO.StreamReader reader = new System.IO.StreamReader(path);

		string val = reader.ReadLine();
		totalTeams = val;

		// A count line of "0" skips the loop, leaving teamListArr as it was.
		tt = UnityScript.Lang.UnityBuiltins.parseInt((string)totalTeams);
		
		for (int i = 0; i < (int)tt; i++)
		{
			val = reader.ReadLine();
			teamListArr[i] = val;
		}
		
		reader.Close();
	}

	public virtual void ReadBats()
	{
		// Same layout as TeamList.txt: a count line, then one bat entry per line stored in file
		// order.
		string path = String.Concat(Application.dataPath, "/Materials/Bats/BatList.txt");
		System.IO.StreamReader reader = new System.IO.StreamReader(path);

		string val = reader.ReadLine();
		totalBats = val;

		tb = UnityScript.Lang.UnityBuiltins.parseInt((string)totalBats);
		
		for (int i = 0; i < (int)tb; i++)
		{
			val = reader.ReadLine();
			batListArr[i] = val;
		}
		
		reader.Close();
	}
	
	public virtual void ReadGloves()
	{
		// Same layout again: a count line, then one glove entry per line.
		string path = String.Concat(Application.dataPath, "/Materials/Gloves/GloveList.txt");
		System.IO.StreamReader reader = new System.IO.StreamReader(path);

		string val = reader.ReadLine();
		totalGloves = val;

		tg = UnityScript.Lang.UnityBuiltins.parseInt((string)totalGloves);
		
		for (int i = 0; i < (int)tg; i++)
		{
			val = reader.ReadLine();
			gloveListArr[i] = val;
		}
		
		reader.Close();	
	}

	public virtual void ReadStadiums()
	{
		// Each stadium record is 11 lines: one leading line that is read and discarded, then 10
		// stat lines; a count of 3 therefore means 1 + 3 × 11 = 34 lines.
		string path = String.Concat(Application.dataPath, "/Stadiums/StadList.txt");
		System.IO.StreamReader reader = new System.IO.StreamReader(path);

		string val = reader.ReadLine();
		totalStads = val;

		ts = UnityScript.Lang.UnityBuiltins.parseInt((string)totalStads);
		
		stadiumStats = new UnityScript.Lang.Array(new object[]{ts});
			
		for (int i = 0; i < (int)ts; i++)
		{
			((UnityScript.Lang.Array)stadiumStats)[i] = new UnityScript.Lang.Array(10);
			val = reader.ReadLine();
			// Slot 3 of each record is later used by LoadStadium as the resource name under
			// "Stadiums/".
			for (int j = 0; j <= 9; j++) ((UnityScript.Lang.Array)((UnityScript.Lang.Array)stadiumStats)[i])[j] = reader.ReadLine();
		}
		
		reader.Close();
	}

	public virtual void ReadFields_Pace()
	{
		// Resetting the counters here means the Def, Norm and Agg index arrays are overwritten
		// from slot 0 rather than appended to.
		ftnum_Def = 0;ftnum_Norm = 0;ftnum_Agg = 0;

		string path;
		if (matchType == 1) path = String.Concat(Application.dataPath, "/Fields/FieldSettingsTEST_Pace.txt");
		else path = String.Concat(Application.dataPath, "/Fields/FieldSettingsODI_Pace.txt");
		System.IO.StreamReader reader = new System.IO.StreamReader(path);

		//read total saved fields and initialise arrays
		string val = reader.ReadLine();
		totalFields = val;
		tf = UnityScript.Lang.UnityBuiltins.parseInt((string)totalFields);		
		fieldsStats_Pace = new UnityScript.Lang.Array(new object[]{tf});

		// Each field record is 14 lines: a discarded line, the type line, one line stored in slot
		// 11, then 11 lines stored in slots 0 to 10. With a count of 2 the file has 1 + 2 × 14 =
		// 29 lines.
		for (int i = 0; i < (int)tf; i++)
		{
        	fieldsStats_Pace[i] = new UnityScript.Lang.Array(12);
			val = reader.ReadLine();
			// A type other than "Defensive", "Normal" or "Aggressive" still has its record stored
			// in fieldsStats_Pace, but its index goes into no category array.
			fieldType = reader.ReadLine();
			
			((UnityScript.Lang.Array)fieldsStats_Pace[i])[11] = reader.ReadLine();
			//put this field type into relevant array
			if ((string)fieldType == "Defensive") {fieldArr_Def_Pace[ftnum_Def] = i; ftnum_Def += 1;}
			else if ((string)fieldType == "Normal") {fieldArr_Norm_Pace[ftnum_Norm] = i; ftnum_Norm += 1;}
			else if ((string)fieldType == "Aggressive") {fieldArr_Agg_Pace[ftnum_Agg] = i; ftnum_Agg += 1;}

			for (int j = 0; j <= 10; j++) ((UnityScript.Lang.Array)fieldsStats_Pace[i])[j] = reader.ReadLine();			
		}
		
		// Selects the first pace field by default after loading.
		currField_Pace = 0;
		reader.Close();
		
	}

	public virtual void ReadFields_Spin()
	{
		// Uses the same counters as ReadFields_Pace, so after this call they hold the spin counts
		// only.
		ftnum_Def = 0;ftnum_Norm = 0;ftnum_Agg = 0;

		string path;
		if (matchType == 1) path = String.Concat(Application.dataPath, "/Fields/FieldSettingsTEST_Spin.txt");
		else path = String.Concat(Application.dataPath, "/Fields/FieldSettingsODI_Spin.txt");
		System.IO.StreamReader reader = new System.IO.StreamReader(path);

		//read total saved fields and initialise arrays
		string val = reader.ReadLine();
		totalFields = val;
		tf = UnityScript.Lang.UnityBuiltins.parseInt((string)totalFields);		
		fieldsStats_Spin = new UnityScript.Lang.Array(new object[]{tf});

		// Same 14-line record layout as the pace file; category arrays hold indexes into
		// fieldsStats_Spin.
		for (int i = 0; i < (int)tf; i++)
		{
        	fieldsStats_Spin[i] = new UnityScript.Lang.Array(12);
			val = reader.ReadLine();
			fieldType = reader.ReadLine();
			
			((UnityScript.Lang.Array)fieldsStats_Spin[i])[11] = reader.ReadLine();
			//put this field type into relevant array
			if ((string)fieldType == "Defensive") {fieldArr_Def_Spin[ftnum_Def] = i; ftnum_Def += 1;}
			else if ((string)fieldType == "Normal") {fieldArr_Norm_Spin[ftnum_Norm] = i; ftnum_Norm += 1;}
			else if ((string)fieldType == "Aggressive") {fieldArr_Agg_Spin[ftnum_Agg] = i; ftnum_Agg += 1;}

			for (int j = 0; j <= 10; j++) ((UnityScript.Lang.Array)fieldsStats_Spin[i])[j] = reader.ReadLine();			
		}
		
		// Selects the first spin field by default after loading.
		currField_Spin = 0;
		reader.Close();
		
	}

	/// <summary>
	/// Opens TeamFiles/&lt;code&gt;.txt for the code in team1. The file starts with the team name
	/// line and a player count line, and each player then takes 140 lines: one discarded line and
	/// 139 stored stats. Two players mean 2 + 2 × 140 = 282 lines.
	/// </summary>
	public virtual void ReadPlayers1(){
		// The cast needs team1 to hold a string team code; teamCode is left holding this code
		// afterwards.
		teamCode = (string) team1;

		string path = String.Concat(Application.dataPath, "/TeamFiles/", teamCode, ".txt");
		System.IO.StreamReader reader = new System.IO.StreamReader(path);

		string val = reader.ReadLine();
		team1Name = val;

		val = reader.ReadLine();
		totalPlayers = val;
		
		tp1 = UnityScript.Lang.UnityBuiltins.parseInt((string)totalPlayers);
		playersT1 = new UnityScript.Lang.Array(new object[]{tp1});
		
		for (int i = 0; i < (int)tp1; i++)
		{
			((UnityScript.Lang.Array)playersT1)[i] = new UnityScript.Lang.Array(139);
			val = reader.ReadLine();
			
			for(int j = 0; j <= 138; j++ ) ((UnityScript.Lang.Array)((UnityScript.Lang.Array)playersT1)[i])[j] = reader.ReadLine();
		}
		
		reader.Close();
	}
	
	/// <summary>
	/// Mirrors ReadPlayers1 for team2, filling team2Name, tp2 and playersT2 from the same
	/// 140-lines-per-player layout.
	/// </summary>
	public virtual void ReadPlayers2(){
		// Overwrites the teamCode set by ReadPlayers1, so after both calls it holds team2's code.
		teamCode = (string) team2;

		string path = String.Concat(Application.dataPath, "/TeamFiles/", teamCode, ".txt");
		System.IO.StreamReader reader = new System.IO.StreamReader(path);

		string val = reader.ReadLine();
		team2Name = val;

		val = reader.ReadLine();
		totalPlayers = val;
		
		tp2 = UnityScript.Lang.UnityBuiltins.parseInt((string)totalPlayers);
		playersT2 = new UnityScript.Lang.Array(new object[]{tp2});
		
		for (int i = 0; i < (int)tp2; i++)
		{
			((UnityScript.Lang.Array)playersT2)[i] = new UnityScript.Lang.Array(139);

			val = reader.ReadLine();
			for(int j = 0; j <= 138; j++ ) ((UnityScript.Lang.Array)((UnityScript.Lang.Array)playersT2)[i])[j] = reader.ReadLine();
		}
		
		reader.Close();
	}

	public virtual void LoadStadium(){
        // Needs ReadStadiums to have filled stadiumStats and currStad to be a valid record index;
        // slot 3 of that record names the prefab in the Stadiums resource folder.
        GameObject stadTemp = (GameObject) Instantiate(Resources.Load(String.Concat("Stadiums/", ((UnityScript.Lang.Array)((UnityScript.Lang.Array)stadiumStats)[currStad])[3])));

		// The rename is what lets the "Stadium/InnerCircle" lookups below find the child of this
		// instance.
		stadTemp.name = "Stadium";
		GameObject pitchTemp;
		// matchType 1 gives the TEST pitch, a white sightscreen and a hidden inner circle; any
		// other value gives the ODI pitch, a black sightscreen and a visible inner circle.
		if (matchType == 1){
			pitchTemp = (GameObject) Instantiate(Resources.Load("PitchTEST_Prefab"));
			url = String.Concat("file:///", Application.dataPath, "/Stadiums/CommonMaterials/Sightscreen_White.png");
			innerCircle = GameObject.Find("Stadium/InnerCircle");
			((GameObject) innerCircle).renderer.enabled = false;
		}
		else{
			pitchTemp = (GameObject) Instantiate(Resources.Load("PitchODI_Prefab"));
			url = String.Concat("file:///", Application.dataPath, "/Stadiums/CommonMaterials/Sightscreen_Black.png");		
			innerCircle = GameObject.Find("Stadium/InnerCircle");
			((GameObject) innerCircle).renderer.enabled = true;
		}
		
		// The dummy and advertising prefabs are created with their prefab positions, and their
		// references are kept only in local variables.
		GameObject dummy1 = (GameObject) Instantiate(Resources.Load("PitchDummy1_Prefab"));
		GameObject dummy2 = (GameObject) Instantiate(Resources.Load("PitchDummy2_Prefab"));
		
		// Both sightscreen objects must already be in the scene, which the stadium prefab
		// instantiated above is expected to supply.
		GameObject sight1 = GameObject.Find("sightscreen1");
		GameObject sight2 = GameObject.Find("sightscreen2");
		// Fresh 192 × 119 textures are assigned first so the downloaded image can be loaded into
		// each sightscreen's own texture.
		sight1.renderer.material.mainTexture = new Texture2D(192, 119, TextureFormat.ARGB32, false);
		sight2.renderer.material.mainTexture = new Texture2D(192, 119, TextureFormat.ARGB32, false);
		
		www = new WWW((string) url);
		((WWW) www).LoadImageIntoTexture((Texture2D) sight1.renderer.material.mainTexture);
		((WWW) www).LoadImageIntoTexture((Texture2D) sight2.renderer.material.mainTexture);

		GameObject adNorth = (GameObject) Instantiate(Resources.Load("PitchadNorth_Prefab"));
		GameObject adSouth = (GameObject) Instantiate(Resources.Load("PitchadSouth_Prefab"));

	}
}
