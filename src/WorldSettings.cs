/*
 * Holds match state that other scripts read and set, mostly as untyped object fields; for example,
 * ReadPlayers' Start button writes battingTeam, showPowerbar_Bowl and gameStarted. Start clears
 * gameStarted and the hit flags and calls resetCursorValues for the default release point, aim
 * limits and speed, while Main sets the drift and run-up defaults.
 */
using UnityEngine;

[System.Serializable]
public class WorldSettings : MonoBehaviour {

public object weatherMode;
public object raining;

public object battingTeam;
public object currStrikeBatsman;	//not used
public object currNonStrikeBatsman;	//not used
public object currBatHanded;	//not used

public GameObject currBowler;
public object bowlerSide;
/// <summary>
/// resetCursorValues acts only when this is exactly Pacer or Spinner; any other value leaves the
/// bowling values unchanged.
/// </summary>
public string currBowlerType = "Pacer";
public object currBType;

public object bowlVelocityKPH;
public object bowlVelocity;
public string cpuSide="None"; 
public object vix;
public object viy;
public object viz;
public object ballreleasey;
public object ballreleasez;
public object ballreleasex;
public object balllimitleft;
public object balllimitright;
public object balllimitup;
public object balllimitdown;
public object xang;
public object yang;

public object flightTime;
/// <summary>
/// Negative because Unity's y axis points up, so gravity pulls along -y.
/// </summary>
public float grav=-9.8f;
public object bounceNum;
public object spinDir;
public object paceGrip;


//Get the Ball State
public bool ballLive;


public bool forceReset;
public object movementVel;

public object mval;


//Drift
public object driftval;
public object driftVel;

public object runupStage;

public object bowlPower;
public object showBowlSpin;   
public object showPowerbar_Bowl;

public object footMode; 
public object endofplay;

public object batHit;
public object batYang;
public object batXang;
public object batQuad;
public float batVelocity= 1.0f;
public object batCollision;
public object hitHandle;
public object startTracking;
public object trackingTimerStart;
public object doTrackingCam;
public object otherHit;
public object padHit;




public object ballState;
public float batPowerbarScore;


//For fine-tuning stroke
public object doneStroke;
//For practice Nets
public bool practiceNets=true;

public object gameStarted;

public bool logoFaded=false;

//Player Reading Variabes
public Vector3 lineStart;
public Vector3 lineEnd;


/// <summary>
/// Converts km/h to m/s by multiplying by 1000/3600: the pacer's 101 gives about 28.06 and the
/// spinner's 56 about 15.56, returned boxed as a float.
/// </summary>
public virtual object convertKPH(object kph)
	{
 		return System.Convert.ToSingle(kph)*1000f/3600f;

	}

public virtual void resetCursorValues(){
	if(currBowlerType=="Pacer"){
		bowlVelocityKPH=101f;
		ballreleasey=1.745718f; 
		ballreleasez=-8.566851f;  
		balllimitup=6.0f; 
		balllimitdown=-12.0f;	

		// A bowlerSide of "left" takes the left-hand release x and aim limits; any other value,
		// including null, takes the right-hand set.
		if (object.Equals(bowlerSide, "left")){
			ballreleasex=-0.5566217f; 
			balllimitleft=-6.0f; 	
			balllimitright=10.0f;	
		} else {

			ballreleasex=0.8413005f; 
			balllimitleft=-10.0f; 	
			balllimitright=6.0f;	
		}

		bowlVelocity=convertKPH(bowlVelocityKPH);
		xang=-5.0f; 
		yang=0.0f;
	}


	if(currBowlerType=="Spinner"){
		bowlVelocityKPH=56f;
		ballreleasey=1.604762f; 
		ballreleasez=-8.729437f;  
		balllimitup=30;
		balllimitdown=0.0f;	

		if (object.Equals(bowlerSide, "left")){
			ballreleasex=-0.4050403f; 
			balllimitleft=-5.0f; 	
			balllimitright=9.0f;	
		} else {
			ballreleasex=0.9750127f; 
			balllimitleft=-9.0f; 	
			balllimitright=5.0f;	
		}

		bowlVelocity=convertKPH(bowlVelocityKPH);
	
		xang=13.0f; 
		yang=0.0f;
	
	}

}						

   public virtual void Start () {
		// Stays false until ReadPlayers' Start button sets it to true.
		gameStarted=false;
		
		weatherMode=3;
		raining=false; 	//default

//default release points/limits and resettin cursor values
resetCursorValues();

//Make sure otherHit is false
otherHit=false;

//Hit flags
batHit=0;
}
public virtual void Main () {
 
//Add bliss or drift to bowling
movementVel = 0f; 
 
mval = 100f;
driftval=0f;
driftVel=0f;
 
//For bowl Run Up phases. 0,1,2,3
runupStage = 0;
}
}
