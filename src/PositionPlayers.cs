using System;
using System.Globalization;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class PositionPlayers : MonoBehaviour
{
    public object adminObj;

    public object worldScript;

    public object rpScript;

    /// <summary>
    /// Puts each Fielder1 to Fielder11 at the place of his bowling-order slot in the current field
    /// (the pace field for a pacer, the spin field for a spinner; line n-1 of the field holds slot
    /// n's "x,z"), the Keeper behind the striker's stumps, Umpire1 behind the bowler's stumps,
    /// Umpire2 at square leg, and the batsmen as PositionBatsmen does. A player not found is skipped.
    /// </summary>
    public virtual void PositionAll()
    {
        ReadPlayers rp = (ReadPlayers)rpScript;
        WorldSettings world = (WorldSettings)worldScript;
        UnityScript.Lang.Array field;
        if (world.currBowlerType == "Pacer")
            field = (UnityScript.Lang.Array)rp.fieldsStats_Pace[(int)rp.currField_Pace];
        else
            field = (UnityScript.Lang.Array)rp.fieldsStats_Spin[(int)rp.currField_Spin];

        void Place(string name, float x, float z)
        {
            GameObject player = GameObject.Find(name);
            if (player != null)
                player.transform.position = new Vector3(x, 0f, z);
        }

        for (int n = 1; n <= 11; n++)
        {
            string[] xz = ((string)field[n - 1]).Split(',');
            Place("Fielder" + n, float.Parse(xz[0], CultureInfo.InvariantCulture), float.Parse(xz[1], CultureInfo.InvariantCulture));
        }
        Place("Keeper", 0f, 12.5f);
        Place("Umpire1", 0f, -12f);
        // Square leg is level with the striker's crease on his leg side: +x for a right-hander.
        Place("Umpire2", Equals(world.currBatHanded, "left") ? -20f : 20f, 8.84f);
        PositionBatsmen();
    }

    /// <summary>
    /// Puts Batsman_Strike at the striker's popping crease facing the bowler, a right-hander on the
    /// leg side of the stumps (+x) and a left-hander on the other, so that the bat comes down in
    /// front of them; and Batsman_NonStrike, while there is one, at the bowler's popping crease on
    /// the side away from bowlerSide. ResetBowler calls this before every ball.
    /// </summary>
    public virtual void PositionBatsmen()
    {
        WorldSettings world = (WorldSettings)worldScript;
        GameObject striker = GameObject.Find("Batsman_Strike");
        striker.transform.position = new Vector3(Equals(world.currBatHanded, "left") ? -0.3f : 0.3f, 0f, 8.84f);
        striker.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
        GameObject nonStriker = GameObject.Find("Batsman_NonStrike");
        if (nonStriker != null)
            nonStriker.transform.position = new Vector3(Equals(world.bowlerSide, "left") ? 1.5f : -1.5f, 0f, -8.84f);
    }

    public virtual void Main()
    {
        adminObj = GameObject.Find("AdminStuff");
        worldScript = UnityRuntimeServices.Invoke(adminObj, "GetComponent", new object[] { typeof(WorldSettings) }, typeof(MonoBehaviour));
        rpScript = UnityRuntimeServices.Invoke(adminObj, "GetComponent", new object[] { typeof(ReadPlayers) }, typeof(MonoBehaviour));
    }
}
