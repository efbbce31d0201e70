using UnityEngine;

//------------------------------------------------------- FILE FOR ALL LEVELS -------------------------------------------------------------

public class MenuManager : MonoBehaviour {

	//DATA -------------------------------------------------------------------------------------
	[HideInInspector]public static int emilyLevelsUnlocked; // data to be stored for the special version
	[HideInInspector]public static int EmilyLevelToUnlock;
	int levelSelectedPrivate;
	[HideInInspector]public static int allLevelsBeaten;
	public LevelButton[] LevelButtons;
	public string[] Level;
	public string[] introText;
	TextMesh Textlevels;
	TextMesh TextlevelsOutline;
	public string[] levelPoemMM; //array of all the poems for the menu
	public static string levelPoem; //passing in the variable name for the level
	//---PASSING TO NEXT INTRO LEVEL-------------
	//first colour scheme and backgorund
	public Color redMM;
	public Color greenMM;
	public Color yellowMM;
	public Color violetMM;
	public Color orangeMM;
	public Color blueMM;
	public Color whiteMM;
	public Color blackMM;
	public Color toBeBeatenColour;

	public static Color red;
	public static Color green;
	public static Color yellow;
	public static Color violet;
	public static Color orange;
	public static Color blue;
	public static Color white;
	public static Color black;
	public static Sprite backgroundMM;

	//---NEW STUFF THAT NEED TO BE SET FOR GROUP LEVELS
	public Color outOfMovesColourMM;
	public static Color outOfMovesColour;
	public static Color backgroundColor; //not used here just in the levels
	public Color scoreColorMM;
	public static Color scoreColor;
	public Color readableColour;
	public Color readableColourOutline;
	public Color buttonsNotBeatenColourMM;
	public static Color buttonsNotBeatenColour;
	public Color buttonsBeatenColourMM;
	public static Color buttonsBeatenColour;
	public static string LevelWhereToReturn;
	
	public int levelSelected{
		get{return levelSelectedPrivate;}
		set{levelSelectedPrivate = value;
		}
	}
	
	public bool Emily; // if true have to set this script for the special version
	public bool Hannah; // if true limit length match for the ability taken
	
	public static int levelRequirement;

	//these variables exist for movingCamera script
	public Color currentColourText; //all these text will have the same colour within this menu
	public Color currentColourTextOutline;
	
	void Awake(){
		// Caps the game at 60 frames per second.
		Application.targetFrameRate = 60;
		// These statics let other scenes read the inspector colours.
		buttonsNotBeatenColour = buttonsNotBeatenColourMM;
		buttonsBeatenColour = buttonsBeatenColourMM;
	}
	
	void Start(){
		 // The palette must be copied into the statics before the buttons check their
		 // requirements.
		 _passinsStaticDatasToLevels ();
		 _setLevelsToButton();
		}	
	
	public GameObject[] groupsButtons;
	
	/// <summary>
	/// Picks the group palette by swipeMenu.positionXWhereToHeadTo, where values 3 to 9 map to
	/// groupsButtons 0 to 6. Any other value leaves the previous statics in place.
	/// </summary>
	public void _passinsStaticDatasToLevels(){ //for colours and all the environmental stuff
		//colours and backgrouns and text ecc
		switch (swipeMenu.positionXWhereToHeadTo){
		case 3: groupsButtons[0].GetComponent<ColoursThisGroup>()._setColoursToMM();
			break;
		case 4: groupsButtons[1].GetComponent<ColoursThisGroup>()._setColoursToMM();
			break;
		case 5: groupsButtons[2].GetComponent<ColoursThisGroup>()._setColoursToMM();
			break;
		case 6: groupsButtons[3].GetComponent<ColoursThisGroup>()._setColoursToMM();
			break;
		case 7: groupsButtons[4].GetComponent<ColoursThisGroup>()._setColoursToMM();
			break;
		case 8: groupsButtons[5].GetComponent<ColoursThisGroup>()._setColoursToMM();
			break;
		case 9: groupsButtons[6].GetComponent<ColoursThisGroup>()._setColoursToMM();
			break;
		}
	// Records this menu scene so a level can return to it.
	LevelWhereToReturn = Application.loadedLevelName;
	}
	
	void _setLevelsToButton(){
		print ("yoyo");
		// Level and LevelButtons are paired by index, so Level must be at least as long as
		// LevelButtons.
		for (int a = 0; a < LevelButtons.Length; a ++){
			LevelButtons[a].GetComponent<LevelButton>().levelToLoad = Level[a];
		// positionInArray is the index used in the "Level_<n>_wasBeated" save keys.
		LevelButtons[a].GetComponent<LevelButton>().positionInArray = a; //passing in the actual index number of the actual array
			LevelButtons[a].GetComponent<LevelButton>().checkLevelRequirement();
		}	
	}
	void _setLevelNumberToButton(){
		for (int a = 0; a < LevelButtons.Length; a ++){
		TextMesh TextLevels = LevelButtons[a].GetComponentInChildren<TextMesh>();
			TextLevels.text = (a + 1).ToString();
		}
	}
}
