/*
 * Loads image files from the game's data folder onto the batsman's kit, pads, cap, helmet,
 * wide-brim hat, bat and gloves. The kit, pad and headgear files depend on team2, and the bat and
 * glove files come from the list entries picked by batNum and gloveNum. For each piece, the method
 * builds a file URL in the shared url field and puts a new blank Texture2D on that object's
 * renderer material. It then opens the URL through the shared www field and loads the image into
 * the texture read back from the material. The steps must stay in this order because each load
 * reads the url and texture set just before it, and the next piece overwrites both fields.
 */
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class ReadPlayers : MonoBehaviour
{
    /// <summary>
    /// Takes no arguments and returns nothing. It reads team2, batNum, gloveNum, batListArr,
    /// gloveListArr and the batsman part fields, so these need usable values before the call.
    /// </summary>
    public virtual void TextureODIBatsmanT2()
    {
        url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", Application.dataPath), "/Materials/Kits/ODI/"), team2), "_ODI_1b.png");
        // The texture is 512x512, ARGB32, with no mipmaps. It is a blank target that the image
        // load fills.
        Texture2D kitTexture = new Texture2D(512, 512, TextureFormat.ARGB32, false);
        // The renderer and material are looked up by property name at run time. In Unity, reading
        // renderer.material gives this renderer its own material instance, so the new texture does
        // not change other objects that shared the material.
        object kitRenderer = UnityScript.Lang.UnityRuntimeServices.GetProperty(batsman, "renderer");
        object kitMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(kitRenderer, "material");
        RuntimeServices.SetProperty(kitMaterial, "mainTexture", kitTexture);
        // Writes the material back onto the renderer, then the renderer back onto batsman, from
        // inner to outer. This way the texture set on kitMaterial reaches the object even if a
        // step in the chain had handed back a copy.
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[2]
        {
            new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(kitRenderer, "material", kitMaterial),
            new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batsman, "renderer", kitRenderer)
        });
        // The cast needs url to hold a string, which the concatenation above produces.
        www = new WWW((string)url);
        // The target texture is fetched again through renderer.material.mainTexture rather than
        // from kitTexture. The image therefore goes into whatever the material holds after the
        // write-back above.
        UnityScript.Lang.UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[1] { UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(batsman, "renderer"), "material"), "mainTexture") }, typeof(MonoBehaviour));
        // Builds the pad file name from team2 alone. With team2 = "Alpha", it ends in
        // "/Materials/Pads/ODI/Pads_Alpha.png". Both pads read this one file.
        url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", Application.dataPath), "/Materials/Pads/ODI/Pads_"), team2), ".png");
        // The left pad texture is 103 wide and 256 tall.
        Texture2D padTextureL = new Texture2D(103, 256, TextureFormat.ARGB32, false);
        object padRendererL = UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanKneepadL, "renderer");
        object padMaterialL = UnityScript.Lang.UnityRuntimeServices.GetProperty(padRendererL, "material");
        RuntimeServices.SetProperty(padMaterialL, "mainTexture", padTextureL);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[2]
        {
            new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(padRendererL, "material", padMaterialL),
            new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batsmanKneepadL, "renderer", padRendererL)
        });
        // The right pad gets its own texture object, so the two pads do not share one texture even
        // though they load the same image.
        Texture2D padTextureR = new Texture2D(103, 256, TextureFormat.ARGB32, false);
        object padRendererR = UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanKneepadR, "renderer");
        object padMaterialR = UnityScript.Lang.UnityRuntimeServices.GetProperty(padRendererR, "material");
        RuntimeServices.SetProperty(padMaterialR, "mainTexture", padTextureR);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[2]
        {
            new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(padRendererR, "material", padMaterialR),
            new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batsmanKneepadR, "renderer", padRendererR)
        });
        // One WWW request serves both pads. It is made after both pad textures are in place
        // because the two loads below read from it.
        www = new WWW((string)url);
        UnityScript.Lang.UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[1] { UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanKneepadL, "renderer"), "material"), "mainTexture") }, typeof(MonoBehaviour));
        // Loads the same downloaded image a second time, this time into the right pad's texture.
        UnityScript.Lang.UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[1] { UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanKneepadR, "renderer"), "material"), "mainTexture") }, typeof(MonoBehaviour));
        // The cap is given the Helmet file for team2, the same path the helmet uses below.
        url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", Application.dataPath), "/Materials/Headgear/ODI/Helmet"), team2), ".png");
        Texture2D capTexture = new Texture2D(256, 256, TextureFormat.ARGB32, false);
        object capRenderer = UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanCap, "renderer");
        object capMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(capRenderer, "material");
        RuntimeServices.SetProperty(capMaterial, "mainTexture", capTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[2]
        {
            new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(capRenderer, "material", capMaterial),
            new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batsmanCap, "renderer", capRenderer)
        });
        www = new WWW((string)url);
        UnityScript.Lang.UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[1] { UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanCap, "renderer"), "material"), "mainTexture") }, typeof(MonoBehaviour));
        // Rebuilds the identical Helmet URL, so the helmet opens its own request for the same
        // file.
        url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", Application.dataPath), "/Materials/Headgear/ODI/Helmet"), team2), ".png");
        Texture2D helmetTexture = new Texture2D(256, 256, TextureFormat.ARGB32, false);
        object helmetRenderer = UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanHelmet, "renderer");
        object helmetMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(helmetRenderer, "material");
        RuntimeServices.SetProperty(helmetMaterial, "mainTexture", helmetTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[2]
        {
            new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(helmetRenderer, "material", helmetMaterial),
            new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batsmanHelmet, "renderer", helmetRenderer)
        });
        www = new WWW((string)url);
        UnityScript.Lang.UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[1] { UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanHelmet, "renderer"), "material"), "mainTexture") }, typeof(MonoBehaviour));
        // With team2 = "Alpha", the URL ends in "/Materials/Headgear/ODI/WidebrimAlpha.png".
        url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", Application.dataPath), "/Materials/Headgear/ODI/Widebrim"), team2), ".png");
        Texture2D widebrimTexture = new Texture2D(256, 256, TextureFormat.ARGB32, false);
        object widebrimRenderer = UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanWidebrim, "renderer");
        object widebrimMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(widebrimRenderer, "material");
        RuntimeServices.SetProperty(widebrimMaterial, "mainTexture", widebrimTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[2]
        {
            new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(widebrimRenderer, "material", widebrimMaterial),
            new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batsmanWidebrim, "renderer", widebrimRenderer)
        });
        www = new WWW((string)url);
        UnityScript.Lang.UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[1] { UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanWidebrim, "renderer"), "material"), "mainTexture") }, typeof(MonoBehaviour));
        // The bat URL does not use team2 and adds no extension. The entry of batListArr at index
        // batNum, unboxed to an int, supplies the whole file name. For example, batNum = 2 picks
        // the third entry.
        url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", Application.dataPath), "/Materials/Bats/"), batListArr[RuntimeServices.UnboxInt32(batNum)]);
        // The bat texture is 520 wide and 600 tall, the only non-square target apart from the
        // pads.
        Texture2D batTexture = new Texture2D(520, 600, TextureFormat.ARGB32, false);
        object batRenderer = UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanBat, "renderer");
        object batMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(batRenderer, "material");
        RuntimeServices.SetProperty(batMaterial, "mainTexture", batTexture);
        // Same write-back as for the kit, from material to renderer and from renderer to
        // batsmanBat.
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[2]
        {
            new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batRenderer, "material", batMaterial),
            new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batsmanBat, "renderer", batRenderer)
        });
        www = new WWW((string)url);
        UnityScript.Lang.UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[1] { UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanBat, "renderer"), "material"), "mainTexture") }, typeof(MonoBehaviour));
        // As with the bat, the whole glove file name comes from gloveListArr at index gloveNum,
        // with no team folder or extension added.
        url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", Application.dataPath), "/Materials/Gloves/"), gloveListArr[RuntimeServices.UnboxInt32(gloveNum)]);
        // The glove texture is 256x256, like the headgear.
        Texture2D gloveTexture = new Texture2D(256, 256, TextureFormat.ARGB32, false);
        object gloveRenderer = UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanGloves, "renderer");
        object gloveMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(gloveRenderer, "material");
        RuntimeServices.SetProperty(gloveMaterial, "mainTexture", gloveTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[2]
        {
            new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(gloveRenderer, "material", gloveMaterial),
            new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batsmanGloves, "renderer", gloveRenderer)
        });
        // This replaces the bat's request in www, so after the method ends the field holds only
        // the glove request.
        www = new WWW((string)url);
        // This is the last load. The glove image goes into the texture read back from
        // batsmanGloves' material, as with every other piece.
        UnityScript.Lang.UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[1] { UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanGloves, "renderer"), "material"), "mainTexture") }, typeof(MonoBehaviour));
    }
}
