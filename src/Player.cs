using System;

/// <summary>
/// Unset fields default to 0, null and false, and nothing here checks the values. PostAllScores
/// uploads a score only when it is above 0.
/// </summary>
[System.Serializable]
public class Player
{
	//	pontuacao do nivel casual
	private int pontuacaoCasual;
	//	pontuacao do nivel normal
	private int pontuacaoNormal;
	//	pontuacao do nivel veterano
	private int pontuacaoVeterano;
	//	versao do banco de dados local
	private int versaoBD;
	//	linguagem do jogo
	private string language;	
	//	flag que grava se o jogador já logou na plataforma
	private bool logarPlataforma;

	public int PontuacaoCasual {
		get{ return pontuacaoCasual;}
		set{ pontuacaoCasual = value;}
	}

	public int PontuacaoNormal { 
		get{ return pontuacaoNormal;}
		set{ pontuacaoNormal = value;}
	}

	public int PontuacaoVeterano { 
		get{ return pontuacaoVeterano;}
		set{ pontuacaoVeterano = value;}
	}

	public int VersaoBD {
		get{
			return versaoBD;
		}
		set{
			versaoBD = value;
		}
	}

	public string Language {
		get{ return language;}
		set{ language = value;}
	}

	/// <summary>
	/// ShowAllLeaderBoards sets this to true and saves it after a sign-in, but only while it is
	/// still false.
	/// </summary>
	public bool LogarPlataforma {
		get{ return logarPlataforma;}
		set{ logarPlataforma = value;}
	}
}
