/*
 * Builds the batting order for whichever team is batting, then spawns and dresses the striker and
 * non-striker batsmen. Each player row in playersT1 or playersT2 is read by column index, and
 * every value is converted with parseInt before it is compared. The order, the two batsmen's row
 * indices and the striker's handedness are written back to worldScript as properties. For each
 * batsman the method picks a prefab, renames the instance, looks up its body parts into shared
 * fields, reads bat, glove and vest numbers, and then calls a texturing method that runs while
 * those fields still hold that batsman.
 */
using UnityEngine;

public partial class ReadPlayers : MonoBehaviour {
	
	/// <summary>
	/// Runs in a fixed order. The batting order is filled first because the two current batsmen
	/// come from battingOrder[1] and battingOrder[2]. The striker is then built fully, including
	/// texturing, before the non-striker. Both batsmen share the same part and number fields, so
	/// after this returns they refer to the non-striker.
	/// </summary>
	public virtual void LoadBatsmen (){
		// x and y are reused scratch values: first the parsed position column, then the handedness
		// column 7 and column 34 values for each batsman in turn.
		object x = null;
		object y = null;
		// The batting side is read from worldScript each time; any value not equal to team1 takes
		// the playersT2 branch.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "battingTeam"), team1)){
			// Batting positions run from 1 to 11, so battingOrder index 0 is never written here.
			for (int i = 1; i <= 11; i++){
			    // Scans every row j from 0 while j < tp1; the comparison goes through the runtime
			    // operator because tp1 is not a statically typed number here.
			    for (int j = 0; Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", j, tp1)); j++){
					// matchType 1 reads the position from column 13; any other matchType reads
					// column 14.
					if (matchType == 1)
			        	x = Boo.Lang.Runtime.RuntimeServices.GetSlice(Boo.Lang.Runtime.RuntimeServices.GetSlice(playersT1, string.Empty, new object[] {j}), string.Empty, new object[] {13});
					else
						x = Boo.Lang.Runtime.RuntimeServices.GetSlice(Boo.Lang.Runtime.RuntimeServices.GetSlice(playersT1, string.Empty, new object[] {j}), string.Empty, new object[] {14});
					
			        // The cell is passed through parseInt before comparing, so a stored value such
			        // as "3" matches position 3.
			        y = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {x}, typeof(MonoBehaviour));
			        // When several rows claim the same position, the highest j wins because later
			        // rows overwrite. A position no row claims keeps whatever battingOrder held
			        // before. Example: rows 0, 4 and 7 all parse to 1, so battingOrder[1] ends as
			        // 7.
			        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(y, i)){
						battingOrder[i] = j;
			        }
			    }
			}
		}
		else {
			// Same scan for the second team, bounded by tp2 and reading playersT2.
			for (int i = 1; i <= 11; i++){
			    for (int j = 0; Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", j, tp2)); j++){
					if (matchType == 1)
			        	x = Boo.Lang.Runtime.RuntimeServices.GetSlice(Boo.Lang.Runtime.RuntimeServices.GetSlice(playersT2, string.Empty, new object[] {j}), string.Empty, new object[] {13});
					else
						x = Boo.Lang.Runtime.RuntimeServices.GetSlice(Boo.Lang.Runtime.RuntimeServices.GetSlice(playersT2, string.Empty, new object[] {j}), string.Empty, new object[] {14});
					
           			// parseInt here turns the cell into a number so the following equality test
           			// can match the integer position i.
           			y = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {x}, typeof(MonoBehaviour));
			        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(y, i)){
						battingOrder[i] = j;
			        }
			    }
			}		
		}
		// The striker is the row recorded for position 1, and that index is then used to read all
		// of the striker's columns below.
		Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "currStrikeBatsman", UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {battingOrder[1]}, typeof(MonoBehaviour)));
		// The non-striker is the row recorded for position 2.
		Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "currNonStrikeBatsman", UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {battingOrder[2]}, typeof(MonoBehaviour)));
		
		// For the striker, x is the handedness flag from column 7 and y is the column 34 value;
		// together they choose the prefab below.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "battingTeam"), team1)){
			x = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {Boo.Lang.Runtime.RuntimeServices.GetSlice(Boo.Lang.Runtime.RuntimeServices.GetSlice(playersT1, string.Empty, new object[] {UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currStrikeBatsman")}), string.Empty, new object[] {7})}, typeof(MonoBehaviour)); // LHB = 1 RHB = 0
            // Column 34 is expected to be 1, 2 or 3; only those values, with x being 0 or 1,
            // select a prefab.
            y = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {Boo.Lang.Runtime.RuntimeServices.GetSlice(Boo.Lang.Runtime.RuntimeServices.GetSlice(playersT1, string.Empty, new object[] {UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currStrikeBatsman")}), string.Empty, new object[] {34})}, typeof(MonoBehaviour));
		}
		else{
			  x = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {Boo.Lang.Runtime.RuntimeServices.GetSlice(Boo.Lang.Runtime.RuntimeServices.GetSlice(playersT2, string.Empty, new object[] {UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currStrikeBatsman")}), string.Empty, new object[] {7})}, typeof(MonoBehaviour)); // LHB = 1 RHB = 0
			  y = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {Boo.Lang.Runtime.RuntimeServices.GetSlice(Boo.Lang.Runtime.RuntimeServices.GetSlice(playersT2, string.Empty, new object[] {UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currStrikeBatsman")}), string.Empty, new object[] {34})}, typeof(MonoBehaviour));
		}
		
		// Six (x, y) pairs are checked in turn. When no pair matches, no prefab is created and
		// currBatHanded is left unchanged, so playerObj still holds whatever it held before.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(x, 0) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(y, 2)){
			// x 0 with y 2 loads the RHSS prefab and marks the striker as right-handed in
			// worldScript.
			playerObj = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Players/BatsmanRHSS_Prefab"));
			Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "currBatHanded", "right");
		} else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(x, 1) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(y, 2)){
			// x 1 with y 2 loads the LHSS prefab and marks the striker as left-handed.
			playerObj = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Players/BatsmanLHSS_Prefab"));
			Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "currBatHanded", "left");
		} else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(x, 0) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(y, 3)){
			// x 0 with y 3 loads the RHLS prefab, still right-handed.
			playerObj = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Players/BatsmanRHLS_Prefab"));
			Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "currBatHanded", "right");
		} else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(x, 1) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(y, 3)){
			// x 1 with y 3 loads the LHLS prefab, left-handed.
			playerObj = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Players/BatsmanLHLS_Prefab"));
			Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "currBatHanded", "left");
		} else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(x, 0) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(y, 1)){
			// For y 1 the prefab depends on worldScript.weatherMode. Below 3 it loads RHLS, and 3
			// or more loads RHSS. Example: weatherMode 2 gives RHLS.
			if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "weatherMode"), 3))){
				playerObj = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Players/BatsmanRHLS_Prefab"));
			} else {
				playerObj = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Players/BatsmanRHSS_Prefab"));
			}
			// currBatHanded follows x only, so both weather cases for x 0 record "right".
			Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "currBatHanded", "right");
		} else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(x, 1) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(y, 1)){
			// Left-handed mirror of the y 1 case. Example: x 1, y 1 and weatherMode 4 give LHSS.
			if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "weatherMode"), 3))){
				playerObj = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Players/BatsmanLHLS_Prefab"));
			} else {
				playerObj = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Players/BatsmanLHSS_Prefab"));
			}
			// Both weather cases for x 1 record "left".
			Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "currBatHanded", "left");
		}
		
		// The rename must happen before the lookups below, because every path they use is rooted
		// at "Batsman_Strike".
		playerObj.name = "Batsman_Strike";
		
		// These lookups go through the prefab's fixed bone hierarchy. If the prefab's structure or
		// names change, the matching path here must change too, or the field becomes null.
		batsman = GameObject.Find("Batsman_Strike/Batsman");
		batsmanKneepadL = GameObject.Find("Batsman_Strike/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b L Thigh/Bip01_Casual03b L Calf/KneepadLeft");
		batsmanKneepadR = GameObject.Find("Batsman_Strike/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b R Thigh/Bip01_Casual03b R Calf/KneepadRight");
		batsmanCap = GameObject.Find("Batsman_Strike/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b Spine1/Bip01_Casual03b Spine2/Bip01_Casual03b Neck/Bip01_Casual03b Head/Cap");
		batsmanHelmet = GameObject.Find("Batsman_Strike/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b Spine1/Bip01_Casual03b Spine2/Bip01_Casual03b Neck/Bip01_Casual03b Head/Helmet");
		batsmanWidebrim = GameObject.Find("Batsman_Strike/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b Spine1/Bip01_Casual03b Spine2/Bip01_Casual03b Neck/Bip01_Casual03b Head/Widebrim");
		// Gloves sit directly under the root, unlike the cap, helmet and widebrim, which sit under
		// the head bone.
		batsmanGloves = GameObject.Find("Batsman_Strike/Gloves");
		
		// The bat is looked up under the right hand when column 7 parses to 0; any other value
		// uses the left hand.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "battingTeam"), team1)){
		    if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {Boo.Lang.Runtime.RuntimeServices.GetSlice(Boo.Lang.Runtime.RuntimeServices.GetSlice(playersT1, string.Empty, new object[] {UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currStrikeBatsman")}), string.Empty, new object[] {7})}), 0))
            	batsmanBat = GameObject.Find("Batsman_Strike/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b Spine1/Bip01_Casual03b Spine2/Bip01_Casual03b Neck/Bip01_Casual03b R Clavicle/Bip01_Casual03b R UpperArm/Bip01_Casual03b R Forearm/Bip01_Casual03b R Hand/Bat");
            else
                batsmanBat = GameObject.Find("Batsman_Strike/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b Spine1/Bip01_Casual03b Spine2/Bip01_Casual03b Neck/Bip01_Casual03b L Clavicle/Bip01_Casual03b L UpperArm/Bip01_Casual03b L Forearm/Bip01_Casual03b L Hand/Bat");
			// Bat, glove and vest numbers come from columns 43, 40 and 33 of the striker's row and
			// are set before texturing is called.
			batNum = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {Boo.Lang.Runtime.RuntimeServices.GetSlice(Boo.Lang.Runtime.RuntimeServices.GetSlice(playersT1, string.Empty, new object[] {UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currStrikeBatsman")}), string.Empty, new object[] {43})}, typeof(MonoBehaviour));
			gloveNum = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {Boo.Lang.Runtime.RuntimeServices.GetSlice(Boo.Lang.Runtime.RuntimeServices.GetSlice(playersT1, string.Empty, new object[] {UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currStrikeBatsman")}), string.Empty, new object[] {40})}, typeof(MonoBehaviour));
			vestNum = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {Boo.Lang.Runtime.RuntimeServices.GetSlice(Boo.Lang.Runtime.RuntimeServices.GetSlice(playersT1, string.Empty, new object[] {UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currStrikeBatsman")}), string.Empty, new object[] {33})}, typeof(MonoBehaviour));
		}
		else {
			// Second-team version of the bat lookup, using playersT2 and the same column 7 test.
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {Boo.Lang.Runtime.RuntimeServices.GetSlice(Boo.Lang.Runtime.RuntimeServices.GetSlice(playersT2, string.Empty, new object[] {UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currStrikeBatsman")}), string.Empty, new object[] {7})}), 0))
            	batsmanBat = GameObject.Find("Batsman_Strike/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b Spine1/Bip01_Casual03b Spine2/Bip01_Casual03b Neck/Bip01_Casual03b R Clavicle/Bip01_Casual03b R UpperArm/Bip01_Casual03b R Forearm/Bip01_Casual03b R Hand/Bat");
            else
                batsmanBat = GameObject.Find("Batsman_Strike/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b Spine1/Bip01_Casual03b Spine2/Bip01_Casual03b Neck/Bip01_Casual03b L Clavicle/Bip01_Casual03b L UpperArm/Bip01_Casual03b L Forearm/Bip01_Casual03b L Hand/Bat");

			// Same three columns, read from the striker's playersT2 row.
			batNum = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {Boo.Lang.Runtime.RuntimeServices.GetSlice(Boo.Lang.Runtime.RuntimeServices.GetSlice(playersT2, string.Empty, new object[] {UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currStrikeBatsman")}), string.Empty, new object[] {43})}, typeof(MonoBehaviour));
			gloveNum = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {Boo.Lang.Runtime.RuntimeServices.GetSlice(Boo.Lang.Runtime.RuntimeServices.GetSlice(playersT2, string.Empty, new object[] {UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currStrikeBatsman")}), string.Empty, new object[] {40})}, typeof(MonoBehaviour));
			vestNum = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {Boo.Lang.Runtime.RuntimeServices.GetSlice(Boo.Lang.Runtime.RuntimeServices.GetSlice(playersT2, string.Empty, new object[] {UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currStrikeBatsman")}), string.Empty, new object[] {33})}, typeof(MonoBehaviour));

		}
		
		// Texturing runs now, while batsman, batsmanBat and the number fields still refer to the
		// striker. matchType 1 uses the TEST method and any other value uses the ODI method.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "battingTeam"), team1)){
			if (matchType == 1)
				TextureTESTBatsmanT1();
			else
				TextureODIBatsmanT1();
		} else {
			// Second-team texturing, chosen by the same matchType rule.
			if (matchType == 1)
			    TextureTESTBatsmanT2();
			else
				TextureODIBatsmanT2();
		}

		// Repeats the handedness and column 34 reads for the non-striker, overwriting x and y from
		// the striker pass.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "battingTeam"), team1)){
		    x = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {Boo.Lang.Runtime.RuntimeServices.GetSlice(Boo.Lang.Runtime.RuntimeServices.GetSlice(playersT1, string.Empty, new object[] {UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currNonStrikeBatsman")}), string.Empty, new object[] {7})}, typeof(MonoBehaviour)); // LHB = 1 RHB = 0
            y = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {Boo.Lang.Runtime.RuntimeServices.GetSlice(Boo.Lang.Runtime.RuntimeServices.GetSlice(playersT1, string.Empty, new object[] {UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currNonStrikeBatsman")}), string.Empty, new object[] {34})}, typeof(MonoBehaviour));
		} else {
            // Same reads from playersT2 for the non-striker.
            x = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {Boo.Lang.Runtime.RuntimeServices.GetSlice(Boo.Lang.Runtime.RuntimeServices.GetSlice(playersT2, string.Empty, new object[] {UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currNonStrikeBatsman")}), string.Empty, new object[] {7})}, typeof(MonoBehaviour)); // LHB = 1 RHB = 0
			y = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {Boo.Lang.Runtime.RuntimeServices.GetSlice(Boo.Lang.Runtime.RuntimeServices.GetSlice(playersT2, string.Empty, new object[] {UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currNonStrikeBatsman")}), string.Empty, new object[] {34})}, typeof(MonoBehaviour));
		}

		// Same prefab table as for the striker, but currBatHanded is not written here, so
		// worldScript keeps the striker's handedness.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(x, 0) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(y, 2))
			playerObj = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Players/BatsmanRHSS_Prefab"));
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(x, 1) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(y, 2))
			playerObj = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Players/BatsmanLHSS_Prefab"));
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(x, 0) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(y, 3))
			playerObj = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Players/BatsmanRHLS_Prefab"));
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(x, 1) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(y, 3))
			playerObj = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Players/BatsmanLHLS_Prefab"));
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(x, 0) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(y, 1)){
			// Same weatherMode rule for y 1: below 3 gives RHLS, otherwise RHSS.
			if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "weatherMode"), 3)))
				playerObj = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Players/BatsmanRHLS_Prefab"));
			else 
				playerObj = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Players/BatsmanRHSS_Prefab"));
		} else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(x, 1) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(y, 1)){
			// Left-handed y 1 case under the same weather rule.
			if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "weatherMode"), 3)))
				playerObj = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Players/BatsmanLHLS_Prefab"));
			else 
				playerObj = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Players/BatsmanLHSS_Prefab"));	
		}
		
		// The new instance is renamed before the lookups, so paths rooted at "Batsman_NonStrike"
		// resolve to it.
		playerObj.name = "Batsman_NonStrike";
		
		// These assignments overwrite the striker's part references, which were already used by
		// the striker's texturing call.
		batsman = GameObject.Find("Batsman_NonStrike/Batsman");
		batsmanKneepadL = GameObject.Find("Batsman_NonStrike/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b L Thigh/Bip01_Casual03b L Calf/KneepadLeft");
		batsmanKneepadR = GameObject.Find("Batsman_NonStrike/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b R Thigh/Bip01_Casual03b R Calf/KneepadRight");
		batsmanCap = GameObject.Find("Batsman_NonStrike/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b Spine1/Bip01_Casual03b Spine2/Bip01_Casual03b Neck/Bip01_Casual03b Head/Cap");
		batsmanHelmet = GameObject.Find("Batsman_NonStrike/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b Spine1/Bip01_Casual03b Spine2/Bip01_Casual03b Neck/Bip01_Casual03b Head/Helmet");
		batsmanWidebrim = GameObject.Find("Batsman_NonStrike/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b Spine1/Bip01_Casual03b Spine2/Bip01_Casual03b Neck/Bip01_Casual03b Head/Widebrim");
		// Gloves again sit directly under the root.
		batsmanGloves = GameObject.Find("Batsman_NonStrike/Gloves");
		
		// Bat hand is chosen from the non-striker's column 7 value: 0 means right hand, anything
		// else means left hand.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "battingTeam"), team1)){
		    if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {Boo.Lang.Runtime.RuntimeServices.GetSlice(Boo.Lang.Runtime.RuntimeServices.GetSlice(playersT1, string.Empty, new object[] {UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currNonStrikeBatsman")}), string.Empty, new object[] {7})}), 0))
            	batsmanBat = GameObject.Find("Batsman_NonStrike/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b Spine1/Bip01_Casual03b Spine2/Bip01_Casual03b Neck/Bip01_Casual03b R Clavicle/Bip01_Casual03b R UpperArm/Bip01_Casual03b R Forearm/Bip01_Casual03b R Hand/Bat");
            else
                batsmanBat = GameObject.Find("Batsman_NonStrike/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b Spine1/Bip01_Casual03b Spine2/Bip01_Casual03b Neck/Bip01_Casual03b L Clavicle/Bip01_Casual03b L UpperArm/Bip01_Casual03b L Forearm/Bip01_Casual03b L Hand/Bat");
			// The non-striker's bat, glove and vest numbers replace the striker's before the
			// second texturing call.
			batNum = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {Boo.Lang.Runtime.RuntimeServices.GetSlice(Boo.Lang.Runtime.RuntimeServices.GetSlice(playersT1, string.Empty, new object[] {UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currNonStrikeBatsman")}), string.Empty, new object[] {43})}, typeof(MonoBehaviour));
			gloveNum = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {Boo.Lang.Runtime.RuntimeServices.GetSlice(Boo.Lang.Runtime.RuntimeServices.GetSlice(playersT1, string.Empty, new object[] {UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currNonStrikeBatsman")}), string.Empty, new object[] {40})}, typeof(MonoBehaviour));
			vestNum = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {Boo.Lang.Runtime.RuntimeServices.GetSlice(Boo.Lang.Runtime.RuntimeServices.GetSlice(playersT1, string.Empty, new object[] {UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currNonStrikeBatsman")}), string.Empty, new object[] {33})}, typeof(MonoBehaviour));
		}
		else {
			// Second-team bat lookup for the non-striker.
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {Boo.Lang.Runtime.RuntimeServices.GetSlice(Boo.Lang.Runtime.RuntimeServices.GetSlice(playersT2, string.Empty, new object[] {UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currNonStrikeBatsman")}), string.Empty, new object[] {7})}), 0))
            	batsmanBat = GameObject.Find("Batsman_NonStrike/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b Spine1/Bip01_Casual03b Spine2/Bip01_Casual03b Neck/Bip01_Casual03b R Clavicle/Bip01_Casual03b R UpperArm/Bip01_Casual03b R Forearm/Bip01_Casual03b R Hand/Bat");
            else
                batsmanBat = GameObject.Find("Batsman_NonStrike/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b Spine1/Bip01_Casual03b Spine2/Bip01_Casual03b Neck/Bip01_Casual03b L Clavicle/Bip01_Casual03b L UpperArm/Bip01_Casual03b L Forearm/Bip01_Casual03b L Hand/Bat");
			// Same three columns, read from playersT2.
			batNum = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {Boo.Lang.Runtime.RuntimeServices.GetSlice(Boo.Lang.Runtime.RuntimeServices.GetSlice(playersT2, string.Empty, new object[] {UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currNonStrikeBatsman")}), string.Empty, new object[] {43})}, typeof(MonoBehaviour));
			gloveNum = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {Boo.Lang.Runtime.RuntimeServices.GetSlice(Boo.Lang.Runtime.RuntimeServices.GetSlice(playersT2, string.Empty, new object[] {UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currNonStrikeBatsman")}), string.Empty, new object[] {40})}, typeof(MonoBehaviour));
			vestNum = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {Boo.Lang.Runtime.RuntimeServices.GetSlice(Boo.Lang.Runtime.RuntimeServices.GetSlice(playersT2, string.Empty, new object[] {UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currNonStrikeBatsman")}), string.Empty, new object[] {33})}, typeof(MonoBehaviour));
		}
		
		// Second texturing pass, now seeing the non-striker's parts and numbers. The batting team
		// and matchType choose the method as before.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "battingTeam"), team1)){
			if (matchType == 1)
				TextureTESTBatsmanT1();
			else
				TextureODIBatsmanT1();
		} else {
			if (matchType == 1)
			    TextureTESTBatsmanT2();
			else
				TextureODIBatsmanT2();
		}	
	}
}
