/*
 * Drives the main menu scene. Panel changes are Animator triggers on the object named "Canvas",
 * and buttons load the difficulty scenes, switch language or open store pages. A shared alert
 * panel reports loading and errors. Start needs the PlayerManager record before anything else,
 * because AjustarTextos reads its best scores and the login check reads its LogarPlataforma flag.
 * Text sizes scale with screen width and strings come from LanguageManager, so a language change
 * reloads the scene to run Start again.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MenuController : MonoBehaviour 
{
	//------------------Menu------------------
	public Text txtJogar;
	public Text txtRanking;
	public Text txtOptions;

	//------------------Jogar------------------
	public Text txtCasual;
	public Text txtNormal;
	public Text txtVeterano;
	public Text txtVoltar;
	public Text txtDificuldade;

	//------------------Idioma------------------
	public Text txtIdioma;
	public Text txtIngles;
	public Text txtPortugues;
	public Text txtVoltarIdioma;

	//------------------Ranking------------------
	public Text txtRankings;
	public Text txtLocal;
	public Text txtOnline;
	public Text txtVoltarRanking;
	public Text txtrkCasual;
	public Text txthighCasual;
	public Text txtrkNormal;
	public Text txthighNormal;
	public Text txtrkVeterano;
	public Text txthighVeterano;
	public Text txtVoltarLocal;
	
	private Animator canvasAnim;

	public CanvasGroup painelAlerta;
	public Text txtAlerta;
	public Text txtPremium;

	void Start () 
	{
		// Loads the saved record, or creates the default one, only when none is in memory, so
		// returning to the menu keeps the current record.
		if(PlayerManager._instance.playerAtual == null)
		{
			PlayerManager._instance.RecuperaDadosPlayerPrefs();
		}
		VerificaBanner();
		// Found by name each time the scene starts; every panel button below depends on this
		// Animator.
		canvasAnim = GameObject.Find("Canvas").GetComponent<Animator>();
		AjustarTextos();
		AudioManager._instance.PlayMainTheme();
		// Background sign-in runs only for players who opted in and are not already connected, and
		// the coroutine runs on this object.
		if(PlayerManager._instance.playerAtual.LogarPlataforma && !LeaderBoardManager.jogadorConectado)
	    StartCoroutine(LeaderBoardManager.LoginGooglePlayBackground());

	}
	
	void Update () 
	{
		// Escape quits the application from any panel of this menu.
		if(Input.GetKeyDown(KeyCode.Escape))
			{
				Application.Quit();
			}
	}

	/// <summary>
	/// Each panel has a pair of triggers, one to leave the main menu and a matching Voltar trigger
	/// to come back; the names must match the Canvas Animator's parameters.
	/// </summary>
	public void JogarClick()
	{
		canvasAnim.SetTrigger("menuOut");

	}

	public void IdiomaClick()
	{
		canvasAnim.SetTrigger("menuOutIdioma");
	}

	public void VoltarClick()
	{
		canvasAnim.SetTrigger("menuIn");
	}

	public void RankingClick()
	{
		canvasAnim.SetTrigger("menuOutRanking");
	}

	public void MostrarRankingOnline()
	{
		// With a connection, shows a loading alert, opens all leaderboards and starts a 30-second
		// watchdog; without one, shows the no-internet alert instead.
		if(LeaderBoardManager.InternetStatus(false))
		{
			StartCoroutine(ContadorLogin());
		ExibirPainelAlerta("loading");
		LeaderBoardManager.ShowAllLeaderBoards();
		}
		else
			ExibirPainelAlerta("internet");
		
	}

	public void MostrarRankingLocal()
	{
		canvasAnim.SetTrigger("menuOutLocal");
	}

	
	public void VoltarIdiomaClick()
	{
		canvasAnim.SetTrigger("menuInIdioma");
	}

	public void VoltarRankingClick()
	{
		canvasAnim.SetTrigger("menuInRanking");
	}

	public void VoltarRankingLocalClick()
	{
		canvasAnim.SetTrigger("menuInLocal");
	}

	public void ModoCasual()
	{
		Application.LoadLevel("1-Casual");

	}

	public void ModoNormal()
	{
		Application.LoadLevel("2-Normal");
	}

	public void ModoVeterano()
	{
		Application.LoadLevel("3-Veterano");
	}

	private void AjustarTextos()
	{
		// Font sizes are fixed fractions of screen width; a 1080-pixel-wide screen gives 78, 72
		// and 46, truncated by the int cast.
		int bigFont = (int)(Screen.width * 0.073);
		int middleFont = (int)(Screen.width * 0.067);
		int smallFont = (int)(Screen.width * 0.043);

		txtJogar.fontSize = bigFont;
		txtRanking.fontSize = bigFont;
		txtOptions.fontSize = bigFont;
		txtCasual.fontSize = middleFont;
		txtNormal.fontSize = middleFont;
		txtVeterano.fontSize = middleFont;
		txtVoltar.fontSize = middleFont;
		txtVoltarIdioma.fontSize = middleFont;
		txtVoltarRanking.fontSize = middleFont;
		txtDificuldade.fontSize = smallFont;
		txtIdioma.fontSize = smallFont;
		txtIngles.fontSize = middleFont;
		txtPortugues.fontSize = middleFont;
		txtLocal.fontSize = middleFont;
		txtOnline.fontSize = middleFont;
		txtRankings.fontSize = smallFont;

		txtJogar.text = LanguageManager.RetornaString("play",false);
		txtRanking.text = LanguageManager.RetornaString("ranking",false);
		txtOptions.text = LanguageManager.RetornaString("languages",false);
		txtIdioma.text = LanguageManager.RetornaString("languages",false);
		txtCasual.text = LanguageManager.RetornaString("casual",false);
		txtNormal.text = LanguageManager.RetornaString("normal",false);
		txtVeterano.text = LanguageManager.RetornaString("veteran",false);
		txtVoltar.text = LanguageManager.RetornaString("back",false);
		txtDificuldade.text = LanguageManager.RetornaString("difficulty",false);
		txtVoltarIdioma.text = LanguageManager.RetornaString("back",false);
		txtVoltarRanking.text = LanguageManager.RetornaString("back",false);
		txtIngles.text = LanguageManager.RetornaString("english",false);
		txtPortugues.text = LanguageManager.RetornaString("portuguese",false);
		txtRankings.text = LanguageManager.RetornaString("ranking",false);
		// These two labels stay the same in every language.
		txtLocal.text = "LOCAL";
		txtPremium.text = LanguageManager.RetornaString("premium",true);
		txtOnline.text = "GOOGLE PLAY";

		txtVoltarLocal.fontSize = middleFont;
		txtrkCasual.fontSize = bigFont;
		txtrkNormal.fontSize = bigFont;
		txtrkVeterano.fontSize = bigFont;
		txthighCasual.fontSize = smallFont;
		txthighNormal.fontSize = smallFont;
		txthighVeterano.fontSize = smallFont;

		txtPremium.fontSize = smallFont;

		txtAlerta.fontSize = bigFont;

		txtrkCasual.text = LanguageManager.RetornaString("casual",false);
		txtrkNormal.text = LanguageManager.RetornaString("normal",false);
		txtrkVeterano.text = LanguageManager.RetornaString("veteran",false);
		txtVoltarLocal.text = LanguageManager.RetornaString("back",false);
		// The local ranking panel shows the stored best score for each difficulty as plain
		// numbers.
		txthighCasual.text = PlayerManager._instance.playerAtual.PontuacaoCasual.ToString();
		txthighNormal.text = PlayerManager._instance.playerAtual.PontuacaoNormal.ToString();
		txthighVeterano.text = PlayerManager._instance.playerAtual.PontuacaoVeterano.ToString();
	}

	private void VerificaBanner()
	{
		// Hides a banner left over from an earlier scene, but only if an object named
		// "AdMob_Banner" exists.
		if(GameObject.Find("AdMob_Banner"))
		{
			Debug.Log("banner encontrado");
			GameObject.Find("AdMob_Banner").GetComponent<AdMob_Banner>().HideBanner();
		}
	}

	/// <summary>
	/// Stores the choice in PlayerPrefs and in the in-memory record, has LanguageManager reload its
	/// strings, then reloads this scene so Start reapplies every text.
	/// </summary>
	public void TrocarIdiomaIngles()
	{
		PlayerPrefs.SetString("Language","English");
		PlayerManager._instance.playerAtual.Language = "English";
		LanguageManager.languageManager.AtualizaIdioma();
		LanguageManager.languageManager.CarregaXML();
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public void TrocarIdiomaPortugues()
	{
		PlayerPrefs.SetString("Language","Portuguese");
		PlayerManager._instance.playerAtual.Language = "Portuguese";
		LanguageManager.languageManager.AtualizaIdioma();
		LanguageManager.languageManager.CarregaXML();
		Application.LoadLevel(Application.loadedLevel);
	}
	/// <summary>
	/// Shows the overlay and lets it capture input; the message is looked up by key, such as
	/// "loading", "internet" or "errorANDROID".
	/// </summary>
	private void ExibirPainelAlerta(string text)
	{
	  txtAlerta.text = LanguageManager.RetornaString(text,false);
	  painelAlerta.alpha = 1;
	  painelAlerta.interactable = true;
	  painelAlerta.blocksRaycasts = true;
	}
	 /// <summary>
	 /// Reverses ExibirPainelAlerta: the panel is hidden and no longer blocks clicks underneath.
	 /// </summary>
	 public void FecharPainelAlerta()
	{
	  painelAlerta.alpha = 0;
	  painelAlerta.interactable = false;
	  painelAlerta.blocksRaycasts = false;
	}

	public void PremiumVersionButton()
	{
		Application.OpenURL("market://details?id=com.CytaBex.TapMemoryPremium");
	}

	public void MostrarPaginaConcept()
	{
		Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
	}

	IEnumerator ContadorLogin()
	{
		yield return new WaitForSeconds(30);
		// After 30 seconds, if the alert is still shown and no player is connected, the loading
		// message is replaced by an error; an alert already dismissed is left alone.
		if(painelAlerta.alpha == 1 && !LeaderBoardManager.jogadorConectado)
		{
			ExibirPainelAlerta("errorANDROID");
		}
	}
}
