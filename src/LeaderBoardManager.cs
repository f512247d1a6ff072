using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms.GameCenter;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;
using System;

/// <summary>
/// A null or empty emailLogado means signed out, and it is what the posting and showing methods
/// check.
/// </summary>
public class LeaderBoardManager : MonoBehaviour {
	//	Adiciona todos os placares dos niveis
	public static List<LeaderBoard> leaderBoardList = new List<LeaderBoard> ();

	//	Verifica o login do GameCenter
	public static bool jogadorConectado = false;

	public static string emailLogado;

	private void Awake() {
		DontDestroyOnLoad (gameObject);
	}

	/// <summary>
	/// Each LeaderBoard constructor adds the board to leaderBoardList. Names must match the cases
	/// in PostAllScores, or the board's score stays 0 and is skipped.
	/// </summary>
	private void Start() {

		//	Nivel Casual
		LeaderBoard leaderBoardCasual = new LeaderBoard("Casual", 
			GPGSIds.leaderboard_casual);
		//	Nivel Normal
		LeaderBoard leaderBoardNormal = new LeaderBoard("Normal", 
			GPGSIds.leaderboard_normal);
		//	Nivel Veterano
		LeaderBoard leaderBoardVeterano = new LeaderBoard("Veterano", 
			GPGSIds.leaderboard_veteran);

		//*****************************************	Inicializa o GooglePlayGamesd

		PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
			.EnableSavedGames()
				.Build();
		PlayGamesPlatform.InitializeInstance(config);
        // Activate makes Play Games the Social platform, so the Social calls below go to Google
        // Play.
        PlayGamesPlatform.Activate();
                
    }

	//*****************************************	Login GameCenter
	public static void LoginGameCenter()
	{
		// The callback may run later. Only success changes state, so a failed attempt leaves an
		// earlier login in place.
		Social.localUser.Authenticate((bool success) => {
			Debug.Log("Login GameCenter: " + success);
			if (success) {
				Debug.Log("Jogador: " + Social.localUser.id + "conectado!");
				emailLogado = Social.localUser.id;
				jogadorConectado = true;
			}
		});
	}

	//**********************************	Login do GameCenter em background
	public static IEnumerator LoginGameCenterBackground()
	{
		Social.localUser.Authenticate((bool success) => {
			Debug.Log("Login GameCenter: " + success);
			if (success) {
				Debug.Log("Jogador: " + Social.localUser.id + "conectado!");
				emailLogado = Social.localUser.id;
				jogadorConectado = true;
			}
		});
		// The coroutine ends after one frame without waiting for the login callback.
		yield return null;
	}

	//******************************	Metodo de login para a plataforma GooglePlay
	public static void LoginGooglePlay()
	{
		
		PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
			.EnableSavedGames()
				.Build();
		// Initializes and activates Play Games again, as in Start, before signing in.
		PlayGamesPlatform.InitializeInstance(config);
		PlayGamesPlatform.Activate();


		Social.localUser.Authenticate((bool success) => {
			Debug.Log("Login GooglePlay: " + success);
			if (success) {
				Debug.Log("Jogador: " + PlayGamesPlatform.Instance.GetUserEmail() + " conectado!");
				emailLogado = PlayGamesPlatform.Instance.GetUserEmail();
					jogadorConectado = true;
			}
		});
	}

	//**********************************	Login em background do Google Play
	public static IEnumerator LoginGooglePlayBackground()
	{

		PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
			.EnableSavedGames()
				.Build();
		PlayGamesPlatform.InitializeInstance(config);
		PlayGamesPlatform.Activate();
		
		Social.localUser.Authenticate((bool success) => {
			Debug.Log("Login GooglePlay: " + success);
			if (success) {
				Debug.Log("Jogador: " + PlayGamesPlatform.Instance.GetUserEmail() + " conectado!");
				emailLogado = PlayGamesPlatform.Instance.GetUserEmail();
				jogadorConectado = true;
			}
		});
		yield return null;
	}
	
	/**
		método para mostrar o placar de acordo com a plataforma que o jogador logar
	*/
	public static void ShowLeaderBoard(string leaderBoardId) {
		try{
			Debug.Log ("Mostrar placar: " + leaderBoardId);
			// Signs in first when needed; if sign-in fails, nothing is shown.
			if(string.IsNullOrEmpty (emailLogado)) {
			
				Social.localUser.Authenticate((bool success) => {
				Debug.Log("Login: " + success);
					if (success) {
						emailLogado = PlayGamesPlatform.Instance.GetUserEmail();
						jogadorConectado = true;
						PlayGamesPlatform.Instance.ShowLeaderboardUI(leaderBoardId);
					}
				});
			}
			else {
				PlayGamesPlatform.Instance.ShowLeaderboardUI(leaderBoardId);
			}
		}
		catch (InvalidOperationException){
			Debug.Log("Placar nao encontrado!");
		}
	}


