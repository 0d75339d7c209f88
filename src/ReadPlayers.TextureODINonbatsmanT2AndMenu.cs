using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityScript.Lang;

public partial class ReadPlayers : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Dresses the fielder objects for team2 in ODI colours. tempvalw decides two things: which
    /// body kit file is used, and whether the kneepads are loaded. Every other part is loaded
    /// whatever tempvalw holds.
    /// </summary>
    public virtual void TextureODINonbatsmanT2()
    {
        // tempvalw is late-bound, so the comparison with "Keeper" goes through the runtime
        // equality operator rather than a typed string compare.
        var isKeeper = RuntimeServices.EqualityOperator(tempvalw, "Keeper");
        if (isKeeper)
        {
            // Keeper body kit. team2 is late-bound, so the outer additions are resolved at
            // runtime. For example, with team2 "Red" url ends in
            // "/Materials/Kits/ODI/Red_ODI_1b.png".
            url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", global::UnityEngine.Application.dataPath), "/Materials/Kits/ODI/"), team2), "_ODI_1b.png");
        }
        else
        {
            // Any tempvalw other than "Keeper" gets the "_1a" kit, which for team2 "Red" is
            // "/Materials/Kits/ODI/Red_ODI_1a.png".
            url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", global::UnityEngine.Application.dataPath), "/Materials/Kits/ODI/"), team2), "_ODI_1a.png");
        }
        // The 512 by 512 size is only a starting size, because LoadImageIntoTexture resizes the
        // texture to match the loaded image.
        UnityEngine.Texture2D bodyTexture = new UnityEngine.Texture2D(512, 512, UnityEngine.TextureFormat.ARGB32, false);
        // Renderer and material are read through late-bound property access because Nonbatsman is
        // not statically typed here. Reading material gives this renderer its own material
        // instance, so only this object's texture changes.
        object bodyRenderer = UnityRuntimeServices.GetProperty(Nonbatsman, "renderer");
        object bodyMaterial = UnityRuntimeServices.GetProperty(bodyRenderer, "material");
        RuntimeServices.SetProperty(bodyMaterial, "mainTexture", bodyTexture);
        // Writes the material back into the renderer, and then the renderer back into Nonbatsman,
        // so that a change made through a copy still reaches the owner. The same pair of
        // write-backs follows every texture assignment below.
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(bodyRenderer, "material", bodyMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(Nonbatsman, "renderer", bodyRenderer)});
        // url is an object, so it is coerced to string before the request is built. www keeps only
        // the latest request, which is replaced again by each later step.
        www = new UnityEngine.WWW((string)RuntimeServices.Coerce(url, typeof(string)));
        // The target texture is read back through renderer.material.mainTexture, so the image goes
        // into whatever texture the material holds at this point, which is the one just assigned.
        UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(Nonbatsman, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
        // The cap is given the helmet image, not a cap-specific file. For team2 "Red" this is
        // "/Materials/Headgear/ODI/HelmetRed.png".
        url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", global::UnityEngine.Application.dataPath), "/Materials/Headgear/ODI/Helmet"), team2), ".png");
        UnityEngine.Texture2D capTexture = new UnityEngine.Texture2D(256, 256, UnityEngine.TextureFormat.ARGB32, false);
        object capRenderer = UnityRuntimeServices.GetProperty(NonbatsmanCap, "renderer");
        object capMaterial = UnityRuntimeServices.GetProperty(capRenderer, "material");
        RuntimeServices.SetProperty(capMaterial, "mainTexture", capTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(capRenderer, "material", capMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(NonbatsmanCap, "renderer", capRenderer)});
        www = new UnityEngine.WWW((string)RuntimeServices.Coerce(url, typeof(string)));
        UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanCap, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
        // Same helmet file as the cap, fetched again with a separate request into the helmet's own
        // texture.
        url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", global::UnityEngine.Application.dataPath), "/Materials/Headgear/ODI/Helmet"), team2), ".png");
        UnityEngine.Texture2D helmetTexture = new UnityEngine.Texture2D(256, 256, UnityEngine.TextureFormat.ARGB32, false);
        object helmetRenderer = UnityRuntimeServices.GetProperty(NonbatsmanHelmet, "renderer");
        object helmetMaterial = UnityRuntimeServices.GetProperty(helmetRenderer, "material");
        RuntimeServices.SetProperty(helmetMaterial, "mainTexture", helmetTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(helmetRenderer, "material", helmetMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(NonbatsmanHelmet, "renderer", helmetRenderer)});
        www = new UnityEngine.WWW((string)RuntimeServices.Coerce(url, typeof(string)));
        UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanHelmet, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
        // Same test as at the top; only a keeper gets pad textures. For anyone else the kneepad
        // materials keep whatever texture they already had.
        var isKeeperForPads = RuntimeServices.EqualityOperator(tempvalw, "Keeper");
        if (isKeeperForPads)
        {
            // Both pads share one file, for team2 "Red" "/Materials/Pads/ODI/Pads_Red.png".
            url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", global::UnityEngine.Application.dataPath), "/Materials/Pads/ODI/Pads_"), team2), ".png");
            // 103 by 256 is only a starting size; the loaded image sets the final dimensions.
            UnityEngine.Texture2D padLTexture = new UnityEngine.Texture2D(103, 256, UnityEngine.TextureFormat.ARGB32, false);
            object padLRenderer = UnityRuntimeServices.GetProperty(NonbatsmanKneepadL, "renderer");
            object padLMaterial = UnityRuntimeServices.GetProperty(padLRenderer, "material");
            RuntimeServices.SetProperty(padLMaterial, "mainTexture", padLTexture);
            UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(padLRenderer, "material", padLMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(NonbatsmanKneepadL, "renderer", padLRenderer)});
            UnityEngine.Texture2D padRTexture = new UnityEngine.Texture2D(103, 256, UnityEngine.TextureFormat.ARGB32, false);
            object padRRenderer = UnityRuntimeServices.GetProperty(NonbatsmanKneepadR, "renderer");
            object padRMaterial = UnityRuntimeServices.GetProperty(padRRenderer, "material");
            RuntimeServices.SetProperty(padRMaterial, "mainTexture", padRTexture);
            UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(padRRenderer, "material", padRMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(NonbatsmanKneepadR, "renderer", padRRenderer)});
            // One request serves both pads. Its data is loaded first into the left pad's texture
            // and then into the right pad's texture, so the two end up as separate copies of the
            // same image.
            www = new UnityEngine.WWW((string)RuntimeServices.Coerce(url, typeof(string)));
            UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanKneepadL, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
            UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanKneepadR, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
        }
        // Wide-brim hat file, for team2 "Red" "/Materials/Headgear/ODI/WidebrimRed.png".
        url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", global::UnityEngine.Application.dataPath), "/Materials/Headgear/ODI/Widebrim"), team2), ".png");
        UnityEngine.Texture2D widebrimTexture = new UnityEngine.Texture2D(256, 256, UnityEngine.TextureFormat.ARGB32, false);
        object widebrimRenderer = UnityRuntimeServices.GetProperty(NonbatsmanWidebrim, "renderer");
        object widebrimMaterial = UnityRuntimeServices.GetProperty(widebrimRenderer, "material");
        RuntimeServices.SetProperty(widebrimMaterial, "mainTexture", widebrimTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(widebrimRenderer, "material", widebrimMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(NonbatsmanWidebrim, "renderer", widebrimRenderer)});
        www = new UnityEngine.WWW((string)RuntimeServices.Coerce(url, typeof(string)));
        UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanWidebrim, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
        // NonbatsmanBaggyGreen is given the helmet image too, the same file as the cap and the
        // helmet.
        url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", global::UnityEngine.Application.dataPath), "/Materials/Headgear/ODI/Helmet"), team2), ".png");
        UnityEngine.Texture2D baggyGreenTexture = new UnityEngine.Texture2D(256, 256, UnityEngine.TextureFormat.ARGB32, false);
        object baggyGreenRenderer = UnityRuntimeServices.GetProperty(NonbatsmanBaggyGreen, "renderer");
        object baggyGreenMaterial = UnityRuntimeServices.GetProperty(baggyGreenRenderer, "material");
        RuntimeServices.SetProperty(baggyGreenMaterial, "mainTexture", baggyGreenTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(baggyGreenRenderer, "material", baggyGreenMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(NonbatsmanBaggyGreen, "renderer", baggyGreenRenderer)});
        www = new UnityEngine.WWW((string)RuntimeServices.Coerce(url, typeof(string)));
        UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanBaggyGreen, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
        // The head always takes the "_1a" kit image, even for a keeper whose body got "_1b".
        url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", global::UnityEngine.Application.dataPath), "/Materials/Kits/ODI/"), team2), "_ODI_1a.png");
        UnityEngine.Texture2D headTexture = new UnityEngine.Texture2D(256, 256, UnityEngine.TextureFormat.ARGB32, false);
        object headRenderer = UnityRuntimeServices.GetProperty(NonbatsmanHead, "renderer");
        object headMaterial = UnityRuntimeServices.GetProperty(headRenderer, "material");
        RuntimeServices.SetProperty(headMaterial, "mainTexture", headTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(headRenderer, "material", headMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(NonbatsmanHead, "renderer", headRenderer)});
        // The head clone gets its own texture so that it can be loaded separately, but it is
        // filled from the same request as the head.
        UnityEngine.Texture2D headCloneTexture = new UnityEngine.Texture2D(256, 256, UnityEngine.TextureFormat.ARGB32, false);
        object headCloneRenderer = UnityRuntimeServices.GetProperty(NonbatsmanHeadClone, "renderer");
        object headCloneMaterial = UnityRuntimeServices.GetProperty(headCloneRenderer, "material");
        RuntimeServices.SetProperty(headCloneMaterial, "mainTexture", headCloneTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(headCloneRenderer, "material", headCloneMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(NonbatsmanHeadClone, "renderer", headCloneRenderer)});
        // One request for both heads; the two loads below copy its image into the head texture and
        // then into the clone texture.
        www = new UnityEngine.WWW((string)RuntimeServices.Coerce(url, typeof(string)));
        UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanHead, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
        UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanHeadClone, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
    }
    
    /// <summary>
    /// Loads the logo of the team at team1Index into logoL's texture. It reads the team from
    /// teamListArr, not from team2, so it follows the menu selection indices.
    /// </summary>
    public virtual void LoadLogo_Left()
    {
        url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", global::UnityEngine.Application.dataPath), "/Materials/TeamLogos/Logo"), teamListArr[team1Index]), ".png");
        UnityEngine.Texture2D logoTexture = new UnityEngine.Texture2D(256, 256, UnityEngine.TextureFormat.ARGB32, false);
        object logoRenderer = UnityRuntimeServices.GetProperty(logoL, "renderer");
        object logoMaterial = UnityRuntimeServices.GetProperty(logoRenderer, "material");
        RuntimeServices.SetProperty(logoMaterial, "mainTexture", logoTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(logoRenderer, "material", logoMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(logoL, "renderer", logoRenderer)});
        www = new UnityEngine.WWW((string)RuntimeServices.Coerce(url, typeof(string)));
        UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(logoL, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
    }
    
    /// <summary>
    /// Mirror of LoadLogo_Left for the right-hand logo: same file pattern, but using team2Index and
    /// logoR.
    /// </summary>
    public virtual void LoadLogo_Right()
    {
        // For teamListArr[team2Index] "Blue" the file is ".../Materials/TeamLogos/LogoBlue.png".
        url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", global::UnityEngine.Application.dataPath), "/Materials/TeamLogos/Logo"), teamListArr[team2Index]), ".png");
        UnityEngine.Texture2D logoTexture = new UnityEngine.Texture2D(256, 256, UnityEngine.TextureFormat.ARGB32, false);
        object logoRenderer = UnityRuntimeServices.GetProperty(logoR, "renderer");
        object logoMaterial = UnityRuntimeServices.GetProperty(logoRenderer, "material");
        RuntimeServices.SetProperty(logoMaterial, "mainTexture", logoTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(logoRenderer, "material", logoMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(logoR, "renderer", logoRenderer)});
        www = new UnityEngine.WWW((string)RuntimeServices.Coerce(url, typeof(string)));
        UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(logoR, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
    }
    
    /// <summary>
    /// Runs as a coroutine. The work is done by the enumerator that the nested class
    /// LeftMenuTextures builds for this instance.
    /// </summary>
    public virtual System.Collections.IEnumerator LoadTexturesTEST_Left()
    {
        // Each call creates a new LeftMenuTextures, so each coroutine run starts fresh. Nothing
        // runs, and not even team1Index is read, until Unity steps the enumerator the first time.
        return new ReadPlayers.LeftMenuTextures(this).GetEnumerator();
    }
    
    /// <summary>
    /// Right-hand counterpart of the left menu coroutine. It runs in one call, without yielding,
    /// and it uses team2Index and the TEST kit and helmet files.
    /// </summary>
    public virtual void LoadTexturesTEST_Right()
    {
        // For teamListArr[team2Index] "Blue" this is ".../Materials/Kits/TEST/Blue_TEST_1a.png".
        url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", global::UnityEngine.Application.dataPath), "/Materials/Kits/TEST/"), teamListArr[team2Index]), "_TEST_1a.png");
        UnityEngine.Texture2D bodyTexture = new UnityEngine.Texture2D(512, 512, UnityEngine.TextureFormat.ARGB32, false);
        object bodyRenderer = UnityRuntimeServices.GetProperty(menuplayerR, "renderer");
        object bodyMaterial = UnityRuntimeServices.GetProperty(bodyRenderer, "material");
        RuntimeServices.SetProperty(bodyMaterial, "mainTexture", bodyTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(bodyRenderer, "material", bodyMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(menuplayerR, "renderer", bodyRenderer)});
        www = new UnityEngine.WWW((string)RuntimeServices.Coerce(url, typeof(string)));
        UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(menuplayerR, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
        // The head uses the same kit file as the body. It is requested again, so it gets its own
        // request and its own texture.
        url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", global::UnityEngine.Application.dataPath), "/Materials/Kits/TEST/"), teamListArr[team2Index]), "_TEST_1a.png");
        UnityEngine.Texture2D headTexture = new UnityEngine.Texture2D(512, 512, UnityEngine.TextureFormat.ARGB32, false);
        object headRenderer = UnityRuntimeServices.GetProperty(menuplayerRhead, "renderer");
        object headMaterial = UnityRuntimeServices.GetProperty(headRenderer, "material");
        RuntimeServices.SetProperty(headMaterial, "mainTexture", headTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(headRenderer, "material", headMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(menuplayerRhead, "renderer", headRenderer)});
        www = new UnityEngine.WWW((string)RuntimeServices.Coerce(url, typeof(string)));
        UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(menuplayerRhead, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
        url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", global::UnityEngine.Application.dataPath), "/Materials/Headgear/TEST/Helmet"), teamListArr[team2Index]), ".png");
        // Here the cap is 512 by 512, while the ODI fielder's cap starts at 256. Either way, the
        // loaded image decides the final size.
        UnityEngine.Texture2D capTexture = new UnityEngine.Texture2D(512, 512, UnityEngine.TextureFormat.ARGB32, false);
        object capRenderer = UnityRuntimeServices.GetProperty(menuplayerRcap, "renderer");
        object capMaterial = UnityRuntimeServices.GetProperty(capRenderer, "material");
        RuntimeServices.SetProperty(capMaterial, "mainTexture", capTexture);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(capRenderer, "material", capMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(menuplayerRcap, "renderer", capRenderer)});
        www = new UnityEngine.WWW((string)RuntimeServices.Coerce(url, typeof(string)));
        UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new object[]{UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(menuplayerRcap, "renderer"), "material"), "mainTexture")}, typeof(UnityEngine.MonoBehaviour));
    }
    
    /// <summary>
    /// Runs as a coroutine. The work is done by the enumerator that the nested class
    /// LeftMenuTexturesODI builds for this instance.
    /// </summary>
    public virtual System.Collections.IEnumerator LoadTexturesODI_Left()
    {
        // A new LeftMenuTexturesODI is built per call. It differs from the TEST coroutine only in
        // the "ODI" folder and file suffix.
        return new ReadPlayers.LeftMenuTexturesODI(this).GetEnumerator();
    }

    /// <summary>
    /// The coroutine of LoadTexturesTEST_Left: textures menuplayerL and menuplayerLhead from the
    /// kit file and menuplayerLcap from the helmet file of the team at team1Index, as
    /// LoadTexturesTEST_Right does for team2Index, yielding each request before loading it.
    /// </summary>
    public class LeftMenuTextures : System.Collections.IEnumerable
    {
        /// <summary>
        /// The ReadPlayers whose team list, index, menu objects and url field the enumerator reads
        /// and writes.
        /// </summary>
        private readonly ReadPlayers self;
        /// <summary>
        /// Folder and file-name tag, "TEST" or "ODI". It is used both as a directory and inside the
        /// kit file name.
        /// </summary>
        private readonly string kind;

        /// <summary>
        /// The public constructor fixes kind to "TEST". Other kinds are reachable only through the
        /// protected constructor, from a subclass.
        /// </summary>
        public LeftMenuTextures(ReadPlayers self) : this(self, "TEST")
        {
        }

        /// <summary>
        /// Lets subclasses such as LeftMenuTexturesODI choose the kind while reusing the loading
        /// sequence.
        /// </summary>
        protected LeftMenuTextures(ReadPlayers self, string kind)
        {
            this.self = self;
            this.kind = kind;
        }

        /// <summary>
        /// Written as an iterator, so its body runs a step at a time each time Unity advances the
        /// coroutine, pausing at each yield.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            // The team is read once, on the first step, so a change to team1Index while the
            // coroutine runs does not alter the files it loads.
            object team = self.teamListArr[self.team1Index];
            // With kind "TEST" and team "Red" this gives "/Materials/Kits/TEST/Red_TEST_1a.png"
            // before it is turned into a URL. The body and the head both reuse it.
            string kitUrl = DataUrl("/Materials/Kits/" + kind + "/" + team + "_" + kind + "_1a.png");
            // Flat list of object and URL pairs, in load order: body, head, cap. The cap takes
            // "/Materials/Headgear/TEST/HelmetRed.png" in the same example.
            object[] parts = { self.menuplayerL, kitUrl, self.menuplayerLhead, kitUrl, self.menuplayerLcap, DataUrl("/Materials/Headgear/" + kind + "/Helmet" + team + ".png") };
            // Steps by 2 over six entries, so i is 0, 2 and 4: three loads. An extra object needs
            // its URL right after it to keep the pairs aligned.
            for (int i = 0; i < parts.Length; i += 2)
            {
                // Keeps the shared url field in step with the part being loaded, as the
                // synchronous loaders do before each request.
                self.url = parts[i + 1];
                // Every menu part starts at 512 by 512, matching LoadTexturesTEST_Right; the
                // loaded image sets the final size.
                UnityEngine.Texture2D texture = AttachNewTexture(parts[i], 512, 512);
                UnityEngine.WWW request = self.RequestUrl();
                // Yielding a WWW makes Unity resume this coroutine only after the request has
                // finished, so the image data is complete before it is loaded.
                yield return request;
                // Loads into the texture captured before the yield. If the object's material were
                // given another texture during the wait, that texture would not receive this
                // image.
                request.LoadImageIntoTexture(texture);
            }
        }
    }

    /// <summary>
    /// The coroutine of LoadTexturesODI_Left: the same as LeftMenuTextures, from the ODI kit and
    /// helmet files.
    /// </summary>
    public class LeftMenuTexturesODI : LeftMenuTextures
    {
        /// <summary>
        /// Only the kind changes: the enumerator from LeftMenuTextures then reads the ODI kit and
        /// helmet files for team1Index.
        /// </summary>
        public LeftMenuTexturesODI(ReadPlayers self) : base(self, "ODI")
        {
        }
    }
}
