/*
 * Builds and serves the game's card catalogue. InitiateCards fills an in-memory list of CardData
 * entries, grouped by character class, and a list of prefix modifiers, then writes a readable text
 * dump of both into the app's persistent data folder. Later calls read from those lists:
 * GetCardById looks up one entry, GetRandomByClasses and GetBasicCards draw random cards filtered
 * by rarity, class and the player's best run for that class, and GetCardPrefix may pick a matching
 * prefix for a card. The lookups return nothing useful until InitiateCards has filled the lists,
 * and the two random card pickers also rely on the GameController fetched in Awake.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class CardDataController : MonoBehaviour
{
    /// <summary>
    /// Sibling component on the same GameObject; its saveController supplies the best-run values
    /// that decide which cards the random pickers may return.
    /// </summary>
    GameController Controller;
    /// <summary>
    /// Awake runs before Start, so Controller is set early, provided a GameController is attached
    /// to this GameObject; if not, GetComponent yields null and both random pickers throw when they
    /// reach saveController.
    /// </summary>
    void Awake()
    {
        Controller = GetComponent<GameController>();
    }
    /// <summary>
    /// Master card list, kept in insertion order and scanned linearly. Each InitiateCards call
    /// appends, so a second call would hold every card twice; GetCardById would still return the
    /// first copy, while the random pickers would weigh every card double.
    /// </summary>
    List<CardData> CardDatabase = new List<CardData>();
    /// <summary>
    /// Every prefix the game can roll; GetCardPrefix filters it for each card, and the dump writes
    /// out each entry.
    /// </summary>
    List<CardPrefixModifier> PrefixDatabase = new List<CardPrefixModifier>();

    /// <summary>
    /// Must run before any lookup. The steps keep a fixed order: cards first, then prefixes, then
    /// the two text files, because the prefix dump evaluates every prefix against card id 1, which
    /// must already be in CardDatabase.
    /// </summary>
    public void InitiateCards()
    {
        // Shared value objects: the same instance is passed to every card that uses that number,
        // so one object backs the cost or effect amount of many entries.
        EffectValue zero = new NumeralValue(0);
        EffectValue one = new NumeralValue(1);
        EffectValue two = new NumeralValue(2);
        EffectValue three = new NumeralValue(3);
        EffectValue four = new NumeralValue(4);
        EffectValue five = new NumeralValue(5);
        EffectValue six = new NumeralValue(6);
        EffectValue seven = new NumeralValue(7);
        EffectValue eight = new NumeralValue(8);
        EffectValue ten = new NumeralValue(10);
        EffectValue twelve = new NumeralValue(12);
        EffectValue fifteen = new NumeralValue(15);
        EffectValue twentyOne = new NumeralValue(21);


        // Two reusable pairs of after-play and after-turn behaviour, each shared by reference
        // among all cards given it; cards that pass no CardBehavior argument go through a
        // different CardData constructor overload.
        CardBehavior status = new CardBehavior(new RemoveAfterPlayBehavior(), new DefaultAfterTurnBehavior());
        CardBehavior selfPerma = new CardBehavior(new DefaultAfterPlayBehavior(), new KeepInHandAfterTurnBehavior());

        // Multipliers for effects that take both a value and a MultiplerValue, for example Twin
        // Blades pairs four with doubleBasic and Arcane Bolt pairs an ACValue with quadBasic.
        MultiplerValue doubleBasic = new NumeralMultiplierValue(2);
        MultiplerValue quadBasic = new NumeralMultiplierValue(4);

        // Dazed has Basic rarity, which keeps it out of both random pickers: GetRandomByClasses
        // only rolls Commom, Uncommom or Rare, and GetBasicCards only draws Commom. It is
        // reachable only by its id, 10000.
        var cardData = new CardData(10000, "Dazed", two, CardType.Status, CardRarity.Basic, new ClassLess(), status, new CardEffect[] { new NoEffect() });
        CardDatabase.Add(cardData);

        // Each class block creates one CharacterClass object and reuses it for all its cards; the
        // pickers compare classes by Name, not by reference, so other instances of the same class
        // still match these cards.
        CharacterClass cEx = new ExplorerClass();
        // Ids within a class are not contiguous (this block uses 0 to 6, 9 to 11 and 14); lookups
        // go by the id value, never by list position, so gaps are harmless but ids must stay
        // unique.
        CardDatabase.Add(new CardData(0, "Bash", one, CardType.Attack, CardRarity.Basic, cEx, new CardEffect[] { new AttackEffect(three), new DrawCardEffect(1) }));
        CardDatabase.Add(new CardData(1, "Defend", one, CardType.Skill, CardRarity.Basic, cEx, new CardEffect[] { new DefendEffect(five) }));
        CardDatabase.Add(new CardData(2, "Rapier", one, CardType.Attack, CardRarity.Commom, cEx, new CardEffect[] { new AttackEffect(seven), new DrawCardEffect(1) }));
        CardDatabase.Add(new CardData(3, "Roll", one, CardType.Skill, CardRarity.Commom, cEx, new CardEffect[] { new DiscardEffect(), new DefendEffect(five), new DrawCardEffect(2) }));
        CardDatabase.Add(new CardData(4, "Dodge", one, CardType.Skill, CardRarity.Commom, cEx, new CardEffect[] { new DefendEffect(three), new DrawCardEffect(2) }));
        CardDatabase.Add(new CardData(5, "Arrow Shot", one, CardType.Attack, CardRarity.Commom, cEx, 10, new CardEffect[] { new AttackEffect(three), new DrawCardEffect(2) }));
        CardDatabase.Add(new CardData(6, "Search for relic", zero, CardType.Skill, CardRarity.Commom, cEx, 20, new CardEffect[] { new DrawCardGainACOnTypeEffect(CardType.Power) }));
        CardDatabase.Add(new CardData(9, "Trophy Collector", one, CardType.Power, CardRarity.Uncommom, cEx, new CardEffect[] { new DrawWhenMonsterDiesEffect(), new ACWhenMonsterDiesEffect() }));
        CardDatabase.Add(new CardData(10, "Openning Hit", one, CardType.Attack, CardRarity.Uncommom, cEx, new CardEffect[] { new AttackEffect(seven), new BuffAttackThisTurnEffect(2) }));
        CardDatabase.Add(new CardData(11, "Signature move", one, CardType.Skill, CardRarity.Uncommom, cEx, 15, status, new CardEffect[] { new DrawChangeCostForGameEffect(-1) }));
        CardDatabase.Add(new CardData(14, "Survivalist", one, CardType.Power, CardRarity.Rare, cEx, new CardEffect[] { new TacticianEffect(1) }));

        CharacterClass cAs = new AssassinClass();
        CardDatabase.Add(new CardData(17, "Dagger Attack", one, CardType.Attack, CardRarity.Basic, cAs, new CardEffect[] { new AttackEffect(six) }));
        CardDatabase.Add(new CardData(18, "Hide", one, CardType.Skill, CardRarity.Basic, cAs, new CardEffect[] { new DefendEffect(four), new StealthEffect() }));
        CardDatabase.Add(new CardData(19, "Evasion", two, CardType.Skill, CardRarity.Commom, cAs, new CardEffect[] { new DefendEffect(ten) }));
        CardDatabase.Add(new CardData(20, "Backstab", one, CardType.Attack, CardRarity.Commom, cAs, new CardEffect[] { new AttackEffect(ten) }));
        CardDatabase.Add(new CardData(21, "Twin Blades", one, CardType.Attack, CardRarity.Commom, cAs, new CardEffect[] { new AttackEffect(four, doubleBasic) }));
        CardDatabase.Add(new CardData(22, "Counter Attack Instance", one, CardType.Skill, CardRarity.Commom, cAs, 10, new CardEffect[] { new DefendEffect(three), new BuffAttackThisTurnEffect(1) }));
        CardDatabase.Add(new CardData(23, "Hidden Blade", zero, CardType.Attack, CardRarity.Commom, cAs, 20, new CardEffect[] { new AttackEffect(five, new SlayerValue(new HumanMonsterType())) }));
        CardDatabase.Add(new CardData(26, "Prepare Ground", one, CardType.Skill, CardRarity.Uncommom, cAs, status, new CardEffect[] { new DefendEffect(fifteen), new StealthEffect() }));
        CardDatabase.Add(new CardData(27, "Dagger Throw", one, CardType.Attack, CardRarity.Uncommom, cAs, new CardEffect[] { new AttackAllEffect(five) }));
        // The 23 passed here is the id of Hidden Blade added above; changing that entry's id needs
        // the same change here. Frenzy Attack and Go for the throat do the same with id 89,
        // Fingernail Attack.
        CardDatabase.Add(new CardData(28, "Hidden Arsenal", one, CardType.Skill, CardRarity.Uncommom, cAs, new CardEffect[] { new CreateCardOnHandEffect(23, "Hidden Blade", 2) }));
        CardDatabase.Add(new CardData(31, "Assassination Expertise", two, CardType.Power, CardRarity.Rare, cAs, new CardEffect[] { new BuffAttackEffect(2) }));

        CharacterClass cWt = new WeathermanClass();
        CardDatabase.Add(new CardData(34, "Charging Strike", one, CardType.Attack, CardRarity.Basic, cWt, new CardEffect[] { new AttackEffect(four), new ReduceCostFromCardTypeOverTurnEffect(CardType.Power, -1) }));
        CardDatabase.Add(new CardData(35, "Block", one, CardType.Skill, CardRarity.Basic, cWt, new CardEffect[] { new DefendEffect(six) }));
        CardDatabase.Add(new CardData(36, "Bad Weather", one, CardType.Power, CardRarity.Commom, cWt, new CardEffect[] { new DamageOnTurnEffect(two) }));
        CardDatabase.Add(new CardData(37, "Charging the storm", two, CardType.Power, CardRarity.Commom, cWt, new CardEffect[] { new ACOnTurnEffect(1) }));
        CardDatabase.Add(new CardData(38, "Strong Winds", two, CardType.Power, CardRarity.Commom, cWt, new CardEffect[] { new DefenseOnTurnEffect(new MonsterNumberValue()) }));
        CardDatabase.Add(new CardData(39, "Freeze", one, CardType.Skill, CardRarity.Commom, cWt, 10, new CardEffect[] { new DefendEffect(six), new StatusEffect(Status.Vulnerable, 2) }));
        CardDatabase.Add(new CardData(40, "Cloud Field", one, CardType.Skill, CardRarity.Commom, cWt, 20, new CardEffect[] { new DefendEffect(eight), new ReduceCostFromCardTypeOverTurnEffect(CardType.Power, -1) }));
        CardDatabase.Add(new CardData(43, "Cold Breeze", one, CardType.Power, CardRarity.Uncommom, cWt, new CardEffect[] { new DefenseOnPlayCardTypeEffect(CardType.Power, 6) }));
        CardDatabase.Add(new CardData(44, "Super Condutor", one, CardType.Power, CardRarity.Uncommom, cWt, new CardEffect[] { new GlobalChangeCardCostEffect(-1, CardType.Power) }));
        CardDatabase.Add(new CardData(45, "Chain Lightning", one, CardType.Attack, CardRarity.Uncommom, cWt, 15, new CardEffect[] { new AttackEffect(twelve), new ApplyAllTurnModifiersEffect() }));
        CardDatabase.Add(new CardData(48, "Living Storm", one, CardType.Skill, CardRarity.Rare, cWt, status, new CardEffect[] { new MutiplyOnTurnModifiersEffect(2) }));

        CharacterClass cAr = new ArcanistClass();
        CardDatabase.Add(new CardData(51, "Channel Power", one, CardType.Attack, CardRarity.Basic, cAr, new CardEffect[] { new AttackEffect(three), new EnergizerEffect(1) }));
        CardDatabase.Add(new CardData(52, "Mana Shield", one, CardType.Skill, CardRarity.Basic, cAr, new CardEffect[] { new DefendEffect(four) }));
        CardDatabase.Add(new CardData(53, "Steal Power", one, CardType.Skill, CardRarity.Commom, cAr, new CardEffect[] { new DefendEffect(six), new EnergizerEffect(1) }));
        CardDatabase.Add(new CardData(54, "Chanelling", one, CardType.Skill, CardRarity.Commom, cAr, new CardEffect[] { new EnergizerEffect(3) }));
        // Arcane Bolt and Arcane Explosion take an ACValue as their cost instead of a fixed
        // number, and reuse the same kind of value inside their attack effect.
        CardDatabase.Add(new CardData(55, "Arcane Bolt", new ACValue(), CardType.Attack, CardRarity.Commom, cAr, new CardEffect[] { new AttackEffect(new ACValue(), quadBasic) }));
        CardDatabase.Add(new CardData(57, "Energy Overload", zero, CardType.Skill, CardRarity.Commom, cAr, 10, new CardEffect[] { new DefendEffect(two), new ACEffect(1) }));
        CardDatabase.Add(new CardData(56, "Energy Drain Barrier", two, CardType.Skill, CardRarity.Commom, cAr, 20, new CardEffect[] { new DefendEffect(eight), new StatusEffect(Status.Weak, 2) }));
        CardDatabase.Add(new CardData(61, "Ascended Power", three, CardType.Power, CardRarity.Uncommom, cAr, new CardEffect[] { new ACOnTurnEffect(2) }));
        CardDatabase.Add(new CardData(62, "Drain Energy", zero, CardType.Attack, CardRarity.Uncommom, cAr, status, new CardEffect[] { new AttackEffect(three), new ACEffect(2) }));
        CardDatabase.Add(new CardData(63, "Infesting Energy", two, CardType.Power, CardRarity.Uncommom, cAr, 15, new CardEffect[] { new DamageOnTurnEndEffect(new AddedACValue()) }));
        CardDatabase.Add(new CardData(67, "Arcane Explosion", new ACValue(), CardType.Attack, CardRarity.Rare, cAr, new CardEffect[] { new AttackAllEffect(quadBasic, new ACValue()) }));

        CharacterClass cCl = new ClericClass();
        CardDatabase.Add(new CardData(70, "Purge Evil", one, CardType.Attack, CardRarity.Basic, cCl, new CardEffect[] { new AttackEffect(three, new SlayerValue(new UndeadmonsterType())) }));
        CardDatabase.Add(new CardData(71, "Raise Shield", one, CardType.Skill, CardRarity.Basic, cCl, new CardEffect[] { new DefendEffect(six) }));
        CardDatabase.Add(new CardData(72, "Protect From Evil", two, CardType.Skill, CardRarity.Commom, cCl, new CardEffect[] { new DefendEffect(ten), new RetaliateThisTurnEffect(2) }));
        CardDatabase.Add(new CardData(73, "Channel The Divine", one, CardType.Attack, CardRarity.Commom, cCl, new CardEffect[] { new AttackEffect(five), new LastResourceEffect(new HealEffect(one)) }));
        CardDatabase.Add(new CardData(74, "Smite", one, CardType.Attack, CardRarity.Commom, cCl, new CardEffect[] { new AttackEffect(seven, new SlayerValue(new UndeadmonsterType())) }));
        CardDatabase.Add(new CardData(75, "Light Strike", one, CardType.Attack, CardRarity.Commom, cCl, 10, new CardEffect[] { new AttackAllEffect(new SlayerValue(new UndeadmonsterType()), three) }));
        CardDatabase.Add(new CardData(76, "Shield Bash", one, CardType.Attack, CardRarity.Commom, cCl, 20, new CardEffect[] { new AttackEffect(five), new DefendEffect(four) }));
        CardDatabase.Add(new CardData(80, "Holy Aura", one, CardType.Power, CardRarity.Uncommom, cCl, new CardEffect[] { new DefenseOnTurnEffect(two) }));
        CardDatabase.Add(new CardData(81, "Holy Ward", one, CardType.Skill, CardRarity.Uncommom, cCl, new CardEffect[] { new StatusAllEffect(Status.Weak, 2) }));
        CardDatabase.Add(new CardData(82, "Restore", one, CardType.Skill, CardRarity.Uncommom, cCl, 15, new CardEffect[] { new DefendEffect(six), new LastResourceEffect(new HealEffect(two)) }));
        CardDatabase.Add(new CardData(86, "Miracle", one, CardType.Skill, CardRarity.Rare, cCl, status, new CardEffect[] { new HealEffect(three) }));

        CharacterClass cMan = new ManiacClass();
        CardDatabase.Add(new CardData(89, "Fingernail Attack", zero, CardType.Attack, CardRarity.Basic, cMan, new CardEffect[] { new AttackEffect(four) }));
        CardDatabase.Add(new CardData(90, "Soak", one, CardType.Skill, CardRarity.Basic, cMan, new CardEffect[] { new DefendEffect(three) }));
        CardDatabase.Add(new CardData(91, "Frenzy Attack", one, CardType.Skill, CardRarity.Commom, cMan, new CardEffect[] { new CreateCardOnHandEffect(89, "Fingernail Attack", 2), new DazedEffect(1) }));
        CardDatabase.Add(new CardData(92, "Go for the Eyes", one, CardType.Attack, CardRarity.Commom, cMan, new CardEffect[] { new AttackEffect(seven), new StatusEffect(Status.Weak, 2) }));
        CardDatabase.Add(new CardData(93, "Whispering Madness", zero, CardType.Skill, CardRarity.Commom, cMan, new CardEffect[] { new PayLifeEffect(1), new DrawCardEffect(3) }));
        CardDatabase.Add(new CardData(94, "Body Armor", one, CardType.Skill, CardRarity.Commom, cMan, 10, new CardEffect[] { new PayLifeEffect(1), new DefendEffect(twelve) }));
        CardDatabase.Add(new CardData(95, "Increasing Rage", zero, CardType.Attack, CardRarity.Commom, cMan, 20, status, new CardEffect[] { new AttackEffect(three), new BuffThisCardAttackEffect(2) }));
        CardDatabase.Add(new CardData(99, "Go for the throat", one, CardType.Skill, CardRarity.Uncommom, cMan, new CardEffect[] { new BuffAttackThisTurnEffect(1), new CreateCardOnHandEffect(89, "Fingernail Attack", 3), new DazedEffect(1) }));
        CardDatabase.Add(new CardData(100, "Megalomania", one, CardType.Skill, CardRarity.Uncommom, cMan, new CardEffect[] { new DefendEffect(twelve), new DazedEffect(1) }));
        CardDatabase.Add(new CardData(101, "Masochism", one, CardType.Power, CardRarity.Uncommom, cMan, 15, new CardEffect[] { new DrawCardOnLoseLifeEffect() }));
        CardDatabase.Add(new CardData(105, "First Strike", two, CardType.Power, CardRarity.Rare, cMan, new CardEffect[] { new DoubleEveryFirstAttackEffect() }));

        CharacterClass cKn = new KnightClass();
        CardDatabase.Add(new CardData(108, "Broadsword", two, CardType.Attack, CardRarity.Basic, cKn, new CardEffect[] { new AttackEffect(seven) }));
        CardDatabase.Add(new CardData(109, "Towershield", one, CardType.Skill, CardRarity.Basic, cKn, new CardEffect[] { new DefendEffect(seven) }));
        CardDatabase.Add(new CardData(110, "Counterstrike", one, CardType.Skill, CardRarity.Commom, cKn, new CardEffect[] { new DefendEffect(five), new RetaliateThisTurnEffect(5) }));
        CardDatabase.Add(new CardData(111, "Outmaneuver", one, CardType.Skill, CardRarity.Commom, cKn, new CardEffect[] { new DefendEffect(fifteen), new FatigueEffect(1) }));
        CardDatabase.Add(new CardData(112, "Armor Soak", zero, CardType.Skill, CardRarity.Commom, cKn, new CardEffect[] { new DefendEffect(four) }));
        CardDatabase.Add(new CardData(118, "Momentum", two, CardType.Power, CardRarity.Uncommom, cKn, new CardEffect[] { new FreeFirstAttackEffect() }));
        CardDatabase.Add(new CardData(119, "Spear Attack", three, CardType.Attack, CardRarity.Uncommom, cKn, new CardEffect[] { new AttackEffect(twentyOne), new StatusEffect(Status.Vulnerable, 2) }));
        CardDatabase.Add(new CardData(124, "Run Over The Enemies", two, CardType.Attack, CardRarity.Rare, cKn, new CardEffect[] { new AttackAllEffect(twelve), new FatigueEffect(2) }));

        CharacterClass cTm = new TimeMageClass();
        CardDatabase.Add(new CardData(127, "Staff Hit", one, CardType.Attack, CardRarity.Basic, cTm, new CardEffect[] { new AttackEffect(four) }));
        CardDatabase.Add(new CardData(128, "Predict Attack", one, CardType.Skill, CardRarity.Basic, cTm, selfPerma, new CardEffect[] { new DefendEffect(five) }));
        CardDatabase.Add(new CardData(129, "Percfect Timed Strike", one, CardType.Attack, CardRarity.Commom, cTm, selfPerma, new CardEffect[] { new AttackEffect(seven) }));
        CardDatabase.Add(new CardData(130, "Augury", one, CardType.Skill, CardRarity.Commom, cTm, new CardEffect[] { new DefendEffect(four), new ProphecyEffect(3) }));
        CardDatabase.Add(new CardData(131, "Time Unity", one, CardType.Skill, CardRarity.Commom, cTm, new CardEffect[] { new DrawCardEffect(1), new DrawFromGraveyardEffect(1) }));
        CardDatabase.Add(new CardData(137, "Acelerate Time", two, CardType.Power, CardRarity.Uncommom, cTm, new CardEffect[] { new DrawOnTurnEffect(1) }));
        CardDatabase.Add(new CardData(138, "Time Prision", one, CardType.Skill, CardRarity.Uncommom, cTm, status, new CardEffect[] { new StatusEffect(Status.Vulnerable, 99), new StatusEffect(Status.Weak, 99) }));
        CardDatabase.Add(new CardData(143, "Search In Time", zero, CardType.Skill, CardRarity.Rare, cTm, new CardEffect[] { new DrawAnyCardEffect() }));


        // Order here only sets the order of the prefix dump; GetCardPrefix chooses uniformly among
        // matching prefixes, so a prefix's position does not change its odds.
        PrefixDatabase.Add(new ViolentPrefix());
        PrefixDatabase.Add(new HeavyPrefix());
        PrefixDatabase.Add(new LightPrefix());
        PrefixDatabase.Add(new WeakPrefix());
        PrefixDatabase.Add(new ArmoredPrefix());
        PrefixDatabase.Add(new BrokenPrefix());
        PrefixDatabase.Add(new BarbedPrefix());
        PrefixDatabase.Add(new InsightfulPrefix());
        PrefixDatabase.Add(new EnergizedPrefix());
        PrefixDatabase.Add(new StealthyPrefix());
        PrefixDatabase.Add(new BrutalPrefix());


        #region saveData
        // File.CreateText creates or overwrites cards_data.txt under
        // Application.persistentDataPath; the using block disposes the writer at its end, which
        // flushes what was written.
        using (StreamWriter sw = File.CreateText(Path.Combine(Application.persistentDataPath, "cards_data.txt")))
        {
            // One record per card in list order: six header lines, one Effect line per effect,
            // then an empty line that separates records.
            foreach (CardData card in CardDatabase)
            {
                sw.WriteLine("ID: " + card.GetId());
                sw.WriteLine("Name: " + card.GetName());
                sw.WriteLine("Cost: " + card.GetCost().GetText());
                sw.WriteLine("Rarity: " + card.GetCardRarity());
                sw.WriteLine("On Play Behavior: " + card.GetAfterPlayBehavior().GetAfterPlayBehaviorText());
                sw.WriteLine("On Turn End: " + card.GetAfterTurnBehavior().GetAfterPlayBehaviorText());

                foreach (CardEffect effects in card.GetCardEffects())
                {
                    // Effect text is produced from a Card, so a temporary Card is built from the
                    // data, with null as its second argument, only to render the text.
                    sw.WriteLine("Effect: " + effects.GetText(new Card(card,null)));
                }
                sw.WriteLine("");
            }
        }

        // Same pattern as the card dump, writing prefix_data.txt, which is overwritten on each
        // call.
        using (StreamWriter sw = File.CreateText(Path.Combine(Application.persistentDataPath, "prefix_data.txt")))
        {
            // Card id 1 (Defend) is the sample every prefix is evaluated against, so the numbers
            // written are those the prefix gives that card, not necessarily those it gives other
            // cards.
            Card myCard = new Card(GetCardById(1), null);
            foreach(CardPrefixModifier prefix in PrefixDatabase)
            {
                sw.WriteLine("Name: " + prefix.GetPrefixName());
                sw.WriteLine("Prerequisites: " + prefix.MatchString());
                // Only values that differ from neutral are written: 0 for the additive modifiers
                // and 1f for the multipliers. A prefix with cost modifier 0 and attack multiplier
                // 1.5 would produce an attack multiplier line and no cost line. Each getter is
                // called a second time when its line is written.
                if (prefix.CostModifier(myCard) != 0)
                {
                    sw.WriteLine("Modify cost: " + prefix.CostModifier(myCard));
                }
                if (prefix.CostMultiplier(myCard) != 1f)
                {
                    sw.WriteLine("Mutiply cost: " + prefix.CostMultiplier(myCard));
                }
                if (prefix.AttackModifier(myCard) != 0)
                {
                    sw.WriteLine("Modify attack: " + prefix.AttackModifier(myCard));
                }
                if (prefix.AttackMultiplier(myCard) != 1f)
                {
                    sw.WriteLine("Mutiply attack: " + prefix.AttackMultiplier(myCard));
                }
                if (prefix.DefendModifier(myCard) != 0)
                {
                    sw.WriteLine("Modify defense: " + prefix.DefendModifier(myCard));
                }
                if (prefix.DefendMultiplier(myCard) != 1f)
                {
                    sw.WriteLine("Multiply defense: " + prefix.DefendMultiplier(myCard));
                }
                // AddEffects is called again inside the check; each added effect gets its own
                // line, rendered against the same sample card.
                if (prefix.AddEffects().Length != 0)
                {
                    foreach (CardEffect effect in prefix.AddEffects())
                    {
                        sw.WriteLine("Add effect: " + effect.GetText(myCard));
                    }
                }
                sw.WriteLine("");
            }
        }
        #endregion
    }

    /// <summary>
    /// Returns either null or one prefix whose EffectsMatch accepts the card; the caller must
    /// handle null, which is the most common result.
    /// </summary>
    public CardPrefixModifier GetCardPrefix(CardData _card)
    {
        // Random.Range with ints excludes the upper bound, giving 0 to 99; rolls 36 to 99 return
        // null at once, so only 36 rolls in 100 go on to choose a prefix.
        if (Random.Range(0,100) > 35)
        {
            return null;
        }

        // Candidates are rebuilt on every call from the whole PrefixDatabase. With three matching
        // prefixes each one ends up with a 12 percent overall chance, 36 percent divided by three.
        List<CardPrefixModifier> prefixes = new List<CardPrefixModifier>();

        foreach(CardPrefixModifier prefix in PrefixDatabase)
        {
            if (prefix.EffectsMatch(_card))
            {
                prefixes.Add(prefix);
            }
        }

        // Returns null as well when no prefix matches the card, even if the first roll passed.
        if (prefixes.Count > 0)
        {
            return prefixes[Random.Range(0, prefixes.Count)];
        }
        return null;
    }

    /// <summary>
    /// Linear scan with List.Find: returns the first entry whose id equals _id, or the default
    /// value of CardData when no entry has that id.
    /// </summary>
    public CardData GetCardById(int _id)
    {
        return CardDatabase.Find(x => x.GetId().Equals(_id));
    }
    /// <summary>
    /// Rolls one rarity for the whole call, then collects every card of that rarity that belongs to
    /// any listed class and whose GetUnlockLevel is no higher than the best run returned for that
    /// class, and returns one of them uniformly.
    /// </summary>
    public CardData GetRandomByClasses(List<CharacterClass> _class)
    {
        CardRarity _rarity;
        // Roll 0 to 99: 30 to 99 gives Commom (70 percent), 7 to 29 Uncommom (23 percent), 0 to 6
        // Rare (7 percent); Basic is never rolled. A roll of 12 fails the first test, passes the
        // second and yields Uncommom.
        int rarityRandom = Random.Range(0, 100);
        if (rarityRandom >= 30)
        {
            _rarity = CardRarity.Commom;
        }
        else if(rarityRandom >= 7)
        {
            _rarity = CardRarity.Uncommom;
        }
        else
        {
            _rarity = CardRarity.Rare;
        }

        // If _class holds the same class twice, each matching card is added twice and becomes
        // twice as likely to be picked.
        List<CardData> matches = new List<CardData>();
        foreach(CardData card in CardDatabase)
        {
            foreach (CharacterClass charClass in _class)
            {
                // Classes are compared by their Name string, and the best run is looked up per
                // class in the inner loop, so it is queried once for every card and class pair.
                if (card.GetCardRarity() == _rarity && card.GetCardClass().Name == charClass.Name && Controller.saveController.GetBestRunByClass(charClass) >= card.GetUnlockLevel())
                {
                    matches.Add(card);
                }
            }
        }
        // If nothing matches, for example an empty _class list or a rolled rarity with no unlocked
        // card for those classes, matches is empty, index 0 is out of range, and List throws
        // ArgumentOutOfRangeException.
        return matches[Random.Range(0,matches.Count)];
    }
    /// <summary>
    /// Builds a starting set for one class: its basic offensive and defensive cards by id, then one
    /// random Commom card of that class that the best run has unlocked, three entries in all.
    /// </summary>
    public List<CardData> GetBasicCards(CharacterClass _class)
    {
        List<CardData> matches = new List<CardData>();
        // The loop body runs once, since i only takes the value 0; raising the bound adds that
        // many copies of both basic cards.
        for (int i = 0; i < 1; i++)
        {
            // If an index matches no card id, GetCardById's default value is added to the list as
            // it is.
            matches.Add(GetCardById(_class.BasicOffensiveIndex));
            matches.Add(GetCardById(_class.BasicDefensiveIndex));
        }
        List<CardData> extraCard = new List<CardData>();
        foreach (CardData card in CardDatabase)
        {
            if (card.GetCardRarity() == CardRarity.Commom && card.GetCardClass().Name == _class.Name && Controller.saveController.GetBestRunByClass(_class) >= card.GetUnlockLevel())
            {
                extraCard.Add(card);
            }
        }
        // With no unlocked Commom card for the class, extraCard is empty and indexing it throws;
        // otherwise each eligible card is equally likely.
        matches.Add(extraCard[Random.Range(0, extraCard.Count)]);
        return matches;
    }
}
