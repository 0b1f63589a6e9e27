/*
 * Builds the whole scene in code. One Game object carries every controller; the card, class,
 * scene, monster and relic prefabs that views clone are made and registered as assets; then
 * panels, texts and buttons are made under Game and assigned to the controllers' and views' public
 * fields. Each prefab is built before any field that refers to it, and each button's listener is
 * bound when the button is made. Engine.Frame sends Awake, Start and Update only to components
 * whose object is in the scene and active, so a component on a panel that starts hidden stays idle
 * until the panel is shown.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds in code the scene that Unity would load: the Game object with its controllers, the panels,
/// texts and buttons that their public fields name, and the prefabs the views are cloned from.
/// </summary>
public static class SceneBuilder
{
    /// <summary>
    /// Returns the Game root, which Program does not use. Every object made here hangs under it
    /// except the prefabs, which have no parent.
    /// </summary>
    public static GameObject Build()
    {
        GameObject game = new GameObject("Game");
        GameController gameController = game.AddComponent<GameController>();
        game.AddComponent<CardDataController>();
        game.AddComponent<MonsterDataController>();
        game.AddComponent<GameSceneDataController>();
        CombatController combat = game.AddComponent<CombatController>();
        game.AddComponent<PlayerController>();
        RunController run = game.AddComponent<RunController>();
        RewardController reward = game.AddComponent<RewardController>();
        ClassSelectionController classSelection = game.AddComponent<ClassSelectionController>();
        // The server address setting is the only field set on SaveController here.
        game.AddComponent<SaveController>().RunServerAddress = "http://127.0.0.1:3000/new-run";
        RemoveCardController removal = game.AddComponent<RemoveCardController>();
        game.AddComponent<UnityMainThread>();

        // The Outline on this prefab and the others lets Print report an outline's colour while it
        // is enabled.
        GameObject card = Prefab("Card");
        CardView cardView = card.AddComponent<CardView>();
        card.AddComponent<Outline>();
        cardView.CardName = AddText(card, "Name");
        cardView.CardCost = AddText(card, "Cost");
        cardView.CardEffect = AddText(card, "Effect");
        cardView.CardImage = Child(card, "Image").AddComponent<Image>();

        GameObject classPrefab = Prefab("Class");
        ClassView classView = classPrefab.AddComponent<ClassView>();
        classPrefab.AddComponent<Outline>();
        classView.ClassName = AddText(classPrefab, "Name");
        // The child named Relic fills ModifierText.
        classView.ModifierText = AddText(classPrefab, "Relic");
        classView.ClassIcon = Child(classPrefab, "Icon").AddComponent<Image>();

        GameObject scene = Prefab("Scene");
        scene.AddComponent<Outline>();
        scene.AddComponent<SceneView>().SceneName = AddText(scene, "Name");

        GameObject monster = Prefab("Monster");
        MonsterView monsterView = monster.AddComponent<MonsterView>();
        monster.AddComponent<Outline>();
        monsterView.MonsterName = AddText(monster, "Name");
        monsterView.MonsterLife = AddText(monster, "Life");
        monsterView.MonsterStatus = AddText(monster, "Status");
        monsterView.MonsterIntent = AddText(monster, "Intent");

        GameObject relic = Prefab("Relic");
        RelicView relicView = relic.AddComponent<RelicView>();
        relicView.RelicName = AddText(relic, "Name");
        relicView.RelicDescription = AddText(relic, "Description");

        gameController.version = "1.0";
        // Version and Round sit directly on Game, so they show from the first printout without any
        // panel being opened.
        gameController.version_text = AddText(game, "Version");
        run.RoundCounter = AddText(game, "Round");
        // The Start button gets two listeners, StartGame and then one that hides the button. Once
        // hidden, Print skips it, so it takes no number in later printouts.
        Button start = AddButton(game, "Start", gameController.StartGame);
        start.onClick.AddListener(() => start.gameObject.SetActive(false));

        // Every panel starts hidden, so its texts and buttons are neither printed nor clickable
        // until game code sets it active.
        classSelection.ClassSelectPanel = Panel(game, "ClassSelectPanel");
        classSelection.RecordRoundsClass = AddText(classSelection.ClassSelectPanel, "Best");
        classSelection.RoundsLived = AddText(classSelection.ClassSelectPanel, "RoundsLived");
        classSelection.ClassViewHolder = Child(classSelection.ClassSelectPanel, "Classes");
        classSelection.ClassViewHolder.AddComponent<DragView>();
        classSelection.ClassPrefabObject = classPrefab;
        AddButton(classSelection.ClassSelectPanel, "Accept", classSelection.AceptClasses);

        run.SceneSelectionPanel = Panel(game, "SceneSelectionPanel");
        run.SceneViewHolder = Child(run.SceneSelectionPanel, "Scenes");
        run.ScenePrefabObject = scene;
        AddButton(run.SceneSelectionPanel, "Start scene", run.StartScene);

        combat.CombatPanel = Panel(game, "CombatPanel");
        combat.PlayerLife = AddText(combat.CombatPanel, "Life");
        combat.PlayerDefense = AddText(combat.CombatPanel, "Defense");
        combat.PlayerActionPoints = AddText(combat.CombatPanel, "AC");
        combat.PlayerDeckCount = AddText(combat.CombatPanel, "DeckCount");
        combat.TotalAttack = AddText(combat.CombatPanel, "TurnDamage");
        combat.LogText = AddText(combat.CombatPanel, "Log");
        // The monster area and the hand each get the GameController and the prefab they clone
        // their views from.
        combat.monsterAreaView = Child(combat.CombatPanel, "Monsters").AddComponent<MonsterAreaView>();
        combat.monsterAreaView.Controller = gameController;
        combat.monsterAreaView.monsterPrefab = monster;
        combat.playerHandView = Child(combat.CombatPanel, "Hand").AddComponent<PlayerHandView>();
        combat.playerHandView.Controller = gameController;
        combat.playerHandView.CardPrefab = card;
        AddButton(combat.CombatPanel, "End turn", combat.EndTurn);

        combat.PickCardModalPanel = Panel(game, "PickCardModal");
        // This manager sits on the modal panel itself, so it gets no Awake, Start or Update while
        // the panel is hidden.
        PickCardModalManager pickModal = combat.PickCardModalPanel.AddComponent<PickCardModalManager>();
        pickModal.CardHolder = Child(combat.PickCardModalPanel, "Cards");
        pickModal.CardHolder.AddComponent<DragViewY>();
        AddButton(combat.PickCardModalPanel, "Confirm", pickModal.ConfirmSelectedCard);

        reward.RewardPanel = Panel(game, "RewardPanel");
        reward.rewardView = Child(reward.RewardPanel, "Cards").AddComponent<RewardView>();
        reward.rewardView.gameObject.AddComponent<DragView>();
        reward.rewardView.Controller = gameController;
        reward.rewardView.CardPrefab = card;
        // Only the Take button is kept in a field; the Skip button is not kept.
        reward.SelectRewardButton = AddButton(reward.RewardPanel, "Take", reward.SelectCard);
        AddButton(reward.RewardPanel, "Skip", reward.SkipReward);

        removal.RemovalPanel = Panel(game, "RemovalPanel");
        removal.CardHolder = Child(removal.RemovalPanel, "Cards");
        removal.CardHolder.AddComponent<CardRemovalView>();
        removal.CardHolder.AddComponent<DragViewY>();
        removal.CardPrefab = card;
        AddButton(removal.RemovalPanel, "Remove", removal.RemoveSelectedCard);

        // The deck and relic panels have no controller field. They open only through the Deck and
        // Relics buttons on the scene selection panel, whose closures capture the panel and its
        // view, show the panel and then fill the view. Close only hides the panel.
        GameObject deckPanel = Panel(game, "DeckPanel");
        GameObject deckCards = Child(deckPanel, "Cards");
        DeckView deckView = deckCards.AddComponent<DeckView>();
        deckCards.AddComponent<DragViewY>();
        AddButton(deckPanel, "Close", () => deckPanel.SetActive(false));
        AddButton(run.SceneSelectionPanel, "Deck", () => { deckPanel.SetActive(true); deckView.InitDeckView(); });

        GameObject relicPanel = Panel(game, "RelicPanel");
        RelicHolderView relicHolder = Child(relicPanel, "Relics").AddComponent<RelicHolderView>();
        AddButton(relicPanel, "Close", () => relicPanel.SetActive(false));
        AddButton(run.SceneSelectionPanel, "Relics", () => { relicPanel.SetActive(true); relicHolder.InitializeRelicView(); });

        return game;
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        // Passing false keeps the child's local values, so a new child sits at its parent's
        // position in Print's output.
        child.transform.SetParent(parent.transform, false);
        return child;
    }

    static GameObject Panel(GameObject parent, string name)
    {
        GameObject panel = Child(parent, name);
        // The panel is inactive itself, so its children, though active on their own, are inactive
        // in the hierarchy.
        panel.SetActive(false);
        return panel;
    }

    static Text AddText(GameObject parent, string name)
    {
        return Child(parent, name).AddComponent<Text>();
    }

    static Button AddButton(GameObject parent, string name, Action onClick)
    {
        Button button = Child(parent, name).AddComponent<Button>();
        // The button is returned so callers can add more listeners or keep it in a field.
        button.onClick.AddListener(onClick);
        return button;
    }

    /// <summary>
    /// A prefab is an asset: registered under GameObjects/, never updated, shown or hit.
    /// </summary>
    static GameObject Prefab(string name)
    {
        // A prefab has no parent and is not made under Game.
        GameObject prefab = new GameObject(name);
        Resources.Add("GameObjects/" + name, prefab);
        return prefab;
    }
}
