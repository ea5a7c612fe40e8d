using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Level7GameX : MonoBehaviour
{
    [Space]
    public GameControllerLevel7 gameController;
    public HighScoreMenu highScoreScript;

    List<string> keys;
    string key, value;
    string result;
    private int pointsPerObject;
    private Transform pivot;
    private Enums.WorldTwoLevels levelSeven;
    private Enums.WorldTwoLevels levelSevenTA;

    void Start()
    {

        // Inicializando variáveis utilizadas para adquirir cada objeto a partir do dicionário
        key = value = string.Empty;

        // Os pontos adquiridos para cada objeto encontrado também é o mesmo da média, visto que independende do objeto o que vale é o tempo restante do cronômetro                        no momento da obtenção do objeto
        pointsPerObject = 10000;

        // Salvando os enums das fases relacionadas a esta fase
        levelSeven = Enums.WorldTwoLevels.LEVEL_7;
        levelSevenTA = Enums.WorldTwoLevels.LEVEL_7_TA;

        // Carregando todas as palavras em suas traduções para poderem ser verificadas em jogo.
        // Cada elemento de "hiddenObjectsInThisGame" (localizado no inspetor do script "GameControllerLevel7") recebe no campo "translatedWord" a sua tradução.
        gameController.hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.Waves;
        gameController.hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
        gameController.hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.domino;
        gameController.hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.penguin;
        gameController.hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.dice;
        gameController.hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.pineapple;
        gameController.hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.coffee;
        gameController.hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.croissant;
        gameController.hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.pumpkin;
        gameController.hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.trumpet;
        gameController.hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.octopus;
        gameController.hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.watch;
        gameController.hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;
        gameController.hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.drum;
        gameController.hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.seashell;
        gameController.hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.skateboard;
        gameController.hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.gramophone;
        gameController.hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.juice;
        gameController.hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.BasketballBasket;
        gameController.hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.flowers;
        gameController.hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.iceCream;
        gameController.hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.clothesHanger;
        gameController.hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.headphones;
        gameController.hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.mushroom;
        gameController.hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.discoball;
        gameController.hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.billiardBall;
        gameController.hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.banana;
        gameController.hiddenObjectsInThisGame[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.mouseTrap;
        gameController.hiddenObjectsInThisGame[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseballBat;
        gameController.hiddenObjectsInThisGame[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.chessPiece;
        gameController.hiddenObjectsInThisGame[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.ghost;
        gameController.hiddenObjectsInThisGame[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.Belt;
        gameController.hiddenObjectsInThisGame[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.corn;
        gameController.hiddenObjectsInThisGame[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.cameraHO;
        gameController.hiddenObjectsInThisGame[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.sunglasses;
        gameController.hiddenObjectsInThisGame[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.cupcake;
        gameController.hiddenObjectsInThisGame[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.ant;
        gameController.hiddenObjectsInThisGame[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.trebleClef;
        gameController.hiddenObjectsInThisGame[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.hamburger;
        gameController.hiddenObjectsInThisGame[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.KidsDrawing;

        StartCoroutine(StartGame(gameController.startGameTime));

    }

    private IEnumerator StartGame(float startGameTime)
    {

        yield return new WaitForSeconds(startGameTime);

        Variables.startGame = true;

        // Cria o dicionário que irá guardar os 40 objetos e averiguar qual está ali no momento que eles for clicado (para assim poder atualizar o "gameCore" com o novo valor associado)
        gameController.hiddenObjectsDictionary = new Dictionary<string, string>(gameController.hiddenObjectsInThisGame.Length);

        // percorrendo todos os objetos presentes na fase (Obs: eles atualmente estão como filhos da imagem principal da fase, e não englobados em algum outro game object)
        for (int i = 0; i < gameController.hiddenObjectsInThisGame.Length; ++i)
        {

            // Thai text is adjusted here, after Start has assigned every translatedWord, so the
            // dictionary and later lookups hold the adjusted form; the adjustment runs once per
            // object per StartGame.
            if (PlayerPrefs.GetString("choosenLanguage") == "_th")
            {
                gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord = ThaiFontAdjuster.Adjust(gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
            }

            gameController.hiddenObjectsDictionary.Add(gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
        }

        // Misturar em ordem aleatoria os hidden objects listados no dicionario
        gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);

        // Obtendo somente as chaves do dicionário
        // A lista "keys" vai ser utilizada futuramente para obter cada objeto associado a cada respectivo índice na lista seguindo a sua ordem
        keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
        
        // Word selection only applies to the regular level; in time attack all 40 shuffled words
        // stay available.
        if (GeneralSettings.world2CurrentLevel == (int)levelSeven)
        {

            // Lidando com as listas de números (levando em conta que inicialmente elas são distintas, pois foram preenchidas na GameDictionary)
            // e calculando o número de items do dicionáario (objetos na cena) a serem disponibilizados para o jogador realizar a busca no momento.
            if (GeneralSettings.keysToNotRepeatLevelSeven.Count != 0)
            {
                // Se estamos na primeira fase da fase 7, eu sei que nunca houve a possibilidade do mesmo problema acontecer, visto que as listas não foram populadas
                // XOR o usuário perdeu mais da metade das palavras da fase e desejou repetí-la
                if (GeneralSettings.world2GameNumberInLevel[(int)levelSeven] == 1)
                {
                    // Limpa a lista de palavras a não repetir
                    for (int i = (GeneralSettings.keysToNotRepeatLevelSeven.Count - 1); i >= 0; --i)
                        GeneralSettings.keysToNotRepeatLevelSeven.RemoveAt(i);
                }
                else
                {
                    // From round two on, words already placed in the do-not-repeat list are taken
                    // out of the pool before trimming.
                    for (int i = 0; i < GeneralSettings.keysToNotRepeatLevelSeven.Count; ++i)
                        keys.Remove(GeneralSettings.keysToNotRepeatLevelSeven[i]);
                    // Rounds left unfinished fill this list too: with fewer than a full round left, every object comes back
                    if (keys.Count < 12) { keys = new List<string>(gameController.hiddenObjectsDictionary.Keys); GeneralSettings.keysToNotRepeatLevelSeven.Clear(); }
                }
            }
            if (GeneralSettings.keysToRepeatLevelSeven.Count != 0)
            {
                if (GeneralSettings.world2GameNumberInLevel[(int)levelSeven] == 1)
                {
                    for (int i = (GeneralSettings.keysToRepeatLevelSeven.Count - 1); i >= 0; --i)
                        GeneralSettings.keysToRepeatLevelSeven.RemoveAt(i);
                }
                else
                {
                    // Retry words are also removed here and appended again after trimming, so they
                    // land after the fresh words instead of being cut by the trim.
                    for (int i = 0; i < GeneralSettings.keysToRepeatLevelSeven.Count; ++i)
                        keys.Remove(GeneralSettings.keysToRepeatLevelSeven[i]);
                }
            }

            // The trim size per round is the round's goal minus the retry words appended
            // afterwards: round 1 keeps 4, round 2 keeps 6 (or 4 plus 2 retries), round 3 keeps 8
            // (or 6 plus 2), round 4 keeps 10 (or 8 plus 2), and rounds 5 and 6 keep 12 (or 10
            // plus 2). These totals must match the counts checked in Win.
            if (GeneralSettings.world2GameNumberInLevel[(int)levelSeven] == 1)
            {
                // Apagar todos os objetos (e palavras) do dicionário menos os 4 primeiros da cada lista (pois a ordem dos elementos está sendo levado em consideração, e devida para ambas as listas em questão – keys e gameController.hiddenObjectsDictionary, melhor dizendo)
                // pois o remoção do excesso desses itens é feita no final deste trecho
                // Importante ressaltar que o "hiddenObjectsDictionary" vai ser usado na atribuição de cada objeto a cada respectivo índice na lista; por isso é necessário manter o seu
                // tamanho correto (já a lista "keys", q vai servir de base para obter cada objeto dentro da variável mencionada neste parágrafo, ela pode ser manipulada de qualquer                  forma, pois o que importa é que os itens contidos nela referenciem algo dentro dela)
                for (int i = (keys.Count - 1); i >= 4; --i)
                    keys.RemoveAt(i);
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelSeven] == 2)
            {
                // O mesmo processo descrito acima é utilizado, todavia, leva-se em consideração que o usuário pode estar repetindo a fase perdendo o seu resultado, isso é uma distinção                    imprescindível para alterar do array devido (métodos auto-explicativos)
                if (GeneralSettings.keysToRepeatLevelSeven.Count == 2)
                {
                    for (int i = (keys.Count - 1); i >= 4; --i)
                        keys.RemoveAt(i);
                }
                else if (GeneralSettings.keysToRepeatLevelSeven.Count == 0)
                {
                    for (int i = (keys.Count - 1); i >= 6; --i)
                        keys.RemoveAt(i);
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelSeven] == 3)
            {

                if (GeneralSettings.keysToRepeatLevelSeven.Count == 2)
                {
                    for (int i = (keys.Count - 1); i >= 6; --i)
                        keys.RemoveAt(i);
                }
                else if (GeneralSettings.keysToRepeatLevelSeven.Count == 0)
                {
                    for (int i = (keys.Count - 1); i >= 8; --i)
                        keys.RemoveAt(i);
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelSeven] == 4)
            {
                if (GeneralSettings.keysToRepeatLevelSeven.Count == 2)
                {
                    for (int i = (keys.Count - 1); i >= 8; --i)
                        keys.RemoveAt(i);
                }
                else if (GeneralSettings.keysToRepeatLevelSeven.Count == 0)
                {
                    for (int i = (keys.Count - 1); i >= 10; --i)
                        keys.RemoveAt(i);
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelSeven] == 5)
            {
                if (GeneralSettings.keysToRepeatLevelSeven.Count == 2)
                {
                    for (int i = (keys.Count - 1); i >= 10; --i)
                        keys.RemoveAt(i);
                    // A partir desse momento, como estamos na quinta fase, limpa-se a lista "keysToNotRepeatLevelSeven", assim mesmo que o jogador venha a perder as questões referentes                       as três últimas fases da grande fase, todas elas serão disponibilizadas novamente a ele
                    GeneralSettings.keysToNotRepeatLevelSeven = new List<string>();
                }
                else if (GeneralSettings.keysToRepeatLevelSeven.Count == 0)
                {
                    for (int i = (keys.Count - 1); i >= 12; --i)
                        keys.RemoveAt(i);
                    // Explicação mencionada acima
                    GeneralSettings.keysToNotRepeatLevelSeven = new List<string>();
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelSeven] == 6)
            {
                if (GeneralSettings.keysToRepeatLevelSeven.Count == 2)
                {
                    for (int i = (keys.Count - 1); i >= 10; --i)
                        keys.RemoveAt(i);
                    // Explicação mencionada acima
                    GeneralSettings.keysToNotRepeatLevelSeven = new List<string>();
                }
                else if (GeneralSettings.keysToRepeatLevelSeven.Count == 0)
                {
                    for (int i = (keys.Count - 1); i >= 12; --i)
                        keys.RemoveAt(i);
                    // Explicação mencionada acima
                    GeneralSettings.keysToNotRepeatLevelSeven = new List<string>();
                }
            }

            // Adicionar as palavras que estão na lista de serem repetidas e que não foram removidas na listagem geral de palavras (que futuramente vão ser obtidas de forma válida)
            for (int i = 0; i < GeneralSettings.keysToRepeatLevelSeven.Count; ++i)
                keys.Add(GeneralSettings.keysToRepeatLevelSeven[i]);

            // The dictionary is cut down to exactly the kept keys and then keys is rebuilt from
            // it, so both share the dictionary's order and a repeated word added at the end cannot
            // appear twice.
            var keysToRemove = gameController.hiddenObjectsDictionary.Keys.Except(keys).ToList();
            for (int i = 0; i < keysToRemove.Count; ++i)
                gameController.hiddenObjectsDictionary.Remove(keysToRemove[i]);

            // Atualizar nesse momento as keys propriamente correspondentes
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

        }

        // Mantendo no visor do jogador somente as 4 palavras que devem ser encontradas (ao menos) de forma ordenada e preenchendo-o apropriadamente 

        // No momento que o script é startado, esse é o conjunto de objetos a serem capturados inicialmente
        gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
        // At least four keys must survive the selection, or these lookups throw.
        gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
        gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
        gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

        // Habilitando colisões para os objetos do visor no mesmo momento que eles são definidos (e atualizados)
        // Essa lógica exata também está presente no script "GameControllerLevel7.cs" na função "ChangeObjectInList"
        for (int i = 0; i < 4; ++i)
            gameController.EnableCollider();

        if (GeneralSettings.world2CurrentLevel == (int)levelSeven)
        {
            // Lidando com o preenchimento das variáveis "keysToRepeatLevelSeven" e "keysToNotRepeatLevelSeven"
            // Armazenando os dois primeiros elementos que precisam ser repetidos no caso do usuário perder mais da metade dos problemas
            // The first two displayed words become the retry words for the next round, replacing
            // whatever list was there.
            GeneralSettings.keysToRepeatLevelSeven = new List<string> { keys[0], keys[1] };

            // Removendo-as das palavras que não devem ser repetidas
            for (int i = 0; i < GeneralSettings.keysToRepeatLevelSeven.Count; ++i)
                keys.Remove(GeneralSettings.keysToRepeatLevelSeven[i]);
            // Adicionando o que não foi removido na lista de palavras que não devem ser repetidas
            for (int i = 0; i < keys.Count; ++i)
                GeneralSettings.keysToNotRepeatLevelSeven.Add(keys[i]);
        }

    }

    // Checa o "touch input" e chama os métodos específicos baseados no toque do jogador na tela
    void Update()
    {
        if (Variables.startGame)
        {                                   // Consequentemente o level está ativado
            // Win is checked every frame before input, so a round that just reached its goal ends
            // before another tap is handled.
            Win();

            if (Input.touchCount == 1)
            {

                // A single finger counts as a tap only when it lifts or is cancelled, and only
                // when the player is neither panning nor zooming the image.
                if (Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
                {

                    if (Variables.isMovingZoomedImage == false && Variables.isZooming == false)
                    {
                        FindHiddenObjects();
                    }
                }
            }

            // Inicia o decremento da barra de combo assim que ela for ativada
            if (gameController.combos.isCombo)
                gameController.ComboByTime();
        }
    }

    private void Win()
    {
        if (GeneralSettings.world2CurrentLevel == (int)levelSeven)
        {
            if (GeneralSettings.world2GameNumberInLevel[(int)levelSeven] == 1)
            {
                // Each round's goal equals the total number of words selected for it in StartGame:
                // 4, 6, 8, 10, 12 and 12.
                if (gameController.numberOfHiddenObjects == 4)
                    SetWinParameters();

            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelSeven] == 2)
            {
                if (gameController.numberOfHiddenObjects == 6)
                    SetWinParameters();
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelSeven] == 3)
            {
                if (gameController.numberOfHiddenObjects == 8)
                    SetWinParameters();
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelSeven] == 4)
            {
                if (gameController.numberOfHiddenObjects == 10)
                    SetWinParameters();
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelSeven] == 5)
            {
                if (gameController.numberOfHiddenObjects == 12)
                    SetWinParameters();
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelSeven] == 6)
            {
                if (gameController.numberOfHiddenObjects == 12)
                    SetWinParameters();
            }
        }
        else if (GeneralSettings.world2GameNumberInLevel[(int)levelSevenTA] == 1)
        {
            if (gameController.TimeInt == 0)
                SetWinParameters();
        }
    }

    private void SetWinParameters()
    {

        // Desativa os buttons
        Variables.startGame = false;

        // Atualizar o valor referente ao game number da sub level game of this level, caso não seja a última fase
        if (GeneralSettings.world2CurrentLevel == (int)levelSeven)
        {
            // The round counter stops at 6, so winning the last round replays round 6 on the next
            // start.
            if (GeneralSettings.world2GameNumberInLevel[(int)levelSeven] < 6)
                ++GeneralSettings.world2GameNumberInLevel[(int)levelSeven];

            // Adiciona os pontos totais ao global para permitir o acesso em qualquer momento e posterior salvamento
            GeneralSettings.world2Points[(int)levelSeven] += gameController.pointsSum;

            // Persistir os dados atualizados (aqui nós fazemos para ir persistindo-os em determinado pontos do jogo)
            PlayerPrefs.SetInt("levelSevenGameNumber", GeneralSettings.world2GameNumberInLevel[(int)levelSeven]);
            PlayerPrefs.SetInt("pointsInLevelSeven", GeneralSettings.world2Points[(int)levelSeven]);
        }
        else
        {

            // Adiciona os pontos totais ao global para permitir o acesso em qualquer momento e posterior salvamento
            GeneralSettings.world2Points[(int)levelSevenTA] += gameController.pointsSum;
            // Mantém o "world2GameNumberInLevel" do Time Attack inalterado, podendo reiniciar a fase (mesmo ganhando)
            GeneralSettings.world2GameNumberInLevel[(int)levelSevenTA] = GeneralSettings.world2GameNumberInLevel[(int)levelSevenTA];

            // Persistir os dados atualizados (aqui nós fazemos para ir persistindo-os em determinado pontos do jogo)
            PlayerPrefs.SetInt("pointsInLevelSevenTA", GeneralSettings.world2Points[(int)levelSevenTA]);

        }

        // Atualiza o valor de moedas do usuário
        GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
        // Coins and points are saved and flushed straight away, so a round's reward survives the
        // app closing during the result screen.
        PlayerPrefs.SetInt("coins", GeneralSettings.coins);

        PlayerPrefs.Save();

        StartCoroutine(CallFinishLevelHolder());
    }

    IEnumerator CallFinishLevelHolder()
    {
        // The pause lets the last bingo animation play before the score menu covers the scene.
        yield return new WaitForSeconds(1.1f);
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        highScoreScript.FinishHolderInHighScoreMenu();

        AnimatorStateInfo animatorStateInfo;

        // Waiting at least one frame before reading the animator lets the menu's new state start;
        // this object is disabled only after layer 0 has played through once.
        do
        {
            yield return null;
            animatorStateInfo = gameController.menus.highScoreMenu.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
        }
        while (animatorStateInfo.normalizedTime < 1.0f);

        gameObject.SetActive(false);
    }

    // Encontra qualquer objeto escondido que estiverem em cena
    void FindHiddenObjects()
    {

        // Realiza a raycast para obter o nome do elemento do array mais próximo da posição clicada na tela (no caso os items escondidos)
        result = gameController.RaycastFunct2D(Input.mousePosition);

        // Caso o usuário clique no background, sendo este o fundo da cena, ele errou a busca pelo hidden object proposta na questão
        if (result.Equals("Background"))
        {
            gameController.WrongAnswer();
        }
        else
        {   
            // Taps on interface elements are ignored and do not count as a wrong answer.
            if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonHint"))
                return;
            else
            {
                for (int i = 0; i < gameController.hiddenObjectsInThisGame.Length; ++i)
                {
                    // Matching is done on the GameObject name, while the list swap below uses
                    // hiddenObjectName, so the two must describe the same object.
                    if (gameController.hiddenObjectsInThisGame[i].name.Equals(result))
                    {
                        gameController.hiddenObjectsInThisGame[i].GetComponentInChildren<Animation>().Play();

                        // Configurando o bingo como animação que deve ser executado e o posicionando na cena (eu o posiciono em relação ao pivô do objeto encontrado, caso ele exista, ou                          alternativamente eu o posiciono em relação ao centro do próprio objeto)
                        SetBingo(result, gameController.hiddenObjectsInThisGame[i]);

                        // Turning off the collider keeps a found object from being counted and
                        // scored again on a later tap.
                        gameController.hiddenObjectsInThisGame[i].GetComponent<Collider2D>().enabled = false;

                        // Contabiliza os objetos encontrados pelo jogador
                        gameController.numberOfHiddenObjects++;

                        // Adicionando os pontos ganhos pelo jogador por ter encontrado um dos objetos
                        gameController.AddScore(pointsPerObject);

                        // É utilizado as variáveis "key" e "value" pois a configuração mais simples possível utilizando o vetor e o índice "i" não pode ser utilizado diretamente                        (pelo o que foi analisado); visto que o objeto na cena e o objeto dentro do dicionário são diferentes, então não há correspondência direta entre eles (pelo o que foi                     visto) na hora de utilizar o índice
                        key = gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName;
                        value = gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord;

                        // Alteração de qual objeto está presente na posição i do visor na parte inferior esquerdo da tela
                        gameController.ChangeObjectInList(key, value);

                        // Preenche o respectivo objeto do combo
                        gameController.FillCombo();

                        // Reseta o número de respostas erradas
                        gameController.ResetWrongAnswers();

                        // Desativa o botão de hint
                        gameController.DisableHint();

                    }
                }
            }
        }

    }

    // Posiciona e executa a animação de bingo sobre o objeto encontrado e define o texto do multiplicador
    private void SetBingo(string result, GameObject hiddenObject)
    {

        // The pivot is looked up under the fixed path AnimationHolder/Pivot; objects without it
        // fall back to their own position.
        pivot = hiddenObject.transform.Find("AnimationHolder/Pivot");

        // Posiciona o bingo no local do objeto caso haja um pivot definido no objeto, se não, o bingo é posicionado no centro do objeto
        gameController.bingos.bingo.transform.position = pivot != null ? pivot.position : hiddenObject.transform.position;

        // Setar o play da partícula do bingo no momento em que ela deve ser executada
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);

        // Como o bingo é animado, utilizando os states do animator, eu seto o texto dele abaixo
        if (gameController.combos.combo2x)
        {
            gameController.bingos.bingoMultiplierText.text = "X2";
        }
        else if (gameController.combos.combo3x)
        {
            gameController.bingos.bingoMultiplierText.text = "X3";
        }
        else if (gameController.combos.combo4x)
        {
            gameController.bingos.bingoMultiplierText.text = "X4";
        }
        else if (gameController.combos.combo5x)
        {
            gameController.bingos.bingoMultiplierText.text = "X5";
        }
        else if (gameController.combos.combo6x)
        {
            gameController.bingos.bingoMultiplierText.text = "X6";
        }
        else
        {
            gameController.bingos.bingoMultiplierText.text = "X1";
        }
    }

}