	/*
		Mostra todos os placares, basta o player escolher
	*/
	public static void ShowAllLeaderBoards() {

		Debug.Log ("ShowAllLeaderBoards");

		//	Verifica se o player esta logado
		if (string.IsNullOrEmpty (emailLogado)) {
			
			// The callback needs a Main Camera with a MenuController and an existing PlayerManager
			// instance.
			Social.localUser.Authenticate((bool success) => {
				Debug.Log("Login: " + success);
				if (success) {
					//	Fecha o painel de alerta
					GameObject.Find("Main Camera").GetComponent<MenuController>().FecharPainelAlerta();
					emailLogado = PlayGamesPlatform.Instance.GetUserEmail();
					jogadorConectado = true;
					//	verifica se o player já logou na plataforma
					if(PlayerManager._instance.playerAtual.LogarPlataforma == false) {
						//	define o login do player como verdadeiro
						PlayerManager._instance.playerAtual.LogarPlataforma = true;
						//	Salva no PlayerPrefs
						PlayerManager._instance.SalvaPlayerPrefs();
					}

					//	Post nos placares, caso o player tenha jogado e não tenha upado os scores
					PostAllScores();
					Social.ShowLeaderboardUI();
				}
			});
		}
		else {
			//	Fecha o painel de alerta
			GameObject.Find("Main Camera").GetComponent<MenuController>().FecharPainelAlerta();

			//	verifica se o player já logou na plataforma
			if(PlayerManager._instance.playerAtual.LogarPlataforma == false) {
				//	define o login do player como verdadeiro
				PlayerManager._instance.playerAtual.LogarPlataforma = true;
				//	Salva no PlayerPrefs
				PlayerManager._instance.SalvaPlayerPrefs();
			}
			//	Post nos placares, caso o player tenha jogado e não tenha upado os scores
			PostAllScores();
			Social.ShowLeaderboardUI();
		}
	}


	/*
		Envia os scores dos placares
	*/
	public static void PostScore(string leaderBoardId, int score) {

		//	Verifica se o player esta logado na plataforma
		if (string.IsNullOrEmpty (emailLogado)) {
			// When not signed in, the score is dropped here. PostAllScores resends the saved
			// scores when the player opens all leaderboards.
			return;
		}

		try{
			Social.ReportScore(score, leaderBoardId, (bool success) => {
				Debug.Log("Post Score: " + success);
			});
		}
		catch(InvalidOperationException){
			Debug.Log("Placar nao cadastrado!");
		}
	}

		/*
		 * 
		 * Post nos placares de acordo com os scores salvos no banco de dados
		 * */
	public static void PostAllScores() {

		try {
			//	Faz o post nos placares
			foreach (LeaderBoard l in leaderBoardList) {
				// score and level are declared inside the loop, so each callback logs the values
				// of its own board.
				int score = 0;
				string level = string.Empty;

				//	De acordo com o placar, pega a pontuação salva no banco de dados
				switch (l.name) {
				case "Casual":
					score = PlayerManager._instance.playerAtual.PontuacaoCasual;
					level = "Casual";
					break;
				case "Normal":
					score = PlayerManager._instance.playerAtual.PontuacaoNormal;
					level = "Normal";
					break;
				case "Veterano":
					score = PlayerManager._instance.playerAtual.PontuacaoVeterano;
					level = "Veterano";
					break;
				}

				//	Verifica se o placar é maior que 0, caso sim, faz o upload
				if (score > 0) {
					Social.ReportScore (score, l.id, (bool success) => {
						Debug.Log ("Placar " + level + " registrado. Pontuacao: " + score);
					});
				}
			}
		}
		catch (InvalidOperationException){
			Debug.Log("Placar não cadastrado!");
			Debug.Log("Mostrar placares mesmo assim...");
			// If reporting throws InvalidOperationException, the leaderboard UI still opens.
			Social.ShowLeaderboardUI();
		}
	}

	//	Desconecta o player da plataforma
	public static void Signout() {
		// Clearing emailLogado makes PostScore and the show methods treat the player as signed
		// out.
		emailLogado = string.Empty;
		jogadorConectado = false;
		PlayGamesPlatform.Instance.SignOut ();
	}

	/*
		Retorna verdadeiro ou falso ao verificar a conexão do device
	*/
	public static bool InternetStatus(bool showPopUp = false) {
		// This only tells whether a network is available, not whether a server answers.
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			Debug.Log("Internet Connection: TRUE");
			return true;
		}

		Debug.Log("Internet Connection: FALSE");
		return false;
	}
}
