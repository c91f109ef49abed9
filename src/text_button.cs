using UnityEngine;

public class text_button : MonoBehaviour {

	// height and width of the reference screen
	public float sero = 800.0f;
	public float garo = 587.0f;
	
	// texture of the button
	public Texture2D keyButton;
	
	// button's position along with offset from the edges
	public Vector2 keyOffset = new Vector2 (0, 0);
	
	// button's style
	public GUIStyle guiStyle;
	
	// whether the translated text is shown
	public static string TranslationOn = "OFF";
	public Transform EnglishTexture;
	public Transform JapaneseTexture;
	public Transform KoreanTexture;
	
	public Transform btnEng;
	public Transform btnKor;
	public Transform JapaneseButton;
	
	/// <summary>
	/// While TranslationOn is "ON", only the subtitle for languageChange.sayLanguage and the three
	/// language buttons show. When "OFF" only the buttons are hidden. An unmatched language code
	/// leaves the subtitles as they were.
	/// </summary>
	public void Update()
	{
	if(TranslationOn=="ON")
		{
		if(languageChange.sayLanguage=="KOR")
			{
			KoreanTexture.gameObject.active = true;
			EnglishTexture.gameObject.active = false;
			JapaneseTexture.gameObject.active = false;		
			}
		
		if(languageChange.sayLanguage=="ENG")
			{
			EnglishTexture.gameObject.active = true;
			KoreanTexture.gameObject.active = false;
			JapaneseTexture.gameObject.active = false;
			}
		
		if(languageChange.sayLanguage=="JAP")
			{
			JapaneseTexture.gameObject.active = true;
			KoreanTexture.gameObject.active = false;
			EnglishTexture.gameObject.active = false;
			}
			
			
			
		btnEng.gameObject.active = true;
		btnKor.gameObject.active = true;
		JapaneseButton.gameObject.active = true;
		}
	else
		{
		
			btnEng.gameObject.active = false;
			btnKor.gameObject.active = false;
			JapaneseButton.gameObject.active = false;
			
		}
	
	}
	
	// renders the text toggle button
	public void OnGUI ()
	{
		// adjust the matrix for any scale changes so gui will be positioned correctly
		GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3 (Screen.width/ garo, Screen.height/ sero, 1));
		
		// call the button
		DrawImageBottomAligned (keyOffset, keyButton);
	}
	// draws the button aligned to the bottom of the reference screen so that it will remain
	// independent of screen resolution changes
	public void DrawImageBottomAligned (Vector2 pos, Texture2D image)
	{

	// Rect y counts from the top of the 587x800 reference space, so y = 800 - height - offset. For
	// example, a 100-high image with offset 20 sits at y 680.
	if (GUI.Button(new Rect(pos.x, sero - image.height - pos.y, image.width, image.height), image, guiStyle))
	{
		// sayText.word and TranslationOn are flipped together on each press.
		if(sayText.word=="OFF")
		{
		sayText.word = "ON";
		ToggleLanguageButtons(true);
		}
		else
		{
		sayText.word = "OFF";
		ToggleLanguageButtons(false);
		}
    }
    // end DrawImageBottomAligned()
  }
  
  /// <summary>
  /// Only a boxed true turns translation on. Anything else, including null, turns it off.
  /// </summary>
  public void ToggleLanguageButtons(object onOff)
  {
	  if(Equals(onOff, true))
  	  TranslationOn = "ON";
	  else
		{
		TranslationOn = "OFF";
		
		// Subtitles are hidden here because Update only hides the buttons while off.
		KoreanTexture.gameObject.active = false;
		EnglishTexture.gameObject.active = false;
		JapaneseTexture.gameObject.active = false;
		
		}
  }
}
