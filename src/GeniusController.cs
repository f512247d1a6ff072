using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

/// <summary>
/// Plays sequencia, then the player must repeat it one click at a time, each click within
/// tempoMaxClique seconds.
/// </summary>
public class GeniusController : MonoBehaviour {

	public List<int> sequencia;					//	Lista que guardará a sequencia(Orderm) dos botoes que será criada aleatoriamente em tempo de execucao
	public List<GameObject> botoes;				//	Lista que guarda cada botao do campo
	public float intervaloTempo;				//	Intervalo entre os tempos dos botoes nas sequencias
	public float tempoMaxClique;				//	Tempo máximo de intervalo entre cliques da sequencia
	public float tempoRestanteClique;			//	Tempo máximo de intervalo entre cliques da sequencia
	public int pontuacaoAcerto;					//	Pontuação para add para cada acerto na sequencia
	public bool podeClicar;						//	Verifica se o player pode ou não clicar na sequencia
	/// <summary>
	/// During playback this counts the steps already shown; afterwards it holds the player's next
	/// expected step.
	/// </summary>
	private int indice;							//	Trava que fica comparando a sequencia
	private GameController gameController;		//	Componente do GameController
	private float tempoGastoClique;				//	Tempo gasto do player durante o timer
	private bool ativarTimer;					//	Ativa/desativa o timer
	private int botoesQtd;						//	Quandtidade de botoes na tela

	public float tempoComecarSequencia = 2f;	//	Tempo de espera para comecar a sequencia, no caso é setado um valor menor quando o player acerta a sequencia

	/**
	 * Dispara um evento chamado assim que o objeto for carregado
	 */
    void Start()
	{
		gameController = GameObject.Find ("GameController").GetComponent<GameController> ();
		// Sequence values range from 0 to this count minus one and index botoes, so botoes needs
		// at least as many entries as objects tagged Botao.
		botoesQtd = GameObject.FindGameObjectsWithTag ("Botao").Length;
		imgTimer = GameObject.Find ("imgTimer").GetComponent<Image>();

		imgTimer.fillAmount = tempoMaxClique;

		// The game starts with one step, shown after a 1 s wait.
		AumentarSequencia ();
		//	define um tempo de espera entre o start do level e o start da sequencia
		StartCoroutine (RodarSequencia (1.0f));
    }

	//	evento chamado a cada frame
	void Update(){
		if (ativarTimer)
			Timer ();
	}

  	/**
		Metodo que chama a corrotina que adciona um novo elemento na sequencia
		A sequencia sempre será igual até que o jogador erre
  	*/
    private void AumentarSequencia()
    {
		//	Adciona um novo elemento a sequencia
		sequencia.Add(UnityEngine.Random.Range(0, botoesQtd));
    }
    
	/**
		Corrotina que cria a sequencia necessária de ativar o botão
    */
    private IEnumerator RodarSequencia(float intervalo)
    {
		//	aguarda 1segundo antes de liberar toda a sequencia
		yield return new WaitForSeconds (intervalo);
		//	Verifica se o indice do array da sequencia(sempre aumenta a cada elemento correto)
		if (indice >= sequencia.Count)
        {
            indice = 0;
			//	Pode clicar nos botoes
            podeClicar = true;
            //liberar tempo corrido
            ativarTimer = true;
			//	para a corrotina (since ela esta 'rodando' o tempo todo)
			StopAllCoroutines();

			// StopAllCoroutines takes effect at this yield, so once the sequence has finished the
			// lines below do not run.
			yield return null;
        }
        
		//	Chama o animate dos botoes da sequencia
		botoes[sequencia[indice]].GetComponent<ButtonGame>().AnimarBotao();
		//	aguarda o tempo entre as sequencias
		yield return new WaitForSeconds (intervaloTempo);
		//	Aumenta o novo indice
		indice++;
		//	Roda a mesma corotina
		StartCoroutine(RodarSequencia(0.0f));
    }

	/**
		metodo que compara a sequencia com o botao clicado
	 */
	public void CompararSequencia(ButtonGame.Tipo tipo){
		
		//	verifica se o botao clicado é o que esta na sequencia na posicao indice do array
		if(botoes[sequencia[indice]].GetComponent<ButtonGame>().tipo == tipo){
			//	aumenta o indice da sequencia
			indice++;

			//	Definine a pontuacao atual e exibe na tela

			DefinePontuacao();

			//	'zera' o timer e a imagem do timer
			tempoGastoClique = 0.0f;
			tempoRestanteClique = 0.0f;
			// The timer restarts on every correct click, so tempoMaxClique limits each click, not
			// the whole sequence.
			imgTimer.fillAmount = 1.0f;

			//	verifica se ja acabou a sequencia, se sim, reseta o indice, para o tempo e cria novamente a sequencia
			if (indice >= sequencia.Count) {
				indice = 0;
				podeClicar = false;
				ativarTimer = false;
				// Adds one step and keeps the earlier ones, so the same sequence grows by one step
				// each round.
				AumentarSequencia ();
				StartCoroutine (RodarSequencia(tempoComecarSequencia));
			}
		}
		else {
			//	Player errou! So chama GameOver
			ativarTimer = false;
			gameController.GameOver();
			podeClicar = false;
			Debug.Log("GameOver");
		}
	}


	//controlador do timer, dispara o gameover caso o player não consiga completar a sequencia antes do tempo para acabar
	private Image imgTimer;
	private void Timer(){
		tempoGastoClique += Time.deltaTime;
		// Drains the bar from 1 to 0 over tempoMaxClique seconds; with a value of 2 it drops 0.5
		// per second.
		imgTimer.fillAmount -= Time.deltaTime / tempoMaxClique;
		tempoRestanteClique = tempoMaxClique - tempoGastoClique;

		if (tempoGastoClique >= tempoMaxClique) {
			gameController.GameOver ();
			ativarTimer = false;
			podeClicar = false;
		}
		
	}

	/*
		Metodo que define a pontuação do player em tempo de execução
	 */
	private void DefinePontuacao(){
		// Faster clicks score more: pontuacaoAcerto 10 with 2.25 s left gives 32.5, which
		// Convert.ToInt32 rounds to the even 32.
		gameController.pontuacao += Convert.ToInt32(pontuacaoAcerto * (tempoRestanteClique + 1));
		gameController.txtPoints.text = gameController.pontuacao.ToString();
	}
}
