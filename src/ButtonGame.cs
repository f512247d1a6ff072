using UnityEngine;


//	Classe para controlar o botao do jogo
public class ButtonGame : MonoBehaviour {
	/// <summary>
	/// Buttons are compared by this value, so two buttons with the same Tipo count as the same
	/// answer.
	/// </summary>
	public Tipo tipo;							//	Variavel para guardar o tipo(cor) de cada botão
	public AudioClip som;						//	Variavel para guardar o som de cada botão

	private AudioSource audioSource;
	private Animator anim;						//	Componente Animator para guardar a animator
	private GeniusController geniusController;	//	Componente GeniusController para guardar o GeniusController do GameManager
	private SpriteRenderer sprenderer;			//	Componente SpriteRenderer para guardar o Componente SpriteRenderer do GameObject
	private bool fadeOut;						//	Variavel para saber se a animação fade out esta aonteceando

	private void Start() {
		//	Guarda as propriedades na variavel
		anim 	= GetComponent<Animator> ();
		audioSource = GetComponent<AudioSource> ();
		audioSource.clip = som;
		geniusController = GameObject.Find ("GeniusController").GetComponent<GeniusController>();
		sprenderer = GetComponent<SpriteRenderer> ();
	}

	/*
		Evento chamado a cada frame
		Faz o fade out do som quando a condição é true
	*/
	private void Update(){
		// Volume drops 0.8 per second, so it takes 1.25 s to go from full to silent. fadeOut stays
		// true until AnimarBotao sets the volume back to 1.
		if (fadeOut && audioSource.volume >= 0f) {
			audioSource.volume -= 0.8f * Time.deltaTime;
		}
	}

	/*
		Animacao do botao
		PlayerClick = se a animacao foi chamada do click do player
	*/
	public void AnimarBotao(bool playerClick = false) {
		// The volume is reset first because an earlier fade may have left it lower.
		audioSource.volume = 1f;
		//	ativa a imagem
		sprenderer.enabled = true;
		//	Toca o audio de cada botao
		audioSource.Play ();
		//	seta a variavel fadeOut para chamar o fade out
		fadeOut = true;
		
		// During playback the button lights for 0.2 s, while a player's press stays lit until
		// OnMouseUp.
		if (playerClick == false) {
			//	se for de animacao do jogo, reverte a imagem para + claro (centelha de luz no botao)
			Invoke ("DesativarBotao", 0.2f);
		}
	}

	//	desativa o sprite renderer do componente
	private void DesativarBotao(){
		sprenderer.enabled = false;
	}

	private void OnMouseDown(){
		//	Verifica se o player pode clicar nos botoes
		if (geniusController.podeClicar) {
			//	anima o botao como se fosse uma animação de clique, sem tirar a outra animação
			AnimarBotao (true);
			//	Chama o metodo do geniusController para comparar o botao clicado
			geniusController.CompararSequencia (tipo);
		}
	}

	private void OnMouseUp() {
		//	ao soltar o pixel da tela, desativa o sprite active (ref. ao click)
		DesativarBotao ();
	}
	//	Enumarate para escolher o tipo(cor) do botao
	public enum Tipo{
		/// <summary>
		/// Unity stores enum fields as numbers, so inserting a value here shifts the tipo of every
		/// button already set; add new values at the end.
		/// </summary>
		Verde,
		Amarelo,
		Vermelho,
		Azul,
		Laranja,
		Roxo,
		VerdeAgua,
		AzulEscuro,
		Rosa
	}
}
