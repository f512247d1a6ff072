using UnityEngine;

/// <summary>
/// Creating one adds it to LeaderBoardManager.leaderBoardList.
/// </summary>
public class LeaderBoard {

	//	Variaveis
	public string name = "None";
	public string id = "None";

	//	construtor / Guarda o node e o id do leaderBoard na lista
	public LeaderBoard(string name, string id) {
	
		this.name = name;
		this.id = id;

		LeaderBoardManager.leaderBoardList.Add(this);
	}
}
