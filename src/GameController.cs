using UnityEngine;
using UnityEngine.UI;

//	Classe que guarda a pontuacao da partida e encerra a partida
public class GameController : MonoBehaviour {

	public int pontuacao;						//	Pontuacao da partida atual
	public Text txtPoints;						//	Texto que exibe a pontuacao na tela

	/*
		Fim da partida: guarda a melhor pontuacao do modo, envia ao placar do modo e volta ao menu
	*/
	public void GameOver() {
		//	So guarda se for maior que a pontuacao salva
		PlayerManager._instance.AtualizarPontuacao(Application.loadedLevelName, pontuacao);

		//	Envia ao placar do modo, pelo nome do level como em AtualizarPontuacao
		switch (Application.loadedLevelName) {
		case "1-Casual":
			LeaderBoardManager.PostScore(GPGSIds.leaderboard_casual, pontuacao);
			break;
		case "2-Normal":
			LeaderBoardManager.PostScore(GPGSIds.leaderboard_normal, pontuacao);
			break;
		case "3-Veterano":
			LeaderBoardManager.PostScore(GPGSIds.leaderboard_veteran, pontuacao);
			break;
		}

		//	Volta ao menu, onde o ranking local mostra as melhores pontuacoes
		Application.LoadLevel("Menu");
	}
}
