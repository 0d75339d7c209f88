using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class ReadPlayers : MonoBehaviour
{
    /// <summary>
    /// Dresses the fielding player's model parts from PNG files under Application.dataPath. Each
    /// part follows the same steps: build a file URL, put a new texture on the part's material,
    /// then load the file into that texture. The url and www fields are overwritten at each step,
    /// so after the method returns they hold the head kit's values.
    /// </summary>
    public virtual void TextureODINonbatsmanT1()
    {
        if (RuntimeServices.EqualityOperator(tempvalw, "Keeper"))
            url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", Application.dataPath), "/Materials/Kits/ODI/"), team1), "_ODI_1b.png");
        else
            url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", Application.dataPath), "/Materials/Kits/ODI/"), team1), "_ODI_1a.png");
        // LoadImageIntoTexture resizes the texture to the loaded image, so these starting
        // dimensions and the ones below do not fix the final size.
        var tex = new Texture2D(512, 512, TextureFormat.ARGB32, false);
        // Reading renderer.material gives this renderer its own material instance. The texture
        // swap therefore touches only this part, not other objects sharing the material.
        var material = UnityRuntimeServices.GetProperty(Nonbatsman, "renderer");
        var material2 = UnityRuntimeServices.GetProperty(material, "material");
        RuntimeServices.SetProperty(material2, "mainTexture", tex);
        // The late-bound chain works on copies. This call writes the changed material back into
        // the renderer and the renderer back into the part, so the new texture is actually set. It
        // must stay directly after the SetProperty call.
        UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
        {
            new UnityRuntimeServices.MemberValueTypeChange(material, "material", material2),
            new UnityRuntimeServices.MemberValueTypeChange(Nonbatsman, "renderer", material)
        });
        www = new WWW((string)RuntimeServices.Coerce(url, typeof(string)));
        // The target is looked up again through renderer.material.mainTexture. That is the texture
        // assigned just above, so the assignment has to come first.
        UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new[]
        {
            UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(Nonbatsman, "renderer"), "material"), "mainTexture")
        }, typeof(MonoBehaviour));
        // The cap, the helmet and the baggy green all load this same Helmet<team> file. Only the
        // wide brim uses its own Widebrim<team> file.
        url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", Application.dataPath), "/Materials/Headgear/ODI/Helmet"), team1), ".png");
        var tex2 = new Texture2D(256, 256, TextureFormat.ARGB32, false);
        var material3 = UnityRuntimeServices.GetProperty(NonbatsmanCap, "renderer");
        var material4 = UnityRuntimeServices.GetProperty(material3, "material");
        RuntimeServices.SetProperty(material4, "mainTexture", tex2);
        UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
        {
            new UnityRuntimeServices.MemberValueTypeChange(material3, "material", material4),
            new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanCap, "renderer", material3)
        });
        www = new WWW((string)RuntimeServices.Coerce(url, typeof(string)));
        UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new[]
        {
            UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanCap, "renderer"), "material"), "mainTexture")
        }, typeof(MonoBehaviour));
        url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", Application.dataPath), "/Materials/Headgear/ODI/Helmet"), team1), ".png");
        var tex3 = new Texture2D(256, 256, TextureFormat.ARGB32, false);
        var material5 = UnityRuntimeServices.GetProperty(NonbatsmanHelmet, "renderer");
        var material6 = UnityRuntimeServices.GetProperty(material5, "material");
        RuntimeServices.SetProperty(material6, "mainTexture", tex3);
        UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
        {
            new UnityRuntimeServices.MemberValueTypeChange(material5, "material", material6),
            new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanHelmet, "renderer", material5)
        });
        www = new WWW((string)RuntimeServices.Coerce(url, typeof(string)));
        UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new[]
        {
            UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanHelmet, "renderer"), "material"), "mainTexture")
        }, typeof(MonoBehaviour));
        // Only a keeper gets leg pads. For other players the pad parts are left with whatever
        // texture they already had.
        if (RuntimeServices.EqualityOperator(tempvalw, "Keeper"))
        {
            // One file feeds both pads. For example, team1 "India" gives
            // .../Materials/Pads/ODI/Pads_India.png.
            url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", Application.dataPath), "/Materials/Pads/ODI/Pads_"), team1), ".png");
            var tex4 = new Texture2D(103, 256, TextureFormat.ARGB32, false);
            var material7 = UnityRuntimeServices.GetProperty(NonbatsmanKneepadL, "renderer");
            var material8 = UnityRuntimeServices.GetProperty(material7, "material");
            RuntimeServices.SetProperty(material8, "mainTexture", tex4);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
            {
                new UnityRuntimeServices.MemberValueTypeChange(material7, "material", material8),
                new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanKneepadL, "renderer", material7)
            });
            var tex5 = new Texture2D(103, 256, TextureFormat.ARGB32, false);
            var material9 = UnityRuntimeServices.GetProperty(NonbatsmanKneepadR, "renderer");
            var material10 = UnityRuntimeServices.GetProperty(material9, "material");
            RuntimeServices.SetProperty(material10, "mainTexture", tex5);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
            {
                new UnityRuntimeServices.MemberValueTypeChange(material9, "material", material10),
                new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanKneepadR, "renderer", material9)
            });
            // A single WWW is created for the pad file, and both textures below are filled from
            // it, left pad first.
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

        url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", Application.dataPath), "/Materials/Headgear/ODI/Widebrim"), team1), ".png");
        var tex6 = new Texture2D(256, 256, TextureFormat.ARGB32, false);
        var material11 = UnityRuntimeServices.GetProperty(NonbatsmanWidebrim, "renderer");
        var material12 = UnityRuntimeServices.GetProperty(material11, "material");
        RuntimeServices.SetProperty(material12, "mainTexture", tex6);
        UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
        {
            new UnityRuntimeServices.MemberValueTypeChange(material11, "material", material12),
            new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanWidebrim, "renderer", material11)
        });
        www = new WWW((string)RuntimeServices.Coerce(url, typeof(string)));
        UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new[]
        {
            UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanWidebrim, "renderer"), "material"), "mainTexture")
        }, typeof(MonoBehaviour));
        url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", Application.dataPath), "/Materials/Headgear/ODI/Helmet"), team1), ".png");
        var tex7 = new Texture2D(256, 256, TextureFormat.ARGB32, false);
        var material13 = UnityRuntimeServices.GetProperty(NonbatsmanBaggyGreen, "renderer");
        var material14 = UnityRuntimeServices.GetProperty(material13, "material");
        RuntimeServices.SetProperty(material14, "mainTexture", tex7);
        UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
        {
            new UnityRuntimeServices.MemberValueTypeChange(material13, "material", material14),
            new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanBaggyGreen, "renderer", material13)
        });
        www = new WWW((string)RuntimeServices.Coerce(url, typeof(string)));
        UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new[]
        {
            UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanBaggyGreen, "renderer"), "material"), "mainTexture")
        }, typeof(MonoBehaviour));
        // The head and its clone load the outfield kit file ending in _ODI_1a.png, even for a
        // keeper. The same file carries the head texture.
        url = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("file:///", Application.dataPath), "/Materials/Kits/ODI/"), team1), "_ODI_1a.png");
        var tex8 = new Texture2D(256, 256, TextureFormat.ARGB32, false);
        var material15 = UnityRuntimeServices.GetProperty(NonbatsmanHead, "renderer");
        var material16 = UnityRuntimeServices.GetProperty(material15, "material");
        RuntimeServices.SetProperty(material16, "mainTexture", tex8);
        UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
        {
            new UnityRuntimeServices.MemberValueTypeChange(material15, "material", material16),
            new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanHead, "renderer", material15)
        });
        // The clone gets its own texture object rather than sharing tex8. Both are then filled
        // from the one WWW below, so they start with the same image but are separate objects.
        var tex9 = new Texture2D(256, 256, TextureFormat.ARGB32, false);
        var material17 = UnityRuntimeServices.GetProperty(NonbatsmanHeadClone, "renderer");
        var material18 = UnityRuntimeServices.GetProperty(material17, "material");
        RuntimeServices.SetProperty(material18, "mainTexture", tex9);
        UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
        {
            new UnityRuntimeServices.MemberValueTypeChange(material17, "material", material18),
            new UnityRuntimeServices.MemberValueTypeChange(NonbatsmanHeadClone, "renderer", material17)
        });
        // This last WWW serves both head textures, so changing its URL changes both parts
        // together.
        www = new WWW((string)RuntimeServices.Coerce(url, typeof(string)));
        UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new[]
        {
            UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanHead, "renderer"), "material"), "mainTexture")
        }, typeof(MonoBehaviour));
        UnityRuntimeServices.Invoke(www, "LoadImageIntoTexture", new[]
        {
            UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(NonbatsmanHeadClone, "renderer"), "material"), "mainTexture")
        }, typeof(MonoBehaviour));
    }
}
