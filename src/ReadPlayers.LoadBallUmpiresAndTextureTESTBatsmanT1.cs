public partial class ReadPlayers : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Chooses the ball prefab and image by matchType: 1 gives the red ball, any other value gives
    /// the white one. The same image is then loaded into the new ball and into the CameraBall
    /// object's current main texture.
    /// </summary>
    public virtual void LoadBall() {
        UnityEngine.GameObject cameraBall = UnityEngine.GameObject.Find("CameraBall");
        if (matchType == 1) {
            ballInst = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Ball_Prefab_Red"));
            ((UnityEngine.Object)ballInst).name = "Ball";
            ballObj = ballInst;
            url = DataUrl("/Materials/Balls/ball_red.png");
        } else {
            ballInst = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Ball_Prefab_White"));
            ((UnityEngine.Object)ballInst).name = "Ball";
            ballObj = ballInst;
            url = DataUrl("/Materials/Balls/ball_white.png");
        }
        // The new 512x512 texture is set on the ball's material before the image is loaded into
        // it, so the loaded pixels appear on the ball.
        UnityEngine.Texture2D ballTexture = AttachNewTexture(ballObj, 512, 512);
        UnityEngine.WWW request = RequestUrl();
        request.LoadImageIntoTexture(ballTexture);
        // This request also fills CameraBall's texture, so CameraBall shows the ball image. The
        // scene needs an object named CameraBall that has a renderer.
        request.LoadImageIntoTexture((UnityEngine.Texture2D)cameraBall.renderer.material.mainTexture);
        // The ball starts with its collision script turned off.
        ballCollScript = ((UnityEngine.GameObject)ballObj).GetComponent(typeof(BallCollision));
        ((UnityEngine.Behaviour)ballCollScript).enabled = false;
    }

    /// <summary>
    /// Creates two umpires from different prefabs. Each one is found again by a path under its new
    /// name, so each rename must happen before its Find. Both umpires use one texture file, chosen
    /// by matchType.
    /// </summary>
    public virtual void LoadUmpires() {
        umpireObj = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Players/UmpireNorm_Prefab"));
        ((UnityEngine.Object)umpireObj).name = "Umpire1";
        ump1 = UnityEngine.GameObject.Find("Umpire1/objCasual_07");
        umpireObj = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Players/UmpireFat_Prefab"));
        ((UnityEngine.Object)umpireObj).name = "Umpire2";
        ump2 = UnityEngine.GameObject.Find("Umpire2/objCasual_07");
        if (matchType == 1) url = DataUrl("/Materials/Kits/Umpires/Umpire1.png"); else url = DataUrl("/Materials/Kits/Umpires/Umpire4.png");
        // Each call attaches its own texture and starts its own request for the same url.
        LoadTextureFromUrl(ump1, 512, 512);
        LoadTextureFromUrl(ump2, 512, 512);
    }

    public virtual void TextureTESTBatsmanT1() {
        // When vestNum is 3, the vest kit is used. Otherwise the plain kit is used, unless the
        // next check replaces it.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(vestNum, 3)) url = DataUrl("/Materials/Kits/TEST/VEST/" + team1 + "_VEST_1b.png"); else url = DataUrl("/Materials/Kits/TEST/" + team1 + "_TEST_1b.png");
        // vestNum 1 also gets the vest kit when worldScript's weatherMode is below 3. This check
        // runs after the default, so it can override the plain kit.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(vestNum, 1) && Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "weatherMode"), 3))) url = DataUrl("/Materials/Kits/TEST/VEST/" + team1 + "_VEST_1b.png");
        LoadTextureFromUrl(batsman, 512, 512);

        url = DataUrl("/Materials/Pads/TEST/Pads_White.png");
        UnityEngine.Texture2D padLeftTexture = AttachNewTexture(batsmanKneepadL, 103, 256);
        UnityEngine.Texture2D padRightTexture = AttachNewTexture(batsmanKneepadR, 103, 256);
        // One request loads the white pad image into both 103x256 kneepad textures.
        UnityEngine.WWW padRequest = RequestUrl();
        padRequest.LoadImageIntoTexture(padLeftTexture);
        padRequest.LoadImageIntoTexture(padRightTexture);

        // The cap and the helmet both load the same helmet file for team1.
        url = DataUrl("/Materials/Headgear/TEST/Helmet" + team1 + ".png");
        LoadTextureFromUrl(batsmanCap, 256, 256);
        url = DataUrl("/Materials/Headgear/TEST/Helmet" + team1 + ".png");
        LoadTextureFromUrl(batsmanHelmet, 256, 256);
        url = DataUrl("/Materials/Headgear/TEST/Widebrim" + team1 + ".png");
        LoadTextureFromUrl(batsmanWidebrim, 256, 256);

        // Outside practice nets, the bat file comes from batListArr at index batNum. In the nets,
        // a fixed plain red bat is used, and the gloves follow the same rule below.
        if (IsNotPracticeNets()) url = DataUrl("/Materials/Bats/" + batListArr[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(batNum)]); else url = DataUrl("/Materials/Bats/PlainRed.png");
        LoadTextureFromUrl(batsmanBat, 520, 600);

        if (IsNotPracticeNets()) url = DataUrl("/Materials/Gloves/" + gloveListArr[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gloveNum)]); else url = DataUrl("/Materials/Gloves/GlovesTRAIN.png");
        LoadTextureFromUrl(batsmanGloves, 256, 256);
    }

    /// <summary>
    /// Returns true only when worldScript's practiceNets property equals false.
    /// </summary>
    private bool IsNotPracticeNets() {
        return Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "practiceNets"), false);
    }

    private static string DataUrl(string relativePath) {
        return "file:///" + UnityEngine.Application.dataPath + relativePath;
    }

    /// <summary>
    /// Accepts either a GameObject or a Component. Any other object fails the cast.
    /// </summary>
    private static UnityEngine.Renderer RendererOf(object target) {
        UnityEngine.GameObject gameObject = target as UnityEngine.GameObject;
        if (gameObject != null) return gameObject.renderer;
        return ((UnityEngine.Component)target).renderer;
    }

    private static UnityEngine.Texture2D AttachNewTexture(object target, int width, int height) {
        // Creates an uncompressed ARGB32 texture with no mipmaps.
        UnityEngine.Texture2D texture = new UnityEngine.Texture2D(width, height, UnityEngine.TextureFormat.ARGB32, false);
        RendererOf(target).material.mainTexture = texture;
        return texture;
    }

    private UnityEngine.WWW RequestUrl() {
        UnityEngine.WWW request = new UnityEngine.WWW((string)url);
        www = request;
        return request;
    }

    private void LoadTextureFromUrl(object target, int width, int height) {
        UnityEngine.Texture2D texture = AttachNewTexture(target, width, height);
        RequestUrl().LoadImageIntoTexture(texture);
    }
}
