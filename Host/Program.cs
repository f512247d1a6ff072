using System;
using UnityEngine;

//	O inicio do jogo: faz a parte do motor e le, linha a linha, o que o jogador faz
Cenas.Iniciar();
string linha;
while (!Motor.encerrado && (linha = Console.ReadLine()) != null)
	Jogador.Executar(linha);
