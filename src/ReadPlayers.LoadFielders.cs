/*
 * Spawns the eleven fielding players for the side that is not batting, building each one from a
 * row of that side's player table. LoadFielders first fills bowlingOrder so that slots 1 through
 * 11 each name a table row, by matching every row's parsed position column against the slot
 * number. It then walks the slots in order. For each one it instantiates a prefab chosen from the
 * row's hand, type and role columns, names it FielderN, looks up its body parts by path, applies
 * the team's textures and switches headgear and eyewear renderers. Rows whose role column reads
 * Bowler also become worldScript's current bowler and have the ball attached.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
using Boo.Lang.Runtime;
public partial class ReadPlayers : MonoBehaviour
{
    /// <summary>
    /// battingTeam is read from worldScript again at each branch point, so it must not change while
    /// this method runs. Results land in shared fields such as bowlingOrder, playerObj, the
    /// Nonbatsman part fields and the tempval fields, which are overwritten on every pass.
    /// </summary>
    public virtual void LoadFielders()
    {
        // x is the slot number, from 1 to 11, and y is the table row; both are reused by the two
        // mirror-image branches below.
        int x = default(int);
        int y = default(int);
        // When team1 is batting, the fielders come from team 2's table. Each slot x is checked
        // against every row, and a row whose parsed position equals x is stored in
        // bowlingOrder[x]. bowlingOrder[0] is never written here.
        if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "battingTeam"), team1))
        {
            x = 1;
            for (; x <= 11; x = checked(x + 1))
            {
                // Every row is scanned for every slot, so eleven slots over n rows cost 11 × n
                // lookups. If two rows give the same position, the later row wins; if no row does,
                // bowlingOrder[x] keeps whatever it held before.
                y = 0;
                // tp2, playersT2's row count, is compared through the runtime's op_LessThan.
                for (; RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", y, tp2)); y = checked(y + 1))
                {
                    // matchType 1 reads the position from column 13 and any other match type from
                    // column 14, so each row holds a separate order for each kind of match.
                    if (matchType == 1)
                        tempvalx = RuntimeServices.GetSlice(RuntimeServices.GetSlice(this, "playersT2", new object[] { y }), string.Empty, new object[] { 13 });
                    else
                        tempvalx = RuntimeServices.GetSlice(RuntimeServices.GetSlice(this, "playersT2", new object[] { y }), string.Empty, new object[] { 14 });
                    // parseInt turns the stored cell into a number before the comparison; for
                    // example, a row whose cell parses to 4 is stored in bowlingOrder[4].
                    tempvaly = UnityRuntimeServices.Invoke(typeof(UnityBuiltins), "parseInt", new object[] { tempvalx }, typeof(MonoBehaviour));
                    if (RuntimeServices.EqualityOperator(tempvaly, x))
                        bowlingOrder[x] = y;
                }
            }
        }
        else
        {
            // Mirror of the branch above for when team1 is fielding: the order comes from
            // playersT1.
            x = 1;
            for (; x <= 11; x = checked(x + 1))
            {
                y = 0;
                // Same scan as above, over playersT1 with tp1 as its row count.
                for (; RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", y, tp1)); y = checked(y + 1))
                {
                    if (matchType == 1)
                        tempvalx = RuntimeServices.GetSlice(RuntimeServices.GetSlice(this, "playersT1", new object[] { y }), string.Empty, new object[] { 13 });
                    else
                        tempvalx = RuntimeServices.GetSlice(RuntimeServices.GetSlice(this, "playersT1", new object[] { y }), string.Empty, new object[] { 14 });
                    tempvaly = UnityRuntimeServices.Invoke(typeof(UnityBuiltins), "parseInt", new object[] { tempvalx }, typeof(MonoBehaviour));
                    if (RuntimeServices.EqualityOperator(tempvaly, x))
                        bowlingOrder[x] = y;
                }
            }
        }
        // Builds one fielder per slot. z runs from 0 to 10 and z + 1 is the slot number, so slot
        // 1's row is spawned first and becomes Fielder1.
        for (int z = 0; z < 11; z = checked(z + 1))
        {
            // bowlerType is local because it is used only by the bowler setup later in the same
            // pass; the other parsed values go into fields.
            object bowlerType;
            if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "battingTeam"), team1))
            {
                // tempvalz is the table row picked for this slot, and every later column in this
                // pass is read from that row.
                tempvalz = bowlingOrder[checked(z + 1)];
                tempvalx = UnityRuntimeServices.Invoke(typeof(UnityBuiltins), "parseInt", new object[] { RuntimeServices.GetSlice(RuntimeServices.GetSlice(this, "playersT2", new object[] { tempvalz }), string.Empty, new object[] { 7 }) }, typeof(MonoBehaviour));
                tempvaly = UnityRuntimeServices.Invoke(typeof(UnityBuiltins), "parseInt", new object[] { RuntimeServices.GetSlice(RuntimeServices.GetSlice(this, "playersT2", new object[] { tempvalz }), string.Empty, new object[] { 34 }) }, typeof(MonoBehaviour));
                // Column 87 is kept as raw text rather than parsed, because it is compared below
                // with the strings Keeper and Bowler.
                tempvalw = RuntimeServices.GetSlice(RuntimeServices.GetSlice(this, "playersT2", new object[] { tempvalz }), string.Empty, new object[] { 87 });
                // vestNum is set here but not read again in this method.
                bowlerType = UnityRuntimeServices.Invoke(typeof(UnityBuiltins), "parseInt", new object[] { RuntimeServices.GetSlice(RuntimeServices.GetSlice(this, "playersT2", new object[] { tempvalz }), string.Empty, new object[] { 65 }) }, typeof(MonoBehaviour));
                vestNum = UnityRuntimeServices.Invoke(typeof(UnityBuiltins), "parseInt", new object[] { RuntimeServices.GetSlice(RuntimeServices.GetSlice(this, "playersT2", new object[] { tempvalz }), string.Empty, new object[] { 33 }) }, typeof(MonoBehaviour));
                headgearNum = UnityRuntimeServices.Invoke(typeof(UnityBuiltins), "parseInt", new object[] { RuntimeServices.GetSlice(RuntimeServices.GetSlice(this, "playersT2", new object[] { tempvalz }), string.Empty, new object[] { 45 }) }, typeof(MonoBehaviour));
                sunniesNum = UnityRuntimeServices.Invoke(typeof(UnityBuiltins), "parseInt", new object[] { RuntimeServices.GetSlice(RuntimeServices.GetSlice(this, "playersT2", new object[] { tempvalz }), string.Empty, new object[] { 47 }) }, typeof(MonoBehaviour));
            }
            else
            {
                // Same reads as the branch above, taken from team 1's table.
                tempvalz = bowlingOrder[checked(z + 1)];
                tempvalx = UnityRuntimeServices.Invoke(typeof(UnityBuiltins), "parseInt", new object[] { RuntimeServices.GetSlice(RuntimeServices.GetSlice(this, "playersT1", new object[] { tempvalz }), string.Empty, new object[] { 7 }) }, typeof(MonoBehaviour));
                tempvaly = UnityRuntimeServices.Invoke(typeof(UnityBuiltins), "parseInt", new object[] { RuntimeServices.GetSlice(RuntimeServices.GetSlice(this, "playersT1", new object[] { tempvalz }), string.Empty, new object[] { 34 }) }, typeof(MonoBehaviour));
                tempvalw = RuntimeServices.GetSlice(RuntimeServices.GetSlice(this, "playersT1", new object[] { tempvalz }), string.Empty, new object[] { 87 });
                bowlerType = UnityRuntimeServices.Invoke(typeof(UnityBuiltins), "parseInt", new object[] { RuntimeServices.GetSlice(RuntimeServices.GetSlice(this, "playersT1", new object[] { tempvalz }), string.Empty, new object[] { 65 }) }, typeof(MonoBehaviour));
                vestNum = UnityRuntimeServices.Invoke(typeof(UnityBuiltins), "parseInt", new object[] { RuntimeServices.GetSlice(RuntimeServices.GetSlice(this, "playersT1", new object[] { tempvalz }), string.Empty, new object[] { 33 }) }, typeof(MonoBehaviour));
                headgearNum = UnityRuntimeServices.Invoke(typeof(UnityBuiltins), "parseInt", new object[] { RuntimeServices.GetSlice(RuntimeServices.GetSlice(this, "playersT1", new object[] { tempvalz }), string.Empty, new object[] { 45 }) }, typeof(MonoBehaviour));
                sunniesNum = UnityRuntimeServices.Invoke(typeof(UnityBuiltins), "parseInt", new object[] { RuntimeServices.GetSlice(RuntimeServices.GetSlice(this, "playersT1", new object[] { tempvalz }), string.Empty, new object[] { 47 }) }, typeof(MonoBehaviour));
            }
            // Keepers choose between the two keeper prefabs by hand alone: a column 7 value of 0
            // gives the RH prefab, and any other value gives the LH one.
            if (RuntimeServices.EqualityOperator(tempvalw, "Keeper"))
                if (RuntimeServices.EqualityOperator(tempvalx, 0))
                    playerObj = ((GameObject) (Instantiate(Resources.Load("Players/WickyRH_Prefab"))));
                else
                    playerObj = ((GameObject) (Instantiate(Resources.Load("Players/WickyLH_Prefab"))));
            else
            {
                // Other players choose a prefab from the pair of column 7 (0 or 1) and column 34
                // (1, 2 or 3). For example, the pair 1 and 3 loads NonbatsmanLHLS_Prefab.
                if (RuntimeServices.EqualityOperator(tempvalx, 0) && RuntimeServices.EqualityOperator(tempvaly, 2))
                    playerObj = ((GameObject) (Instantiate(Resources.Load("Players/NonbatsmanRHSS_Prefab"))));
                else if (RuntimeServices.EqualityOperator(tempvalx, 1) && RuntimeServices.EqualityOperator(tempvaly, 2))
                    playerObj = ((GameObject) (Instantiate(Resources.Load("Players/NonbatsmanLHSS_Prefab"))));
                else if (RuntimeServices.EqualityOperator(tempvalx, 0) && RuntimeServices.EqualityOperator(tempvaly, 3))
                    playerObj = ((GameObject) (Instantiate(Resources.Load("Players/NonbatsmanRHLS_Prefab"))));
                else if (RuntimeServices.EqualityOperator(tempvalx, 1) && RuntimeServices.EqualityOperator(tempvaly, 3))
                    playerObj = ((GameObject) (Instantiate(Resources.Load("Players/NonbatsmanLHLS_Prefab"))));
                else if (RuntimeServices.EqualityOperator(tempvalx, 0) && RuntimeServices.EqualityOperator(tempvaly, 1))
                {
                    // When column 34 is 1, the prefab also depends on worldScript's weatherMode:
                    // below 3 picks the LS variant, and 3 or above picks the SS variant. For
                    // example, weatherMode 2 with column 7 at 0 loads NonbatsmanRHLS_Prefab.
                    if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(worldScript, "weatherMode"), 3)))
                        playerObj = ((GameObject) (Instantiate(Resources.Load("Players/NonbatsmanRHLS_Prefab"))));
                    else
                        playerObj = ((GameObject) (Instantiate(Resources.Load("Players/NonbatsmanRHSS_Prefab"))));
                }
                else if (RuntimeServices.EqualityOperator(tempvalx, 1) && RuntimeServices.EqualityOperator(tempvaly, 1))
                {
                    if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(worldScript, "weatherMode"), 3)))
                        playerObj = ((GameObject) (Instantiate(Resources.Load("Players/NonbatsmanLHLS_Prefab"))));
                    else
                        playerObj = ((GameObject) (Instantiate(Resources.Load("Players/NonbatsmanLHSS_Prefab"))));
                }
            }
            // The instance is renamed before any lookup because every GameObject.Find call in this
            // pass builds its path from FielderN; slot 3, for example, is searched under Fielder3.
            playerObj.name = RuntimeServices.op_Addition("Fielder", checked(z + 1));
            Nonbatsman = GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Fielder", checked(z + 1)), "/Fielder"));
            // Cap, helmet and sunnies sit under the head bone of the rig, so each path spells out
            // the full bone chain from the root.
            NonbatsmanCap = GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Fielder", checked(z + 1)), "/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b Spine1/Bip01_Casual03b Spine2/Bip01_Casual03b Neck/Bip01_Casual03b Head/Cap"));
            NonbatsmanHelmet = GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Fielder", checked(z + 1)), "/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b Spine1/Bip01_Casual03b Spine2/Bip01_Casual03b Neck/Bip01_Casual03b Head/Helmet"));
            NonbatsmanSunnies = GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Fielder", checked(z + 1)), "/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b Spine1/Bip01_Casual03b Spine2/Bip01_Casual03b Neck/Bip01_Casual03b Head/Sunnies"));
            if (RuntimeServices.EqualityOperator(tempvalw, "Keeper"))
            {
                // Only the keeper prefab is searched for gloves and kneepads. Every prefab, the
                // keeper's too, is searched for the extra headgear and the two head meshes below.
                NonbatsmanGloves = GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Fielder", checked(z + 1)), "/WickyGloves"));
                NonbatsmanKneepadL = GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Fielder", checked(z + 1)), "/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b L Thigh/Bip01_Casual03b L Calf/KneepadLeft"));
                NonbatsmanKneepadR = GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Fielder", checked(z + 1)), "/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b R Thigh/Bip01_Casual03b R Calf/KneepadRight"));
            }
            NonbatsmanWidebrim = GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Fielder", checked(z + 1)), "/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b Spine1/Bip01_Casual03b Spine2/Bip01_Casual03b Neck/Bip01_Casual03b Head/Widebrim"));
            NonbatsmanBaggyGreen = GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Fielder", checked(z + 1)), "/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b Spine1/Bip01_Casual03b Spine2/Bip01_Casual03b Neck/Bip01_Casual03b Head/BaggyGreen"));
            NonbatsmanTurban = GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Fielder", checked(z + 1)), "/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b Spine1/Bip01_Casual03b Spine2/Bip01_Casual03b Neck/Bip01_Casual03b Head/Turban"));
            // Head and HeadClone are two separate meshes under the root. The headgear and bowler
            // code below enables one and disables the other.
            NonbatsmanHead = GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Fielder", checked(z + 1)), "/Head"));
            NonbatsmanHeadClone = GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Fielder", checked(z + 1)), "/HeadClone"));
            // Textures follow the same team choice as the table: when team1 bats, the T2 texture
            // methods run, and matchType 1 picks the TEST variant over the ODI one. They run only
            // after this slot's part fields have been set.
            if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "battingTeam"), team1))
                if (matchType == 1)
                    TextureTESTNonbatsmanT2();
                else
                    TextureODINonbatsmanT2();
            else if (matchType == 1)
                TextureTESTNonbatsmanT1();
            else
                TextureODINonbatsmanT1();
            // A headgear code of 5 is replaced by a random code. Random.Range with integer bounds
            // excludes the upper one, so the result is 0, 1, 2 or 3 and never 4.
            if (RuntimeServices.EqualityOperator(headgearNum, 5))
                headgearNum = UnityEngine.Random.Range(0, 4);
            // Each headgear case swaps the cap for another piece by disabling one renderer and
            // enabling another, and code 1 leaves the prefab as loaded. Code 0 shows HeadClone in
            // place of Head and hides the cap.
            if (RuntimeServices.EqualityOperator(headgearNum, 0))
            {
                object headCloneRenderer = UnityRuntimeServices.GetProperty(NonbatsmanHeadClone, "renderer");
                RuntimeServices.SetProperty(headCloneRenderer, "enabled", true);
                // Each renderer change is made through the runtime's dynamic property calls and
                // then passed to PropagateValueTypeChanges with the owning object and member name.
                // Every renderer toggle in this method uses the same three steps.
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanHeadClone, "renderer", headCloneRenderer) });
                object headRenderer = UnityRuntimeServices.GetProperty(NonbatsmanHead, "renderer");
                RuntimeServices.SetProperty(headRenderer, "enabled", false);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanHead, "renderer", headRenderer) });
                object capRenderer = UnityRuntimeServices.GetProperty(NonbatsmanCap, "renderer");
                RuntimeServices.SetProperty(capRenderer, "enabled", false);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanCap, "renderer", capRenderer) });
            }
            else if (RuntimeServices.EqualityOperator(headgearNum, 1))
            {
            }
            else if (RuntimeServices.EqualityOperator(headgearNum, 2))
            {
                // Code 2 hides the cap and shows Widebrim.
                object capRenderer = UnityRuntimeServices.GetProperty(NonbatsmanCap, "renderer");
                RuntimeServices.SetProperty(capRenderer, "enabled", false);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanCap, "renderer", capRenderer) });
                object widebrimRenderer = UnityRuntimeServices.GetProperty(NonbatsmanWidebrim, "renderer");
                RuntimeServices.SetProperty(widebrimRenderer, "enabled", true);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanWidebrim, "renderer", widebrimRenderer) });
            }
            else if (RuntimeServices.EqualityOperator(headgearNum, 3))
            {
                // Code 3 hides the cap and shows Turban.
                object capRenderer = UnityRuntimeServices.GetProperty(NonbatsmanCap, "renderer");
                RuntimeServices.SetProperty(capRenderer, "enabled", false);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanCap, "renderer", capRenderer) });
                object turbanRenderer = UnityRuntimeServices.GetProperty(NonbatsmanTurban, "renderer");
                RuntimeServices.SetProperty(turbanRenderer, "enabled", true);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanTurban, "renderer", turbanRenderer) });
            }
            else if (RuntimeServices.EqualityOperator(headgearNum, 4) && matchType == 1 && !RuntimeServices.EqualityOperator(tempvalw, "Keeper"))
            {
                // Code 4 takes effect only when matchType is 1 and the player is not the keeper;
                // in any other case the cap stays on.
                object capRenderer = UnityRuntimeServices.GetProperty(NonbatsmanCap, "renderer");
                RuntimeServices.SetProperty(capRenderer, "enabled", false);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanCap, "renderer", capRenderer) });
                object baggyGreenRenderer = UnityRuntimeServices.GetProperty(NonbatsmanBaggyGreen, "renderer");
                RuntimeServices.SetProperty(baggyGreenRenderer, "enabled", true);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanBaggyGreen, "renderer", baggyGreenRenderer) });
            }
            // A sunnies code of 0 hides the sunglasses mesh; any other value leaves it as the
            // prefab has it.
            if (RuntimeServices.EqualityOperator(sunniesNum, 0))
            {
                object sunniesRenderer = UnityRuntimeServices.GetProperty(NonbatsmanSunnies, "renderer");
                RuntimeServices.SetProperty(sunniesRenderer, "enabled", false);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanSunnies, "renderer", sunniesRenderer) });
            }
            // The keeper is renamed only after every path lookup for this slot, so the part
            // searches above ran under the FielderN name.
            if (RuntimeServices.EqualityOperator(tempvalw, "Keeper"))
                playerObj.name = "Keeper";
            // A Bowler row also sets up the current bowler. If several rows carry this role, each
            // one repeats the setup, and the one processed last is left in worldScript's
            // currBowler and currBType.
            if (RuntimeServices.EqualityOperator(tempvalw, "Bowler"))
            {
                // The bowler is found again by its FielderN name rather than taken from playerObj,
                // and both firstBowler and worldScript's currBowler get the object that Find
                // returns.
                firstBowler = GameObject.Find(RuntimeServices.op_Addition("Fielder", checked(z + 1)));
                RuntimeServices.SetProperty(worldScript, "currBowler", GameObject.Find(RuntimeServices.op_Addition("Fielder", checked(z + 1))));
                // ChooseBowlType is added by name through the runtime's dynamic AddComponent call.
                UnityRuntimeServices.Invoke(firstBowler, "AddComponent", new object[] { "ChooseBowlType" }, typeof(MonoBehaviour));
                var fielderName = RuntimeServices.op_Addition("Fielder", checked(z + 1));
                currPlayerObj = firstBowler;
                // Type codes below 7 count as "Pacer" and 7 or above as "Spinner". For example,
                // type 6 is a pacer and type 7 a spinner.
                RuntimeServices.SetProperty(worldScript, "currBType", bowlerType);
                if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(worldScript, "currBType"), 7)))
                    RuntimeServices.SetProperty(worldScript, "currBowlerType", "Pacer");
                else
                    RuntimeServices.SetProperty(worldScript, "currBowlerType", "Spinner");
                // The bowler's cap, baggy green and sunnies are hidden and Head is swapped for
                // HeadClone. Because this runs after the headgear and sunnies codes, it overrides
                // whatever those codes set.
                object capRenderer = UnityRuntimeServices.GetProperty(NonbatsmanCap, "renderer");
                RuntimeServices.SetProperty(capRenderer, "enabled", false);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanCap, "renderer", capRenderer) });
                object baggyGreenRenderer = UnityRuntimeServices.GetProperty(NonbatsmanBaggyGreen, "renderer");
                RuntimeServices.SetProperty(baggyGreenRenderer, "enabled", false);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanBaggyGreen, "renderer", baggyGreenRenderer) });
                object sunniesRenderer = UnityRuntimeServices.GetProperty(NonbatsmanSunnies, "renderer");
                RuntimeServices.SetProperty(sunniesRenderer, "enabled", false);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanSunnies, "renderer", sunniesRenderer) });
                object headRenderer = UnityRuntimeServices.GetProperty(NonbatsmanHead, "renderer");
                RuntimeServices.SetProperty(headRenderer, "enabled", false);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanHead, "renderer", headRenderer) });
                object headCloneRenderer = UnityRuntimeServices.GetProperty(NonbatsmanHeadClone, "renderer");
                RuntimeServices.SetProperty(headCloneRenderer, "enabled", true);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanHeadClone, "renderer", headCloneRenderer) });
                // bowlerSide is set to left for every bowler, whichever hand is chosen next.
                RuntimeServices.SetProperty(worldScript, "bowlerSide", "left");
                // Hand follows the same column 7 rule as the prefab choice: 0 means right-handed.
                if (RuntimeServices.EqualityOperator(tempvalx, 0))
                    isRightHanded = true;
                else
                    isRightHanded = false;
                isBowler = true;
                // attachBallToHand receives the bowler object, its FielderN name, the isBowler
                // flag and the parsed bowler type. isRightHanded and isBowler are fields, so their
                // values stay set after this method returns.
                UnityRuntimeServices.Invoke(ballStateScript, "attachBallToHand", new object[] { currPlayerObj, fielderName, isBowler, bowlerType }, typeof(MonoBehaviour));
            }
        }
    }
}
