/*
 * Chooses a fielding player's kit images by team and role, then loads them from files under
 * Application.dataPath into new textures on each body part's material. A tempvalw of "Keeper"
 * selects the "1b" kit images and adds pads; anyone else gets "1a". vestNum and worldScript's
 * weatherMode choose between the vest folder and the plain kit folder. Every part goes through the
 * same steps: build a URL, attach a blank Texture2D as mainTexture, write the change back, then
 * open a WWW on the URL and load its image into that texture. The shared fields url and www are
 * overwritten for each part in turn.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;
public partial class ReadPlayers : MonoBehaviour {
/// <summary>
/// Members are reached by late binding through the runtime helpers, so a missing property or a
/// wrong type in a field such as Nonbatsman only fails when this runs.
/// </summary>
public virtual void TextureTESTNonbatsmanT2 () {
// Keeper kits use the "1b" images and everyone else uses "1a". The two branches differ only in
// that suffix.
if (RuntimeServices.EqualityOperator(tempvalw, "Keeper")) {
// A vestNum of 3 always picks the vest image. Any other value picks the plain kit for now, which
// the check below may replace.
if (RuntimeServices.EqualityOperator(vestNum, 3)) {
url = ((("file:///" + RuntimeServices.op_Addition(Application.dataPath,"/Materials/Kits/TEST/VEST/")) + team2) + "_VEST_1b.png");
}
else {
url = ((("file:///" + RuntimeServices.op_Addition(Application.dataPath,"/Materials/Kits/TEST/")) + team2) + "_TEST_1b.png");
}
// With vestNum 1 the vest is worn only while weatherMode is below 3. For example, Keeper with
// vestNum 1 and weatherMode 2 ends on "_VEST_1b.png". With weatherMode 3 it stays on
// "_TEST_1b.png".
if (RuntimeServices.EqualityOperator(vestNum, 1)) {
if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(worldScript, "weatherMode"), 3))) {
url = ((("file:///" + RuntimeServices.op_Addition(Application.dataPath,"/Materials/Kits/TEST/VEST/")) + team2) + "_VEST_1b.png");
}
}
}
else {
// Same choice as the keeper branch, but using the "1a" images.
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
// The body texture starts at 512x512 and the headgear textures at 256x256. The loaded image is
// written into whichever texture is attached here.
Texture2D bodyTexture = new Texture2D(512,512,TextureFormat.ARGB32,false);
// Reading renderer.material gives this object its own material instance, so changing mainTexture
// does not affect other objects that share the original material.
object bodyRenderer = UnityRuntimeServices.GetProperty(Nonbatsman, "renderer");
object bodyMaterial = UnityRuntimeServices.GetProperty(bodyRenderer, "material");
RuntimeServices.SetProperty(bodyMaterial, "mainTexture", bodyTexture);
// Writes the material and renderer back along the property chain, so the late-bound mainTexture
// change reaches the actual object.
UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{ new UnityRuntimeServices.MemberValueTypeChange(bodyRenderer, "material", bodyMaterial),new UnityRuntimeServices.MemberValueTypeChange(Nonbatsman, "renderer", bodyRenderer)
});
// The URL is cast to string here, because url is built from late-bound additions.
www = new WWW((string)RuntimeServices.Coerce(url,typeof(string)));
// The texture is found again through renderer.material.mainTexture rather than through
// bodyTexture, so the image goes into whatever mainTexture now holds.
UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{ UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(Nonbatsman, "renderer"), "material"), "mainTexture") }, typeof(MonoBehaviour));
// The cap and the helmet below both use the same team Helmet image.
url = ((("file:///" + RuntimeServices.op_Addition(Application.dataPath,"/Materials/Headgear/TEST/Helmet")) + team2) + ".png");
Texture2D capTexture = new Texture2D(256,256,TextureFormat.ARGB32,false);
object capRenderer = UnityRuntimeServices.GetProperty(NonbatsmanCap, "renderer");
object capMaterial = UnityRuntimeServices.GetProperty(capRenderer, "material");
RuntimeServices.SetProperty(capMaterial, "mainTexture", capTexture);
UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{ new UnityRuntimeServices.MemberValueTypeChange(capRenderer, "material", capMaterial),new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanCap, "renderer", capRenderer)
});
www = new WWW((string)RuntimeServices.Coerce(url,typeof(string)));
UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{ UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanCap, "renderer"), "material"), "mainTexture") }, typeof(MonoBehaviour));
url = ((("file:///" + RuntimeServices.op_Addition(Application.dataPath,"/Materials/Headgear/TEST/Helmet")) + team2) + ".png");
Texture2D helmetTexture = new Texture2D(256,256,TextureFormat.ARGB32,false);
object helmetRenderer = UnityRuntimeServices.GetProperty(NonbatsmanHelmet, "renderer");
object helmetMaterial = UnityRuntimeServices.GetProperty(helmetRenderer, "material");
RuntimeServices.SetProperty(helmetMaterial, "mainTexture", helmetTexture);
UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{ new UnityRuntimeServices.MemberValueTypeChange(helmetRenderer, "material", helmetMaterial),new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanHelmet, "renderer", helmetRenderer)
});
www = new WWW((string)RuntimeServices.Coerce(url,typeof(string)));
UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{ UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanHelmet, "renderer"), "material"), "mainTexture") }, typeof(MonoBehaviour));
// Pads are set up only for the keeper. Other players' pad objects keep whatever texture they
// already had.
if (RuntimeServices.EqualityOperator(tempvalw, "Keeper")) {
// A single white pad image for every team, with no team2 in the path.
url = ("file:///" + RuntimeServices.op_Addition(Application.dataPath,"/Materials/Pads/TEST/Pads_White.png"));
// Both pad textures start at 103x256, so they differ in shape from the square headgear textures.
Texture2D padLTexture = new Texture2D(103,256,TextureFormat.ARGB32,false);
object padLRenderer = UnityRuntimeServices.GetProperty(NonbatsmanKneepadL, "renderer");
object padLMaterial = UnityRuntimeServices.GetProperty(padLRenderer, "material");
RuntimeServices.SetProperty(padLMaterial, "mainTexture", padLTexture);
UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{ new UnityRuntimeServices.MemberValueTypeChange(padLRenderer, "material", padLMaterial),new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanKneepadL, "renderer", padLRenderer)
});
Texture2D padRTexture = new Texture2D(103,256,TextureFormat.ARGB32,false);
object padRRenderer = UnityRuntimeServices.GetProperty(NonbatsmanKneepadR, "renderer");
object padRMaterial = UnityRuntimeServices.GetProperty(padRRenderer, "material");
RuntimeServices.SetProperty(padRMaterial, "mainTexture", padRTexture);
UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{ new UnityRuntimeServices.MemberValueTypeChange(padRRenderer, "material", padRMaterial),new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanKneepadR, "renderer", padRRenderer)
});
// One WWW serves both pads, because they show the same image.
www = new WWW((string)RuntimeServices.Coerce(url,typeof(string)));
// The left and right pads each get their own texture, so the image is loaded twice, once into
// each.
UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{ UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanKneepadL, "renderer"), "material"), "mainTexture") }, typeof(MonoBehaviour));
UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{ UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanKneepadR, "renderer"), "material"), "mainTexture") }, typeof(MonoBehaviour));
}
// The wide-brim hat uses its own team image under Headgear.
url = ((("file:///" + RuntimeServices.op_Addition(Application.dataPath,"/Materials/Headgear/TEST/Widebrim")) + team2) + ".png");
Texture2D widebrimTexture = new Texture2D(256,256,TextureFormat.ARGB32,false);
object widebrimRenderer = UnityRuntimeServices.GetProperty(NonbatsmanWidebrim, "renderer");
object widebrimMaterial = UnityRuntimeServices.GetProperty(widebrimRenderer, "material");
RuntimeServices.SetProperty(widebrimMaterial, "mainTexture", widebrimTexture);
UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{ new UnityRuntimeServices.MemberValueTypeChange(widebrimRenderer, "material", widebrimMaterial),new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanWidebrim, "renderer", widebrimRenderer)
});
www = new WWW((string)RuntimeServices.Coerce(url,typeof(string)));
UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{ UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanWidebrim, "renderer"), "material"), "mainTexture") }, typeof(MonoBehaviour));
// The baggy green reuses the team Helmet image, the same URL as the cap and the helmet.
url = ((("file:///" + RuntimeServices.op_Addition(Application.dataPath,"/Materials/Headgear/TEST/Helmet")) + team2) + ".png");
Texture2D baggyGreenTexture = new Texture2D(256,256,TextureFormat.ARGB32,false);
object baggyGreenRenderer = UnityRuntimeServices.GetProperty(NonbatsmanBaggyGreen, "renderer");
object baggyGreenMaterial = UnityRuntimeServices.GetProperty(baggyGreenRenderer, "material");
RuntimeServices.SetProperty(baggyGreenMaterial, "mainTexture", baggyGreenTexture);
UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{ new UnityRuntimeServices.MemberValueTypeChange(baggyGreenRenderer, "material", baggyGreenMaterial),new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanBaggyGreen, "renderer", baggyGreenRenderer)
});
www = new WWW((string)RuntimeServices.Coerce(url,typeof(string)));
UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{ UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanBaggyGreen, "renderer"), "material"), "mainTexture") }, typeof(MonoBehaviour));
// The head always uses the "_TEST_1a.png" kit image, even for the keeper, and ignores the vest
// choice.
url = ((("file:///" + RuntimeServices.op_Addition(Application.dataPath,"/Materials/Kits/TEST/")) + team2) + "_TEST_1a.png");
Texture2D headTexture = new Texture2D(256,256,TextureFormat.ARGB32,false);
object headRenderer = UnityRuntimeServices.GetProperty(NonbatsmanHead, "renderer");
object headMaterial = UnityRuntimeServices.GetProperty(headRenderer, "material");
RuntimeServices.SetProperty(headMaterial, "mainTexture", headTexture);
UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{ new UnityRuntimeServices.MemberValueTypeChange(headRenderer, "material", headMaterial),new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanHead, "renderer", headRenderer)
});
// The head clone gets its own texture. Loading the same URL into it keeps it matching the head
// without sharing a texture object.
Texture2D headCloneTexture = new Texture2D(256,256,TextureFormat.ARGB32,false);
object headCloneRenderer = UnityRuntimeServices.GetProperty(NonbatsmanHeadClone, "renderer");
object headCloneMaterial = UnityRuntimeServices.GetProperty(headCloneRenderer, "material");
RuntimeServices.SetProperty(headCloneMaterial, "mainTexture", headCloneTexture);
UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{ new UnityRuntimeServices.MemberValueTypeChange(headCloneRenderer, "material", headCloneMaterial),new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanHeadClone, "renderer", headCloneRenderer)
});
// This WWW is the last one created, so www keeps it after the method returns.
www = new WWW((string)RuntimeServices.Coerce(url,typeof(string)));
UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{ UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanHead, "renderer"), "material"), "mainTexture") }, typeof(MonoBehaviour));
// The second load reads the same WWW, so the head and the head clone both end up with the same
// image.
UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{ UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanHeadClone, "renderer"), "material"), "mainTexture") }, typeof(MonoBehaviour));
}
}
