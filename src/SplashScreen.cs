/*
 * Runs at startup and either loads the game page straight away or first seeds the database. When
 * the database reports one or more users, it shows the localized contribution text and loads the
 * game page. Otherwise a coroutine adds one user row per language code and the daily record. It
 * then picks the current language from the device language, shows the text, closes the database
 * and loads the game page. Start creates db and lclz, and CreateDB needs both.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Security.Cryptography;

public class SplashScreen : MonoBehaviour
{
    private int usercount;
    private LogoDb db;
    public Text katkiText;
    private SceneLoader mSceneLoader = new SceneLoader();
    private Localizable lclz;

    void Start () {
        db = new LogoDb ();
        lclz = new Localizable ();
        usercount = db.getUserCount ();
        // A count of zero is treated as a first run, so every language row gets created.
        if (usercount > 0) {
            katkiText.text = lclz.getString ("contribution", db.getUserLanguage ());
            mSceneLoader.LoadGamePage ();
        } else {
            StartCoroutine (CreateDB ());
        }
	}
	
	private IEnumerator CreateDB(){
		bool workDone = false;
		// workDone becomes true at the end of the first pass, so the loop body runs once, with a
		// single resume after the yield.
		while (!workDone) {
			db.addUser ("tr");
			db.addUser ("af");
			db.addUser ("ar");
			db.addUser ("bg");
			db.addUser ("cs");
			db.addUser ("da");
			db.addUser ("de");
			db.addUser ("el");
			db.addUser ("en");
			db.addUser ("es");
			db.addUser ("fa");
			db.addUser ("fi");
			db.addUser ("fr");
			db.addUser ("he");
			db.addUser ("hu");
			db.addUser ("id");
			db.addUser ("it");
			db.addUser ("ja");
            db.addUser ("ko");
            db.addUser ("ky");
			db.addUser ("lt");
			db.addUser ("lv");
			db.addUser ("mk");
			db.addUser ("ms");
			db.addUser ("nl");
			db.addUser ("no");
			db.addUser ("pl");
			db.addUser ("pt");
			db.addUser ("ro");
			db.addUser ("ru");
			db.addUser ("sk");
			db.addUser ("sl");
			db.addUser ("sr");
			db.addUser ("sv");
			db.addUser ("th");
			db.addUser ("uk");
			db.addUser ("vi");
			db.addUser ("zh");
			db.addGunlukAltin ();
			// Only nine device languages map to their own code. Any other device language, such as
			// Korean, falls back to "en" even though a "ko" row was added above.
			if (Application.systemLanguage == SystemLanguage.Turkish)
				db.updateUserLanguage ("tr");
			else if (Application.systemLanguage == SystemLanguage.Spanish)
				db.updateUserLanguage ("es");
			else if (Application.systemLanguage == SystemLanguage.English)
				db.updateUserLanguage ("en");
			else if (Application.systemLanguage == SystemLanguage.Japanese)
				db.updateUserLanguage ("ja");
			else if (Application.systemLanguage == SystemLanguage.Russian)
				db.updateUserLanguage ("ru");
			else if (Application.systemLanguage == SystemLanguage.Italian)
				db.updateUserLanguage ("it");
			else if (Application.systemLanguage == SystemLanguage.French)
				db.updateUserLanguage ("fr");
			else if (Application.systemLanguage == SystemLanguage.German)
				db.updateUserLanguage ("de");
			else if (Application.systemLanguage == SystemLanguage.Dutch)
				db.updateUserLanguage ("nl");
			else
				db.updateUserLanguage ("en");
            katkiText.text = lclz.getString("contribution", db.getUserLanguage());
			// Waits one frame so the contribution text set above can be drawn before the database
			// is closed and the scene changes.
			yield return null;
            db.close();
            mSceneLoader.LoadGamePage ();
            workDone = true;
		}
		
	}
}
