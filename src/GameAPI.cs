/*
 * Bundles the game's service calls into one MonoBehaviour: language choice, web navigation, online
 * high scores, one-shot sounds, PlayerPrefs storage and ads. The language index and key/value data
 * go through PlayerPrefs, so they persist between sessions. Score calls post a form and hand the
 * request to a coroutine, which waits for it and then logs the result or writes the reply into two
 * UI Text fields. Showing a mobile ad freezes game time and audio until the ad closes. GameLocal
 * is created in Awake, so Lang_GetText should not run before Awake.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class GameAPI : MonoBehaviour
{
	/// <summary>
	/// Records an ad slot by type and index; objState is stored but never read here.
	/// </summary>
	public struct AdData
	{
		public int objIndex;
		public string objType;
		public int objState;
	};

	internal string gamePlatform = "Html5";
	/// <summary>
	/// Filled by Ad_SetObj and searched by Ad_GetObj; duplicate entries are allowed.
	/// </summary>
	internal List<AdData> adObjects = new List<AdData>();

	private GameLocal gameLocal;
	private AudioSource audioSource;
	private AudioSource audioSourceGround;
	
	private string gameName = "Azure sea fishing";
	private string homeSite = "www.gamesite.example";
	private string scoresUrl = "http://highscores.gamesite.example/hiscores.php";

	private void Awake()
	{
		gameLocal = new GameLocal();
	}

	private void Start ()
	{

	}
	
	
	/// <summary>
	/// ======= Методы для работы с языками =============
	/// </summary>
	public GameLocal.GameLang Lang_GetText()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so before Lang_Set runs, language 0 is
		// used.
		int langIdx = Lang_Get();
		return gameLocal.lang[langIdx];
	}
	public int Lang_Get()
	{
		return PlayerPrefs.GetInt("Lang");
	}
	public void Lang_Set(int langIdx)
	{
		PlayerPrefs.SetInt("Lang", langIdx);
	}

	/// <summary>
	/// ========== Методы для работы с сетью ==================
	/// </summary>
	public void Net_GoUrl(string url)
	{
		// In a WebGL build, the hosting page's JavaScript "Navigate" function handles the URL.
		// Other platforms open it directly.
		if(Application.platform == RuntimePlatform.WebGLPlayer)
			Application.ExternalCall("Navigate", url);
		else
			Application.OpenURL(url);		
	}
	public void Net_GoHomeUrl()
	{
		Net_GoUrl("http://" + homeSite);
	}
	public void Net_SubmitScore(string player, float data)
	{
		WWWForm form = new WWWForm();
		form.AddField("sendGame", gameName);
		form.AddField("sendName", player);
		// Uses the invariant culture with two decimals, so 12.5 is sent as "12.50" even on locales
		// that use a decimal comma.
		form.AddField("sendScores", data.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
		form.AddField("myState", "write");
		WWW www = new WWW(scoresUrl, form);
		StartCoroutine(WaitForSubmitScores(www));	
	}
	public void Net_GetScores(Text textName, Text textData)
	{
		WWWForm form = new WWWForm();
		form.AddField("sendGame", gameName);
		form.AddField("myState", "read");
		WWW www = new WWW(scoresUrl, form);
		StartCoroutine(WaitForGetScores(www, textName, textData));
	}
	public void Net_GoScoresSite()
	{
		// The game name is escaped so its spaces survive in the query string.
		Net_GoUrl(scoresUrl + "?sendGame=" + System.Uri.EscapeDataString(gameName) + "&myState=readHtml");
	}
	
	/// <summary>
	/// =================== Методы для работы со звуком =================
	/// </summary>
	public void Sound_Play(string fileName)
	{
		if (!audioSource)
		{
			audioSource = gameObject.AddComponent<AudioSource>();
		}
		// Only the last path segment is compared with the loaded clip's name. For example,
		// "Sounds/Splash" is checked against "Splash", so repeating a sound skips Resources.Load.
		string[] fileNames = fileName.Split(new char[]{'/'});
		if ( audioSource.clip != null)
		{
			if (fileNames[fileNames.Length - 1] != audioSource.clip.name)
				audioSource.clip = (Resources.Load(fileName) as AudioClip);
		}
		else
			audioSource.clip = (Resources.Load(fileName) as AudioClip);
		audioSource.loop = false;
		audioSource.Play();		
	}
	
	/// <summary>
	/// ================= Методы для работы с данными ==================
	/// </summary>
	public void Data_SetStr(string key, string data)
	{
		PlayerPrefs.SetString(key, data);
	}
	public string Data_GetStr(string key)
	{
		return PlayerPrefs.GetString(key);
	}
	public void Data_SetInt(string key, int data)
	{
		PlayerPrefs.SetInt(key, data);
	}
	public int Data_GetInt(string key)
	{
		return PlayerPrefs.GetInt(key);
	}
	public float Data_GetFloat(string key)
	{
		return PlayerPrefs.GetFloat(key);
	}
	public void Data_SetFloat(string key, float data)
	{
		PlayerPrefs.SetFloat(key, data);
	}
	public void Data_Clear(string key)
	{
		// An empty key deletes every stored preference, including the language.
		if (key != string.Empty)
			PlayerPrefs.DeleteKey(key);
		else
			PlayerPrefs.DeleteAll();
	}

	/// <summary>
	/// ================ Методы для работы с рекламой ======================
	/// </summary>
	public int Ad_GetObj(string type, int index)
	{
		// Returns 1 on the first matching type and index, otherwise 0.
		int result = 0;
		foreach (AdData ad in adObjects)
		{
			if ( (ad.objType == type) && (ad.objIndex == index) )
			{
				result = 1;
				break;
			}
		}
		return result;
	}
	public void Ad_SetObj(AdData adData)
	{
		adObjects.Add(adData);
	}
	public void Ad_HtmlShow()
	{
		Application.ExternalCall("ShowAd");
	}
	public void Ad_MobileShow()
	{
		startAdShow();//UnityAds
	}

	/// <summary>
	/// Процедуры для показа реклам Unity Ads
	/// </summary>
	public void startAdShow()
	{
		// The coroutine runs up to its first yield before Show is called, so time and audio are
		// already paused. If no ad is ready, they are restored a frame later.
		StartCoroutine(WaitForAd());
		if (Advertisement.IsReady())
			Advertisement.Show();
	}
	IEnumerator WaitForAd()
	{
		float currentTimeScale = Time.timeScale;
		Time.timeScale = 0f;
		bool audioState = AudioListener.pause;
		AudioListener.pause = true;
		// Waits one frame so isShowing has a chance to become true after Show.
		yield return null;
		while (Advertisement.isShowing)
			yield return null;
		// Restores the saved values rather than fixed defaults, so a pause set elsewhere is kept.
		Time.timeScale = currentTimeScale;
		AudioListener.pause = audioState;
	}
	/// <summary>
	/// Процедуры для работы со счетом
	/// </summary>
	private IEnumerator WaitForSubmitScores(WWW request)
	{
		// Yielding a WWW resumes the coroutine once the request has finished or failed.
		yield return request;
		if(request.error == null) 
			print("Scores Sended!!!");
		else 
			print("Error connection! " + request.error);
	}
	
	private IEnumerator WaitForGetScores(WWW request, Text textName, Text textData)
	{
		yield return request;
		if(request.error == null) 
			PrintScores(request.text, textName, textData);
		else 
			print("Error connection! " + request.error);
	}
	private void PrintScores(string rData, Text textName, Text textData)
	{
		string scoresName = string.Empty;
		string scoresCount = string.Empty;

		// Each line is expected as "name ... score", and at most the first ten lines are read. For
		// example, "Ann ... 12.50" adds "Ann" to the names and "12.50" to the scores. Lines
		// without the separator are skipped.
		string[] rows = rData.Split('\n');
		string[] row;
		int rowCount = rows.Length;
		if (rowCount > 10) 
			rowCount = 10;
		for (int i = 0; i < rowCount; i++) 
		{
			row = rows[i].Split(new string[] {" ... "}, System.StringSplitOptions.None);
			if (row.Length > 1) 
			{
				scoresName = scoresName + row[0] + '\n';
				scoresCount = scoresCount + row[1] + '\n';
			}
		}
		textName.text = scoresName;
		textData.text = scoresCount;
	}
}
