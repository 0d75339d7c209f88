/*
 * Dresses the Nonbatsman model parts for ODI by loading team-specific PNG files from the game's
 * data folder into the body, cap, helmet, widebrim, baggy green, head and head clone renderers,
 * plus both kneepads when tempvalw equals "Keeper". Each part goes through the same steps: build a
 * file URL from Application.dataPath and team1, attach a fresh blank ARGB32 texture as the
 * renderer material's mainTexture, write the material and renderer back through the dynamic
 * runtime, then open a WWW on the URL and load its image into that texture. The url and www fields
 * are overwritten at each step, so they hold the head's values once the method ends. All member
 * access goes through the Boo and UnityScript runtime services, so property names are strings
 * resolved only when the code runs.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class ReadPlayers : MonoBehaviour
{
    public virtual void TextureODINonbatsmanT1()
    {
        // With tempvalw equal to "Keeper" and team1 "ABC", the URL ends in
        // "/Materials/Kits/ODI/ABC_ODI_1b.png"; any other value picks "ABC_ODI_1a.png". The test
        // uses the runtime's equality operator rather than a C# ==, so tempvalw need not be typed
        // as a string.
        if (RuntimeServices.EqualityOperator(tempvalw, "Keeper"))
            url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", Application.dataPath), "/Materials/Kits/ODI/"), team1), "_ODI_1b.png");
        else
            url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", Application.dataPath), "/Materials/Kits/ODI/"), team1), "_ODI_1a.png");
        // The 512x512 size is only a starting size, because LoadImageIntoTexture replaces the
        // pixels and resizes the texture to match the loaded image. ARGB32 keeps an alpha channel,
        // and false means no mipmaps.
        var bodyTexture = new Texture2D(512, 512, TextureFormat.ARGB32, false);
        // Reading material through the renderer gives that renderer its own material instance in
        // Unity. The texture set below therefore does not reach other objects that shared the
        // original material.
        var bodyRenderer = UnityRuntimeServices.GetProperty(Nonbatsman, "renderer");
        var bodyMaterial = UnityRuntimeServices.GetProperty(bodyRenderer, "material");
        RuntimeServices.SetProperty(bodyMaterial, "mainTexture", bodyTexture);
        // Writes the material back into the renderer, then the renderer back into Nonbatsman,
        // innermost first. The dynamic runtime does this so that a change made through a member
        // that could be a value type is not lost on a copy.
        UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
        {
            new UnityRuntimeServices.MemberValueTypeChange(bodyRenderer, "material", bodyMaterial),
            new UnityRuntimeServices.MemberValueTypeChange(Nonbatsman, "renderer", bodyRenderer)
        });
        // Coerce turns the dynamically built url into the string that the WWW constructor needs.
        www = new WWW((string)RuntimeServices.Coerce(url, typeof(string)));
        // The target texture is read again through Nonbatsman rather than taken from bodyTexture,
        // so it is whatever mainTexture the material holds at this moment. typeof(MonoBehaviour)
        // is the scope from which the runtime resolves the call.
        UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new[]
        {
            UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(Nonbatsman, "renderer"), "material"), "mainTexture")
        }, typeof(MonoBehaviour));
        // For team1 "ABC" this builds ".../Headgear/ODI/HelmetABC.png". Unlike the kit file, there
        // is no separator between the prefix and the team name.
        url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", Application.dataPath), "/Materials/Headgear/ODI/Helmet"), team1), ".png");
        // Headgear textures start at 256x256, half the body's starting size in each dimension.
        var capTexture = new Texture2D(256, 256, TextureFormat.ARGB32, false);
        var capRenderer = UnityRuntimeServices.GetProperty(NonbatsmanCap, "renderer");
        var capMaterial = UnityRuntimeServices.GetProperty(capRenderer, "material");
        RuntimeServices.SetProperty(capMaterial, "mainTexture", capTexture);
        UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
        {
            new UnityRuntimeServices.MemberValueTypeChange(capRenderer, "material", capMaterial),
            new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanCap, "renderer", capRenderer)
        });
        www = new WWW((string)RuntimeServices.Coerce(url, typeof(string)));
        UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new[]
        {
            UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanCap, "renderer"), "material"), "mainTexture")
        }, typeof(MonoBehaviour));
        // The helmet uses the same Helmet path as the cap above, so both parts load the same image
        // into two separate textures.
        url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", Application.dataPath), "/Materials/Headgear/ODI/Helmet"), team1), ".png");
        var helmetTexture = new Texture2D(256, 256, TextureFormat.ARGB32, false);
        var helmetRenderer = UnityRuntimeServices.GetProperty(NonbatsmanHelmet, "renderer");
        var helmetMaterial = UnityRuntimeServices.GetProperty(helmetRenderer, "material");
        RuntimeServices.SetProperty(helmetMaterial, "mainTexture", helmetTexture);
        UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
        {
            new UnityRuntimeServices.MemberValueTypeChange(helmetRenderer, "material", helmetMaterial),
            new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanHelmet, "renderer", helmetRenderer)
        });
        www = new WWW((string)RuntimeServices.Coerce(url, typeof(string)));
        UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new[]
        {
            UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanHelmet, "renderer"), "material"), "mainTexture")
        }, typeof(MonoBehaviour));
        // The kneepads are only loaded for a keeper. For any other value, their renderers keep
        // whatever texture they already had.
        if (RuntimeServices.EqualityOperator(tempvalw, "Keeper"))
        {
            // For team1 "ABC" this builds ".../Pads/ODI/Pads_ABC.png", and that single image
            // serves both legs.
            url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", Application.dataPath), "/Materials/Pads/ODI/Pads_"), team1), ".png");
            // The 103x256 starting size is narrow to suit a pad, but it is still replaced by the
            // loaded image's size.
            var padLTexture = new Texture2D(103, 256, TextureFormat.ARGB32, false);
            var padLRenderer = UnityRuntimeServices.GetProperty(NonbatsmanKneepadL, "renderer");
            var padLMaterial = UnityRuntimeServices.GetProperty(padLRenderer, "material");
            RuntimeServices.SetProperty(padLMaterial, "mainTexture", padLTexture);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
            {
                new UnityRuntimeServices.MemberValueTypeChange(padLRenderer, "material", padLMaterial),
                new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanKneepadL, "renderer", padLRenderer)
            });
            var padRTexture = new Texture2D(103, 256, TextureFormat.ARGB32, false);
            var padRRenderer = UnityRuntimeServices.GetProperty(NonbatsmanKneepadR, "renderer");
            var padRMaterial = UnityRuntimeServices.GetProperty(padRRenderer, "material");
            RuntimeServices.SetProperty(padRMaterial, "mainTexture", padRTexture);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
            {
                new UnityRuntimeServices.MemberValueTypeChange(padRRenderer, "material", padRMaterial),
                new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanKneepadR, "renderer", padRRenderer)
            });
            // One WWW feeds both kneepads, so the left and right pads end up with the same image
            // in two separate texture objects.
            www = new WWW((string)RuntimeServices.Coerce(url, typeof(string)));
            UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new[]
            {
                UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanKneepadL, "renderer"), "material"), "mainTexture")
            }, typeof(MonoBehaviour));
            UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new[]
            {
                UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanKneepadR, "renderer"), "material"), "mainTexture")
            }, typeof(MonoBehaviour));
        }

        // The widebrim texture loads Widebrim plus team1 whether or not the player is a keeper.
        url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", Application.dataPath), "/Materials/Headgear/ODI/Widebrim"), team1), ".png");
        var widebrimTexture = new Texture2D(256, 256, TextureFormat.ARGB32, false);
        var widebrimRenderer = UnityRuntimeServices.GetProperty(NonbatsmanWidebrim, "renderer");
        var widebrimMaterial = UnityRuntimeServices.GetProperty(widebrimRenderer, "material");
        RuntimeServices.SetProperty(widebrimMaterial, "mainTexture", widebrimTexture);
        UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
        {
            new UnityRuntimeServices.MemberValueTypeChange(widebrimRenderer, "material", widebrimMaterial),
            new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanWidebrim, "renderer", widebrimRenderer)
        });
        www = new WWW((string)RuntimeServices.Coerce(url, typeof(string)));
        UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new[]
        {
            UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanWidebrim, "renderer"), "material"), "mainTexture")
        }, typeof(MonoBehaviour));
        // The baggy green also reads the Helmet image, which makes it the third part built from
        // that file.
        url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", Application.dataPath), "/Materials/Headgear/ODI/Helmet"), team1), ".png");
        var baggyGreenTexture = new Texture2D(256, 256, TextureFormat.ARGB32, false);
        var baggyGreenRenderer = UnityRuntimeServices.GetProperty(NonbatsmanBaggyGreen, "renderer");
        var baggyGreenMaterial = UnityRuntimeServices.GetProperty(baggyGreenRenderer, "material");
        RuntimeServices.SetProperty(baggyGreenMaterial, "mainTexture", baggyGreenTexture);
        UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
        {
            new UnityRuntimeServices.MemberValueTypeChange(baggyGreenRenderer, "material", baggyGreenMaterial),
            new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanBaggyGreen, "renderer", baggyGreenRenderer)
        });
        www = new WWW((string)RuntimeServices.Coerce(url, typeof(string)));
        UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new[]
        {
            UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanBaggyGreen, "renderer"), "material"), "mainTexture")
        }, typeof(MonoBehaviour));
        // The head always uses the "_ODI_1a" kit image, even for a keeper whose body loaded
        // "_ODI_1b" above.
        url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", Application.dataPath), "/Materials/Kits/ODI/"), team1), "_ODI_1a.png");
        var headTexture = new Texture2D(256, 256, TextureFormat.ARGB32, false);
        var headRenderer = UnityRuntimeServices.GetProperty(NonbatsmanHead, "renderer");
        var headMaterial = UnityRuntimeServices.GetProperty(headRenderer, "material");
        RuntimeServices.SetProperty(headMaterial, "mainTexture", headTexture);
        UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
        {
            new UnityRuntimeServices.MemberValueTypeChange(headRenderer, "material", headMaterial),
            new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanHead, "renderer", headRenderer)
        });
        // The clone gets its own texture object rather than sharing headTexture. Both are then filled
        // from the one WWW below, so they start with the same image but are separate objects.
        var headCloneTexture = new Texture2D(256, 256, TextureFormat.ARGB32, false);
        var headCloneRenderer = UnityRuntimeServices.GetProperty(NonbatsmanHeadClone, "renderer");
        var headCloneMaterial = UnityRuntimeServices.GetProperty(headCloneRenderer, "material");
        RuntimeServices.SetProperty(headCloneMaterial, "mainTexture", headCloneTexture);
        UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
        {
            new UnityRuntimeServices.MemberValueTypeChange(headCloneRenderer, "material", headCloneMaterial),
            new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanHeadClone, "renderer", headCloneRenderer)
        });
        // These are the final assignments of www and url, so both keep the head's values after the
        // method returns.
        www = new WWW((string)RuntimeServices.Coerce(url, typeof(string)));
        UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new[]
        {
            UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanHead, "renderer"), "material"), "mainTexture")
        }, typeof(MonoBehaviour));
        // A second load from the same WWW fills the clone's own texture with the same image as the
        // head.
        UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new[]
        {
            UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanHeadClone, "renderer"), "material"), "mainTexture")
        }, typeof(MonoBehaviour));
    }
}
