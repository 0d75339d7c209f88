using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;
public partial class ReadPlayers : MonoBehaviour {
/// <summary>
/// Dresses the team2 fielder or keeper in the test kit. Every texture comes from a local file under
/// Application.dataPath, and all paths follow one pattern, so renaming a file or team2 value breaks
/// the match. Each part gets a fresh blank texture as the material's mainTexture, then the image is
/// loaded into it.
/// </summary>
public virtual void TextureTESTNonbatsmanT2 () {
// Keepers use the "_1b" files and everyone else uses "_1a". The vest rules in both branches are
// the same, so a change to one branch needs the same change in the other.
if (RuntimeServices.EqualityOperator(tempvalw, "Keeper")) {
if (RuntimeServices.EqualityOperator(vestNum, 3)) {
url = ((("file:///" + RuntimeServices.op_Addition(Application.dataPath,"/Materials/Kits/TEST/VEST/")) + team2) + "_VEST_1b.png");
}
else {
url = ((("file:///" + RuntimeServices.op_Addition(Application.dataPath,"/Materials/Kits/TEST/")) + team2) + "_TEST_1b.png");
}
// vestNum 1 means a vest only in some weather. The test runs after the 3-or-not choice, so for
// vestNum 1 it replaces the shirt path. A weatherMode of 0, 1 or 2 gives the vest; 3 or more keeps
// the shirt.
if (RuntimeServices.EqualityOperator(vestNum, 1)) {
// weatherMode is read through late binding. A missing property or a non-numeric value fails only
// at run time, not at compile time.
if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(worldScript, "weatherMode"), 3))) {
url = ((("file:///" + RuntimeServices.op_Addition(Application.dataPath,"/Materials/Kits/TEST/VEST/")) + team2) + "_VEST_1b.png");
}
}
}
else {
if (RuntimeServices.EqualityOperator(vestNum, 3)) {
url = ((("file:///" + RuntimeServices.op_Addition(Application.dataPath,"/Materials/Kits/TEST/VEST/")) + team2) + "_VEST_1a.png");
}
else {
url = ((("file:///" + RuntimeServices.op_Addition(Application.dataPath,"/Materials/Kits/TEST/")) + team2) + "_TEST_1a.png");
}
if (RuntimeServices.EqualityOperator(vestNum, 1)) {
if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(worldScript, "weatherMode"), 3))) {
url = ((("file:///" + RuntimeServices.op_Addition(Application.dataPath,"/Materials/Kits/TEST/VEST/")) + team2) + "_VEST_1a.png");
}
}
}
// The 512x512 size is only the starting size. LoadImageIntoTexture resizes the texture to the
// image it loads.
Texture2D jpgTexture126 = new Texture2D(512,512,TextureFormat.ARGB32,false);
object tempVarRendJpg126 = UnityRuntimeServices.GetProperty(Nonbatsman, "renderer");
object tempVarMatJpg126 = UnityRuntimeServices.GetProperty(tempVarRendJpg126, "material");
RuntimeServices.SetProperty(tempVarMatJpg126, "mainTexture", (object)jpgTexture126);
// Renderer and material are fetched through dynamic calls. This propagation writes the changed
// material back through the chain, so the new mainTexture stays on the live object.
UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{ new UnityRuntimeServices.MemberValueTypeChange(tempVarRendJpg126, "material", tempVarMatJpg126),new UnityRuntimeServices.MemberValueTypeChange(Nonbatsman, "renderer", tempVarRendJpg126)
});
www = new WWW((string)RuntimeServices.Coerce(url,typeof(string)));
UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{ UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(Nonbatsman, "renderer"), "material"), "mainTexture") }, typeof(MonoBehaviour));
// The cap uses the Helmet image, not a separate cap file. Cap, helmet and NonbatsmanBaggyGreen all
// share this one path.
url = ((("file:///" + RuntimeServices.op_Addition(Application.dataPath,"/Materials/Headgear/TEST/Helmet")) + team2) + ".png");
Texture2D jpgTexture127 = new Texture2D(256,256,TextureFormat.ARGB32,false);
object tempVarRendJpg127 = UnityRuntimeServices.GetProperty(NonbatsmanCap, "renderer");
object tempVarMatJpg127 = UnityRuntimeServices.GetProperty(tempVarRendJpg127, "material");
RuntimeServices.SetProperty(tempVarMatJpg127, "mainTexture", (object)jpgTexture127);
UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{ new UnityRuntimeServices.MemberValueTypeChange(tempVarRendJpg127, "material", tempVarMatJpg127),new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanCap, "renderer", tempVarRendJpg127)
});
www = new WWW((string)RuntimeServices.Coerce(url,typeof(string)));
UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{ UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanCap, "renderer"), "material"), "mainTexture") }, typeof(MonoBehaviour));
url = ((("file:///" + RuntimeServices.op_Addition(Application.dataPath,"/Materials/Headgear/TEST/Helmet")) + team2) + ".png");
Texture2D jpgTexture128 = new Texture2D(256,256,TextureFormat.ARGB32,false);
object tempVarRendJpg128 = UnityRuntimeServices.GetProperty(NonbatsmanHelmet, "renderer");
object tempVarMatJpg128 = UnityRuntimeServices.GetProperty(tempVarRendJpg128, "material");
RuntimeServices.SetProperty(tempVarMatJpg128, "mainTexture", (object)jpgTexture128);
UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{ new UnityRuntimeServices.MemberValueTypeChange(tempVarRendJpg128, "material", tempVarMatJpg128),new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanHelmet, "renderer", tempVarRendJpg128)
});
www = new WWW((string)RuntimeServices.Coerce(url,typeof(string)));
UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{ UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanHelmet, "renderer"), "material"), "mainTexture") }, typeof(MonoBehaviour));
// Only keepers get pads. Fielders keep whatever pad textures they had before.
if (RuntimeServices.EqualityOperator(tempvalw, "Keeper")) {
// There is one white pad image for every team, so team2 is not in this path.
url = ("file:///" + RuntimeServices.op_Addition(Application.dataPath,"/Materials/Pads/TEST/Pads_White.png"));
// Both pads start at 103x256, and both are filled from one WWW request. That works because the
// left and right pads use the same image.
Texture2D jpgTexture129 = new Texture2D(103,256,TextureFormat.ARGB32,false);
object tempVarRendJpg129 = UnityRuntimeServices.GetProperty(NonbatsmanKneepadL, "renderer");
object tempVarMatJpg129 = UnityRuntimeServices.GetProperty(tempVarRendJpg129, "material");
RuntimeServices.SetProperty(tempVarMatJpg129, "mainTexture", (object)jpgTexture129);
UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{ new UnityRuntimeServices.MemberValueTypeChange(tempVarRendJpg129, "material", tempVarMatJpg129),new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanKneepadL, "renderer", tempVarRendJpg129)
});
Texture2D jpgTexture130 = new Texture2D(103,256,TextureFormat.ARGB32,false);
object tempVarRendJpg130 = UnityRuntimeServices.GetProperty(NonbatsmanKneepadR, "renderer");
object tempVarMatJpg130 = UnityRuntimeServices.GetProperty(tempVarRendJpg130, "material");
RuntimeServices.SetProperty(tempVarMatJpg130, "mainTexture", (object)jpgTexture130);
UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{ new UnityRuntimeServices.MemberValueTypeChange(tempVarRendJpg130, "material", tempVarMatJpg130),new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanKneepadR, "renderer", tempVarRendJpg130)
});
www = new WWW((string)RuntimeServices.Coerce(url,typeof(string)));
UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{ UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanKneepadL, "renderer"), "material"), "mainTexture") }, typeof(MonoBehaviour));
UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{ UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanKneepadR, "renderer"), "material"), "mainTexture") }, typeof(MonoBehaviour));
}
url = ((("file:///" + RuntimeServices.op_Addition(Application.dataPath,"/Materials/Headgear/TEST/Widebrim")) + team2) + ".png");
Texture2D jpgTexture131 = new Texture2D(256,256,TextureFormat.ARGB32,false);
object tempVarRendJpg131 = UnityRuntimeServices.GetProperty(NonbatsmanWidebrim, "renderer");
object tempVarMatJpg131 = UnityRuntimeServices.GetProperty(tempVarRendJpg131, "material");
RuntimeServices.SetProperty(tempVarMatJpg131, "mainTexture", (object)jpgTexture131);
UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{ new UnityRuntimeServices.MemberValueTypeChange(tempVarRendJpg131, "material", tempVarMatJpg131),new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanWidebrim, "renderer", tempVarRendJpg131)
});
www = new WWW((string)RuntimeServices.Coerce(url,typeof(string)));
UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{ UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanWidebrim, "renderer"), "material"), "mainTexture") }, typeof(MonoBehaviour));
// The url is rebuilt here because the Widebrim path replaced the earlier Helmet path.
url = ((("file:///" + RuntimeServices.op_Addition(Application.dataPath,"/Materials/Headgear/TEST/Helmet")) + team2) + ".png");
Texture2D jpgTexture132 = new Texture2D(256,256,TextureFormat.ARGB32,false);
object tempVarRendJpg132 = UnityRuntimeServices.GetProperty(NonbatsmanBaggyGreen, "renderer");
object tempVarMatJpg132 = UnityRuntimeServices.GetProperty(tempVarRendJpg132, "material");
RuntimeServices.SetProperty(tempVarMatJpg132, "mainTexture", (object)jpgTexture132);
UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{ new UnityRuntimeServices.MemberValueTypeChange(tempVarRendJpg132, "material", tempVarMatJpg132),new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanBaggyGreen, "renderer", tempVarRendJpg132)
});
www = new WWW((string)RuntimeServices.Coerce(url,typeof(string)));
UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{ UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanBaggyGreen, "renderer"), "material"), "mainTexture") }, typeof(MonoBehaviour));
// Head and head clone load the main test shirt image "_1a" for every role and vest setting. This
// does not depend on the body texture chosen above.
url = ((("file:///" + RuntimeServices.op_Addition(Application.dataPath,"/Materials/Kits/TEST/")) + team2) + "_TEST_1a.png");
Texture2D jpgTexture133 = new Texture2D(256,256,TextureFormat.ARGB32,false);
object tempVarRendJpg133 = UnityRuntimeServices.GetProperty(NonbatsmanHead, "renderer");
object tempVarMatJpg133 = UnityRuntimeServices.GetProperty(tempVarRendJpg133, "material");
RuntimeServices.SetProperty(tempVarMatJpg133, "mainTexture", (object)jpgTexture133);
UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{ new UnityRuntimeServices.MemberValueTypeChange(tempVarRendJpg133, "material", tempVarMatJpg133),new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanHead, "renderer", tempVarRendJpg133)
});
Texture2D jpgTexture134 = new Texture2D(256,256,TextureFormat.ARGB32,false);
object tempVarRendJpg134 = UnityRuntimeServices.GetProperty(NonbatsmanHeadClone, "renderer");
object tempVarMatJpg134 = UnityRuntimeServices.GetProperty(tempVarRendJpg134, "material");
RuntimeServices.SetProperty(tempVarMatJpg134, "mainTexture", (object)jpgTexture134);
UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{ new UnityRuntimeServices.MemberValueTypeChange(tempVarRendJpg134, "material", tempVarMatJpg134),new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanHeadClone, "renderer", tempVarRendJpg134)
});
// One request fills both head textures. Their renderers must already exist, or the property lookup
// fails at run time.
www = new WWW((string)RuntimeServices.Coerce(url,typeof(string)));
UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{ UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanHead, "renderer"), "material"), "mainTexture") }, typeof(MonoBehaviour));
UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{ UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanHeadClone, "renderer"), "material"), "mainTexture") }, typeof(MonoBehaviour));
}
}
