public partial class ReadPlayers : UnityEngine.MonoBehaviour
{
    public virtual void TextureTESTBatsmanT2()
    {
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(vestNum, 3)) url = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("file:///", UnityEngine.Application.dataPath), "/Materials/Kits/TEST/VEST/"), team2), "_VEST_1b.png"); else
            url = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("file:///", UnityEngine.Application.dataPath), "/Materials/Kits/TEST/"), team2), "_TEST_1b.png");
        // This runs after the choice above and can only switch to the vest, never back. vestNum 1
        // with weatherMode 2 ends on the VEST file, vestNum 1 with weatherMode 3 or more keeps the
        // TEST file, and vestNum 3 stays on VEST whatever the weather. weatherMode is looked up by
        // name on worldScript at run time, so worldScript must expose a member with that name that
        // compares with 3.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(vestNum, 1) && Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "weatherMode"), 3))) url = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("file:///", UnityEngine.Application.dataPath), "/Materials/Kits/TEST/VEST/"), team2), "_VEST_1b.png");
        // Every call makes a new 512 by 512 texture rather than reusing the one the material
        // already holds.
        UnityEngine.Texture2D batsmanTexture = new UnityEngine.Texture2D(512, 512, UnityEngine.TextureFormat.ARGB32, false);
        object batsmanRenderer = UnityScript.Lang.UnityRuntimeServices.GetProperty(batsman, "renderer");
        object batsmanMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanRenderer, "material");
        // The new texture has to be on the material before the load below, because that load
        // fetches its target from the material and not from this local.
        Boo.Lang.Runtime.RuntimeServices.SetProperty(batsmanMaterial, "mainTexture", batsmanTexture);
        // This writes the changed material back into the renderer and the renderer back into
        // batsman, so the change reaches the object even if a link in the chain were a value type.
        // Every later part repeats this pair of steps right after its SetProperty, and the order
        // must stay the same.
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batsmanRenderer, "material", batsmanMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batsman, "renderer", batsmanRenderer)});
        www = new UnityEngine.WWW(((string) (Boo.Lang.Runtime.RuntimeServices.Coerce(url, typeof(string)))));
        // The target texture is read back from the material rather than taken from
        // batsmanTexture. This fills whatever texture the material holds at this moment.
        UnityScript.Lang.UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(batsman, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
        // In this method the pads do not depend on team2. Both kneepads use one fixed white image,
        // whatever the teams or vestNum.
        url = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("file:///", UnityEngine.Application.dataPath), "/Materials/Pads/TEST/Pads_White.png");
        // The kneepad textures start at 103 by 256, a narrow upright shape, unlike the square kit
        // and headgear textures.
        UnityEngine.Texture2D kneepadLTexture = new UnityEngine.Texture2D(103, 256, UnityEngine.TextureFormat.ARGB32, false);
        object kneepadLRenderer = UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanKneepadL, "renderer");
        object kneepadLMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(kneepadLRenderer, "material");
        Boo.Lang.Runtime.RuntimeServices.SetProperty(kneepadLMaterial, "mainTexture", kneepadLTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(kneepadLRenderer, "material", kneepadLMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batsmanKneepadL, "renderer", kneepadLRenderer)});
        // The right kneepad gets its own texture object, so the two pads never share pixel
        // storage, even though the same file fills both.
        UnityEngine.Texture2D kneepadRTexture = new UnityEngine.Texture2D(103, 256, UnityEngine.TextureFormat.ARGB32, false);
        object kneepadRRenderer = UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanKneepadR, "renderer");
        object kneepadRMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(kneepadRRenderer, "material");
        Boo.Lang.Runtime.RuntimeServices.SetProperty(kneepadRMaterial, "mainTexture", kneepadRTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(kneepadRRenderer, "material", kneepadRMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batsmanKneepadR, "renderer", kneepadRRenderer)});
        // One request serves both kneepads. It is created only after both textures are in place on
        // their materials, and the two loads below then read it in turn, left pad first.
        www = new UnityEngine.WWW(((string) (Boo.Lang.Runtime.RuntimeServices.Coerce(url, typeof(string)))));
        UnityScript.Lang.UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanKneepadL, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanKneepadR, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
        url = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("file:///", UnityEngine.Application.dataPath), "/Materials/Headgear/TEST/Helmet"), team2), ".png");
        UnityEngine.Texture2D capTexture = new UnityEngine.Texture2D(256, 256, UnityEngine.TextureFormat.ARGB32, false);
        object capRenderer = UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanCap, "renderer");
        object capMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(capRenderer, "material");
        Boo.Lang.Runtime.RuntimeServices.SetProperty(capMaterial, "mainTexture", capTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(capRenderer, "material", capMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batsmanCap, "renderer", capRenderer)});
        www = new UnityEngine.WWW(((string) (Boo.Lang.Runtime.RuntimeServices.Coerce(url, typeof(string)))));
        UnityScript.Lang.UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanCap, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
        // This path is built the same way as the cap's above, so the helmet and the cap are filled
        // from the same file.
        url = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("file:///", UnityEngine.Application.dataPath), "/Materials/Headgear/TEST/Helmet"), team2), ".png");
        UnityEngine.Texture2D helmetTexture = new UnityEngine.Texture2D(256, 256, UnityEngine.TextureFormat.ARGB32, false);
        object helmetRenderer = UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanHelmet, "renderer");
        object helmetMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(helmetRenderer, "material");
        Boo.Lang.Runtime.RuntimeServices.SetProperty(helmetMaterial, "mainTexture", helmetTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(helmetRenderer, "material", helmetMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batsmanHelmet, "renderer", helmetRenderer)});
        www = new UnityEngine.WWW(((string) (Boo.Lang.Runtime.RuntimeServices.Coerce(url, typeof(string)))));
        UnityScript.Lang.UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanHelmet, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
        // The wide brim has its own file prefix. For example, team2 "A" gives
        // .../Materials/Headgear/TEST/WidebrimA.png. All three headgear parts are textured on
        // every call, and this method does not choose among them.
        url = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("file:///", UnityEngine.Application.dataPath), "/Materials/Headgear/TEST/Widebrim"), team2), ".png");
        UnityEngine.Texture2D widebrimTexture = new UnityEngine.Texture2D(256, 256, UnityEngine.TextureFormat.ARGB32, false);
        object widebrimRenderer = UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanWidebrim, "renderer");
        object widebrimMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(widebrimRenderer, "material");
        Boo.Lang.Runtime.RuntimeServices.SetProperty(widebrimMaterial, "mainTexture", widebrimTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(widebrimRenderer, "material", widebrimMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batsmanWidebrim, "renderer", widebrimRenderer)});
        www = new UnityEngine.WWW(((string) (Boo.Lang.Runtime.RuntimeServices.Coerce(url, typeof(string)))));
        UnityScript.Lang.UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanWidebrim, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
        // batNum is unboxed to an int and used as an index into batListArr. The entry is appended
        // as the whole file name, with no extension added, so each entry must carry its own, for
        // example ".png". The bat choice does not depend on team2 or vestNum.
        url = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("file:///", UnityEngine.Application.dataPath), "/Materials/Bats/"), batListArr[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(batNum)]);
        // At 520 by 600 the bat texture is neither square nor a power of two, unlike the kit and
        // headgear textures.
        UnityEngine.Texture2D batTexture = new UnityEngine.Texture2D(520, 600, UnityEngine.TextureFormat.ARGB32, false);
        object batRenderer = UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanBat, "renderer");
        object batMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(batRenderer, "material");
        Boo.Lang.Runtime.RuntimeServices.SetProperty(batMaterial, "mainTexture", batTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batRenderer, "material", batMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batsmanBat, "renderer", batRenderer)});
        www = new UnityEngine.WWW(((string) (Boo.Lang.Runtime.RuntimeServices.Coerce(url, typeof(string)))));
        UnityScript.Lang.UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanBat, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
        // The gloves work like the bat: gloveNum picks an entry in gloveListArr, and the entry
        // must be the full file name under Materials/Gloves, extension included.
        url = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("file:///", UnityEngine.Application.dataPath), "/Materials/Gloves/"), gloveListArr[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gloveNum)]);
        UnityEngine.Texture2D glovesTexture = new UnityEngine.Texture2D(256, 256, UnityEngine.TextureFormat.ARGB32, false);
        object glovesRenderer = UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanGloves, "renderer");
        object glovesMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(glovesRenderer, "material");
        Boo.Lang.Runtime.RuntimeServices.SetProperty(glovesMaterial, "mainTexture", glovesTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(glovesRenderer, "material", glovesMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batsmanGloves, "renderer", glovesRenderer)});
        www = new UnityEngine.WWW(((string) (Boo.Lang.Runtime.RuntimeServices.Coerce(url, typeof(string)))));
        // After this last load, www still holds the gloves request and url still holds the gloves
        // path until the next call of either method overwrites them.
        UnityScript.Lang.UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanGloves, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
    }
    /// <summary>
    /// Textures the team1 batsman for the ODI folders with the same per-part steps as
    /// TextureTESTBatsmanT2, but with no vestNum or weatherMode branch, so the kit is always team1
    /// + _ODI_1b.png. The kneepads here depend on the team (Pads_ + team1) instead of using one
    /// shared white image. Headgear comes from Headgear/ODI with team1. The bat and gloves use the
    /// same batListArr and gloveListArr lookups as the TEST method, so the same batNum and gloveNum
    /// give the same bat and gloves in both.
    /// </summary>
    public virtual void TextureODIBatsmanT1()
    {
        url = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("file:///", UnityEngine.Application.dataPath), "/Materials/Kits/ODI/"), team1), "_ODI_1b.png");
        UnityEngine.Texture2D batsmanTexture = new UnityEngine.Texture2D(512, 512, UnityEngine.TextureFormat.ARGB32, false);
        object batsmanRenderer = UnityScript.Lang.UnityRuntimeServices.GetProperty(batsman, "renderer");
        object batsmanMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanRenderer, "material");
        Boo.Lang.Runtime.RuntimeServices.SetProperty(batsmanMaterial, "mainTexture", batsmanTexture);
        // This is the same write-back of material and renderer that every part uses. It must stay
        // directly after the mainTexture assignment so that the new texture stays on batsman.
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batsmanRenderer, "material", batsmanMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batsman, "renderer", batsmanRenderer)});
        www = new UnityEngine.WWW(((string) (Boo.Lang.Runtime.RuntimeServices.Coerce(url, typeof(string)))));
        // As in the TEST kit load, the target is fetched back from batsman's material, so it fills
        // the texture just assigned above.
        UnityScript.Lang.UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(batsman, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
        // The pads name is Pads_ + team1 + .png. For example, team1 "B" gives
        // .../Materials/Pads/ODI/Pads_B.png, and both kneepads below load that one file.
        url = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("file:///", UnityEngine.Application.dataPath), "/Materials/Pads/ODI/Pads_"), team1), ".png");
        UnityEngine.Texture2D kneepadLTexture = new UnityEngine.Texture2D(103, 256, UnityEngine.TextureFormat.ARGB32, false);
        object kneepadLRenderer = UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanKneepadL, "renderer");
        object kneepadLMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(kneepadLRenderer, "material");
        Boo.Lang.Runtime.RuntimeServices.SetProperty(kneepadLMaterial, "mainTexture", kneepadLTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(kneepadLRenderer, "material", kneepadLMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batsmanKneepadL, "renderer", kneepadLRenderer)});
        // The right pad gets its own 103 by 256 texture, set before the shared request is opened,
        // so both pads have targets when the two loads run.
        UnityEngine.Texture2D kneepadRTexture = new UnityEngine.Texture2D(103, 256, UnityEngine.TextureFormat.ARGB32, false);
        object kneepadRRenderer = UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanKneepadR, "renderer");
        object kneepadRMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(kneepadRRenderer, "material");
        Boo.Lang.Runtime.RuntimeServices.SetProperty(kneepadRMaterial, "mainTexture", kneepadRTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(kneepadRRenderer, "material", kneepadRMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batsmanKneepadR, "renderer", kneepadRRenderer)});
        // The loads below depend on both SetProperty calls above having run, so this request and
        // its two uses must stay after both kneepad blocks.
        www = new UnityEngine.WWW(((string) (Boo.Lang.Runtime.RuntimeServices.Coerce(url, typeof(string)))));
        UnityScript.Lang.UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanKneepadL, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanKneepadR, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
        // The cap is filled from Helmet + team1 + .png under Headgear/ODI. For example, team1 "B"
        // gives .../Headgear/ODI/HelmetB.png.
        url = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("file:///", UnityEngine.Application.dataPath), "/Materials/Headgear/ODI/Helmet"), team1), ".png");
        UnityEngine.Texture2D capTexture = new UnityEngine.Texture2D(256, 256, UnityEngine.TextureFormat.ARGB32, false);
        object capRenderer = UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanCap, "renderer");
        object capMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(capRenderer, "material");
        Boo.Lang.Runtime.RuntimeServices.SetProperty(capMaterial, "mainTexture", capTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(capRenderer, "material", capMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batsmanCap, "renderer", capRenderer)});
        www = new UnityEngine.WWW(((string) (Boo.Lang.Runtime.RuntimeServices.Coerce(url, typeof(string)))));
        UnityScript.Lang.UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanCap, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
        // This builds the same path as the cap's, so the helmet and the cap show the same ODI
        // image for team1.
        url = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("file:///", UnityEngine.Application.dataPath), "/Materials/Headgear/ODI/Helmet"), team1), ".png");
        UnityEngine.Texture2D helmetTexture = new UnityEngine.Texture2D(256, 256, UnityEngine.TextureFormat.ARGB32, false);
        object helmetRenderer = UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanHelmet, "renderer");
        object helmetMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(helmetRenderer, "material");
        Boo.Lang.Runtime.RuntimeServices.SetProperty(helmetMaterial, "mainTexture", helmetTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(helmetRenderer, "material", helmetMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batsmanHelmet, "renderer", helmetRenderer)});
        www = new UnityEngine.WWW(((string) (Boo.Lang.Runtime.RuntimeServices.Coerce(url, typeof(string)))));
        UnityScript.Lang.UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanHelmet, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
        // The wide brim uses Widebrim + team1 + .png. For example, team1 "B" gives
        // .../Headgear/ODI/WidebrimB.png. As in the TEST method, all three headgear parts are
        // textured whichever one is shown.
        url = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("file:///", UnityEngine.Application.dataPath), "/Materials/Headgear/ODI/Widebrim"), team1), ".png");
        UnityEngine.Texture2D widebrimTexture = new UnityEngine.Texture2D(256, 256, UnityEngine.TextureFormat.ARGB32, false);
        object widebrimRenderer = UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanWidebrim, "renderer");
        object widebrimMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(widebrimRenderer, "material");
        Boo.Lang.Runtime.RuntimeServices.SetProperty(widebrimMaterial, "mainTexture", widebrimTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(widebrimRenderer, "material", widebrimMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batsmanWidebrim, "renderer", widebrimRenderer)});
        www = new UnityEngine.WWW(((string) (Boo.Lang.Runtime.RuntimeServices.Coerce(url, typeof(string)))));
        UnityScript.Lang.UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanWidebrim, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
        // batNum indexes batListArr exactly as in the TEST method, and the entry supplies the full
        // file name under Materials/Bats.
        url = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("file:///", UnityEngine.Application.dataPath), "/Materials/Bats/"), batListArr[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(batNum)]);
        UnityEngine.Texture2D batTexture = new UnityEngine.Texture2D(520, 600, UnityEngine.TextureFormat.ARGB32, false);
        object batRenderer = UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanBat, "renderer");
        object batMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(batRenderer, "material");
        Boo.Lang.Runtime.RuntimeServices.SetProperty(batMaterial, "mainTexture", batTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batRenderer, "material", batMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batsmanBat, "renderer", batRenderer)});
        www = new UnityEngine.WWW(((string) (Boo.Lang.Runtime.RuntimeServices.Coerce(url, typeof(string)))));
        UnityScript.Lang.UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanBat, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
        // gloveNum indexes gloveListArr as in the TEST method, and the entry must include its
        // extension because nothing is appended.
        url = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("file:///", UnityEngine.Application.dataPath), "/Materials/Gloves/"), gloveListArr[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gloveNum)]);
        UnityEngine.Texture2D glovesTexture = new UnityEngine.Texture2D(256, 256, UnityEngine.TextureFormat.ARGB32, false);
        object glovesRenderer = UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanGloves, "renderer");
        object glovesMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(glovesRenderer, "material");
        Boo.Lang.Runtime.RuntimeServices.SetProperty(glovesMaterial, "mainTexture", glovesTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(glovesRenderer, "material", glovesMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(batsmanGloves, "renderer", glovesRenderer)});
        www = new UnityEngine.WWW(((string) (Boo.Lang.Runtime.RuntimeServices.Coerce(url, typeof(string)))));
        // This is the last step. It leaves www holding the gloves request and url holding the
        // gloves path for whatever code reads them next.
        UnityScript.Lang.UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(batsmanGloves, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
    }
}
