/*
 * Loads a team's kit and headgear images from files under Application.dataPath and applies them to
 * the non-batsman's body, headgear, pads and head. The body image depends on tempvalw, vestNum and
 * worldScript's weatherMode. Each part follows the same steps: build url, create a blank
 * Texture2D, make it the renderer's main texture, then open a WWW on url and load the image into
 * that material texture. The fields url and www are overwritten at each step, so every load must
 * come after its own url assignment.
 */
using UnityEngine;


public partial class ReadPlayers : MonoBehaviour
{
	public virtual void TextureTESTNonbatsmanT1()
	{
		// A "Keeper" gets the "_1b" kit images and everyone else gets the "_1a" ones. Otherwise
		// the two branches pick files by the same rules.
		if (object.Equals(tempvalw, "Keeper")) {

			if (object.Equals(vestNum, 3))
			{
	url = "file:///" + Application.dataPath + "/Materials/Kits/TEST/VEST/"  + team1 + "_VEST_1b.png";
			}

			else
			{
	url = "file:///" + Application.dataPath + "/Materials/Kits/TEST/"   + team1 + "_TEST_1b.png";	
			}
			// This runs after the vestNum 3 check and can override its choice. For example,
			// vestNum 1 with weatherMode 2 switches to the VEST image, while vestNum 1 with
			// weatherMode 3 keeps the TEST image. vestNum 3 gets the vest whatever the weather.
			if (object.Equals(vestNum, 1) && ((dynamic)worldScript).weatherMode < 3)
			{
	url = "file:///" + Application.dataPath + "/Materials/Kits/TEST/VEST/"   + team1 + "_VEST_1b.png";
			}
		}
		else 
		{
			if (object.Equals(vestNum, 3))
			{
				url = "file:///" + Application.dataPath + "/Materials/Kits/TEST/VEST/"  + team1 + "_VEST_1a.png";
			}
			else
			{
               url = "file:///" + Application.dataPath + "/Materials/Kits/TEST/"   + team1 + "_TEST_1a.png";		
			}
			if (object.Equals(vestNum, 1) && ((dynamic)worldScript).weatherMode < 3)
			{
				    url = "file:///" + Application.dataPath + "/Materials/Kits/TEST/VEST/"  + team1 + "_VEST_1a.png";
			}
		}
		// The blank 512x512 texture is only a target, because LoadImageIntoTexture replaces its
		// contents with the downloaded image.
		Texture2D bodyTexture = new Texture2D (512, 512, TextureFormat.ARGB32, false);
		((dynamic)Nonbatsman).renderer.material.mainTexture = bodyTexture;
		www = new WWW((string)url);
		((WWW)www).LoadImageIntoTexture(((dynamic)Nonbatsman).renderer.material.mainTexture);

		
		// The cap loads the team's Helmet image, the same file as the helmet below.
		url = "file:///" + Application.dataPath + "/Materials/Headgear/TEST/Helmet" + team1 + ".png";
		var capTexture = new Texture2D (256, 256, TextureFormat.ARGB32, false);
		((dynamic)NonbatsmanCap).renderer.material.mainTexture = capTexture;
		www = new WWW((string)url);
		((WWW)www).LoadImageIntoTexture(((dynamic)NonbatsmanCap).renderer.material.mainTexture);
		
		url = "file:///" + Application.dataPath + "/Materials/Headgear/TEST/Helmet" + team1 + ".png";
		var helmetTexture = new Texture2D (256, 256, TextureFormat.ARGB32, false);
		((dynamic)NonbatsmanHelmet).renderer.material.mainTexture = helmetTexture;
		www = new WWW((string)url);
		((WWW)www).LoadImageIntoTexture(((dynamic)NonbatsmanHelmet).renderer.material.mainTexture);
		

		
		// Only a keeper gets pads. Both pads are filled from one WWW download of a single white
		// pads image.
		if (object.Equals(tempvalw, "Keeper")) 
		{
		url = "file:///" + Application.dataPath + "/Materials/Pads/TEST/Pads_White.png";

		Texture2D padLTexture = new Texture2D (103, 256, TextureFormat.ARGB32, false);
		((dynamic)NonbatsmanKneepadL).renderer.material.mainTexture = padLTexture;
		
		
		Texture2D padRTexture = new Texture2D (103, 256, TextureFormat.ARGB32, false);
		((dynamic)NonbatsmanKneepadR).renderer.material.mainTexture = padRTexture;
		
		www = new WWW((string)url);
		((WWW)www).LoadImageIntoTexture(((dynamic)NonbatsmanKneepadL).renderer.material.mainTexture);
		((WWW)www).LoadImageIntoTexture(((dynamic)NonbatsmanKneepadR).renderer.material.mainTexture);
		}
		
		url = "file:///" + Application.dataPath + "/Materials/Headgear/TEST/Widebrim" + team1 + ".png";
		var widebrimTexture = new Texture2D (256, 256, TextureFormat.ARGB32, false);
		
		((dynamic)NonbatsmanWidebrim).renderer.material.mainTexture = widebrimTexture;
		
		www = new WWW((string)url);
		((WWW)www).LoadImageIntoTexture(((dynamic)NonbatsmanWidebrim).renderer.material.mainTexture);
		
		// The baggy green also reuses the team's Helmet image rather than a file of its own.
		url = "file:///" + Application.dataPath + "/Materials/Headgear/TEST/Helmet" + team1 + ".png";
		var baggyGreenTexture = new Texture2D (256, 256, TextureFormat.ARGB32, false);
		
		
		((dynamic)NonbatsmanBaggyGreen).renderer.material.mainTexture = baggyGreenTexture;
		

		www = new WWW((string)url);
		((WWW)www).LoadImageIntoTexture(((dynamic)NonbatsmanBaggyGreen).renderer.material.mainTexture);
		
		

		
		// Head textures always use the "_1a" kit image, even for a keeper. The head and its clone
		// share one download.
		url = "file:///" + Application.dataPath + "/Materials/Kits/TEST/"   + team1 + "_TEST_1a.png";
		var headTexture = new Texture2D (256, 256, TextureFormat.ARGB32, false);
		((dynamic)NonbatsmanHead).renderer.material.mainTexture = headTexture;
		
		
		var headCloneTexture = new Texture2D (256, 256, TextureFormat.ARGB32, false);
		((dynamic)NonbatsmanHeadClone).renderer.material.mainTexture = headCloneTexture;
		
		www = new WWW((string)url);
		((WWW)www).LoadImageIntoTexture(((dynamic)NonbatsmanHead).renderer.material.mainTexture);
		((WWW)www).LoadImageIntoTexture(((dynamic)NonbatsmanHeadClone).renderer.material.mainTexture);
		
	}
}
