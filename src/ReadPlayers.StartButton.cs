/*
 * Runs the pre-match menu: Start reads the team, stadium, bat and glove lists, and OnGUI draws a
 * Start button whose click builds the match. The click loads both squads, the batsmen, ball,
 * fielders, umpires and the pace and spin field setups, and has PositionPlayers place them. It
 * then hands play to the free camera, ball collision and bowling power bar. OnGUI casts
 * worldScript and ppScript, which Main fills, so Main must have run before the click.
 */
using UnityEngine;

public partial class ReadPlayers : MonoBehaviour {

/// <summary>
/// Each part of the right-hand menu player gets a new 512x512 texture set as its main texture
/// first, so LoadImageIntoTexture writes team2's file into the texture that part already shows;
/// with teamListArr[team2Index] of AUST the body URL ends in Kits/ODI/AUST_ODI_1a.png.
/// </summary>
public virtual void LoadTexturesODI_Right(){


	url=(("file:///"+Application.dataPath+"/Materials/Kits/ODI/")+teamListArr[team2Index])+"_ODI_1a.png"; 
	var bodyTexture = new Texture2D (512,512,TextureFormat.ARGB32, false); 
	((GameObject)menuplayerR).renderer.material.mainTexture = bodyTexture; 
	www = new WWW((string)url); 
	((WWW)www).LoadImageIntoTexture((Texture2D)((GameObject)menuplayerR).renderer.material.mainTexture); 

	url=(("file:///"+Application.dataPath+"/Materials/Kits/ODI/")+teamListArr[team2Index])+"_ODI_1a.png"; 
	var headTexture = new Texture2D (512,512,TextureFormat.ARGB32, false); 
	((GameObject)menuplayerRhead).renderer.material.mainTexture = headTexture; 
	www = new WWW((string)url); 
	((WWW)www).LoadImageIntoTexture((Texture2D)((GameObject)menuplayerRhead).renderer.material.mainTexture); 

	// The cap reads from the headgear folder instead, e.g. Headgear/ODI/HelmetAUST.png.
	url=(("file:///"+Application.dataPath+"/Materials/Headgear/ODI/Helmet")+teamListArr[team2Index])+".png"; 
	var capTexture = new Texture2D (512,512,TextureFormat.ARGB32, false); 
	((GameObject)menuplayerRcap).renderer.material.mainTexture = capTexture; 
	www = new WWW((string)url); 
	((WWW)www).LoadImageIntoTexture((Texture2D)((GameObject)menuplayerRcap).renderer.material.mainTexture); 

}

public virtual void Start () {
	ReadTeams();
	ReadStadiums();
	ReadBats();
	ReadGloves();
}	

public virtual void Update () {

}

public virtual void OnGUI(){
	sw=Screen.width;
	sh=Screen.height;
 // Centres the 50-pixel-wide button horizontally, 150 pixels below mid-screen: at 1024x768 the
 // rect is (487, 534, 50, 20).
 if (GUI.Button (new Rect((int)sw/2-25,(int)sh/2+150,50,20), "Start")){

  	var logoBackground = GameObject.Find("LogoBackground");
  	Destroy(logoBackground);
  
	team1="INDT"; team2="AUST";
	//now call positionplayers.cs	
	((WorldSettings)worldScript).battingTeam = team1;
	ReadPlayers1();
	ReadPlayers2();
	LoadBatsmen();
	// The ball comes after the batsmen, so that its BallCollision finds the striker, and before
	// the fielders, so that the bowler can take it in his hand.
	LoadBall();
	LoadFielders();
	LoadUmpires();
	ReadFields_Pace();
	ReadFields_Spin();

	((PositionPlayers)ppScript).PositionAll();
	((PositionPlayers)ppScript).PositionBatsmen();


	// Disabling this component stops its OnGUI, so the Start button is drawn only until the first
	// click.
	var readPlayers = (Behaviour)GetComponent("ReadPlayers");
	readPlayers.enabled = false;	
	var freeCamToggle = (Behaviour)GetComponentInChildren(typeof(ToggleFreeCam));
	freeCamToggle.enabled = true;
	((Behaviour)ballCollScript).enabled = true;
	((WorldSettings)worldScript).showPowerbar_Bowl=true;

	// Fielder1 to Fielder10 are destroyed right after positioning, as are the keeper, non-striker
	// and both umpires below.
	for(var j=1;j<=10;j++)
	{	
		plyr = GameObject.Find("Fielder"+j);
		Destroy((Object)plyr);
	}		

	GameObject keeper = GameObject.Find("Keeper");
	GameObject nonStriker = GameObject.Find("Batsman_NonStrike");
	GameObject umpire1 = GameObject.Find("Umpire1");
	GameObject umpire2 = GameObject.Find("Umpire2");

	Destroy(keeper);
	Destroy(nonStriker);
	Destroy(umpire1);
	Destroy(umpire2);

	((WorldSettings)worldScript).gameStarted=true;

 }


}

public virtual void Main () {
	taocBackground = (Texture2D)Instantiate(Resources.Load("Menus/TaocMenuBG"));
	Screen.showCursor = true;
	worldScript = GetComponent(typeof(WorldSettings));
	ppScript = GetComponent(typeof(PositionPlayers));
	ballStateScript = GetComponent(typeof(BallState));
}


}
