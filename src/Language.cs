/*
 * Keeps the game's text for one language at a time in a static dictionary keyed by TranslateState.
 * Callers format lookups by replacing the markers (X1) and (X2) with their own values. Set clears
 * the dictionary, refills it through one of three private fill methods chosen by the Type value,
 * then calls ManagerUI.UpdateTranslations and stores the type on Player.Instance. Every GetString
 * overload reads that shared dictionary. A lookup made before the first Set, or for a key the
 * current fill method never added, logs a warning and returns null. GetClassGroupName builds class
 * labels on top of GetString.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

   
   /// <summary>
   /// Every field and method here is static, and the only state is the dictionary, so all callers
   /// share one active language. An instance of this class carries nothing of its own.
   /// </summary>
   public class Language
{
	/// <summary>
	/// Language identifiers backed by int. A number can be cast to a value and back; for example
	/// (Language.Type)1 is PL. Set handles only EN, PL and DE.
	/// </summary>
	public enum Type : int
	{
		/// <summary>
		/// EN is pinned to 0, so the implicit values that follow are PL = 1, DE = 2 and Count = 3.
		/// Reordering or inserting entries changes those numbers, which matters wherever a language
		/// is held as an int.
		/// </summary>
		EN = 0,
		PL,
		DE,

		/// <summary>
		/// Count is not a language; with three entries before it, it equals 3. Set's switch has no
		/// case for it, so Set(Type.Count), or any cast int outside 0 to 2, clears the dictionary
		/// and fills nothing. It still calls UpdateTranslations and stores the value on the player,
		/// and every later GetString returns null with a warning.
		/// </summary>
		Count
	}

	/// <summary>
	/// Single shared table for the active language. Inside this class, Set clears it and the three
	/// fill methods add to it, and the GetString overloads read it. It starts empty, so every
	/// lookup fails until Set has run once. Nothing here locks it, so a Set running while GetString
	/// is called on another thread is not coordinated.
	/// </summary>
	private static Dictionary<TranslateState, string> mDictionary = new Dictionary<TranslateState, string>();
	
	/// <summary>
	/// Switches the active language. The table must be cleared before it is filled, because
	/// Dictionary.Add throws ArgumentException for a key that is already present. It must also be
	/// filled before UpdateTranslations, so that text read through GetString during that call is
	/// already in the new language. Calling Set twice with the same type rebuilds the same table.
	/// </summary>
	public static void Set(Type type)
	{
		// Without this Clear, a second Set would throw on the first Add of a key the previous
		// language had already inserted. Set would stop there with the table half built, and
		// neither the UI call nor the player update would run.
		mDictionary.Clear();
		// Picks one fill method. There is no default branch, so a value outside EN, PL and DE
		// leaves the table empty after the Clear above.
		switch (type)
		{
			// Each case ends with break, so only one fill method runs per call. The fill methods
			// only add and never clear, which is why Clear has to come first.
			case Type.EN: SetEnglish(); break;
			case Type.PL: SetPolish(); break;
			case Type.DE: SetGerman(); break;
		}

		// Called only after the table is complete, so any text fetched through GetString from
		// inside this call comes from the new language. The type is passed along unchanged,
		// including Count or an out-of-range value.
		ManagerUI.UpdateTranslations(type);
		// Runs after the UI call, so if UpdateTranslations throws, this assignment and the log
		// below are skipped. If Player.Instance is null when Set runs, this line throws
		// NullReferenceException after the table and UI have already switched.
		Player.Instance.LanguageType = type;

		// Logged once per Set call, even when the type matched no case and the table was left
		// empty.
		Debug.Log("Language changed.");
	}
	
	/// <summary>
	/// Plain lookup with no substitution: the stored text comes back as is, so any (X1) or (X2)
	/// marker in it stays visible. For example, in Polish GetString(TranslateState.Price) returns
	/// "Wartość: (X1)"; use the overloads below for templates.
	/// </summary>
	public static string GetString(TranslateState s0)
	{
		// The indexer after ContainsKey cannot raise KeyNotFoundException, since the key was just
		// found, unless another thread clears the table between the two calls.
		if (mDictionary.ContainsKey(s0))
			return mDictionary[s0];
			
		// The enum value is added by name, so the warning reads like "Can't find language state:
		// Level". The caller gets null, and C# string concatenation treats null as empty, so a
		// caller that joins the result into a longer string shows a blank there.
		Debug.LogWarning("Can't find language state: " + s0);
		return null;
	}
	
	/// <summary>
	/// Fills (X1) in the first key's text with the second key's text from the same table. For
	/// example, in Polish GetString(TranslateState.Price, TranslateState.Gold) gives "Wartość:
	/// Złoto". Both keys must be present, or the whole result is null. With an equally good match
	/// the non-generic overload wins over GetString&lt;T&gt;, so a TranslateState passed as the
	/// second argument lands here and is looked up rather than turned into its enum name.
	/// </summary>
	public static string GetString(TranslateState s0, TranslateState s1)
	{
		// Both keys are checked before either is read, so neither indexer below can throw.
		if (mDictionary.ContainsKey(s0) && mDictionary.ContainsKey(s1))
		{
			// Replace swaps every occurrence, so a template with (X1) twice gets the second key's
			// text in both places. An (X2) marker is left in the text by this overload.
			return mDictionary[s0].Replace("(X1)", mDictionary[s1]);
		}
		
		// The message names both keys without saying which one was absent; either or both may be
		// missing.
		Debug.LogWarning("Can't find language state: " + s0 + " or " + s1);
		return null;
	}
	
	/// <summary>
	/// Formats any value through ToString and puts the result where (X1) is. With an int,
	/// GetString(TranslateState.Rank, 3) in Polish gives "Ranga: 3". Float and double use the
	/// thread's current culture, not the language chosen through Set, so 1.5 may appear as "1,5" or
	/// "1.5". A null reference-type value makes v1.ToString() throw, but only when the key exists,
	/// because the check comes first.
	/// </summary>
	public static string GetString<T>(TranslateState s0, T v1)
	{
		// The key check is the only guard. If the template has no (X1), Replace returns the text
		// unchanged and the value is dropped without any message.
		if (mDictionary.ContainsKey(s0))
			return mDictionary[s0].Replace("(X1)", v1.ToString());
		
		// The value is not logged, only the key, and null is returned the same way as in the plain
		// overload.
		Debug.LogWarning("Can't find language state: " + s0);
		return null;
	}
	
	/// <summary>
	/// Two-marker version. Both values share one type parameter, so the compiler must infer a
	/// single T for them. Example in Polish: GetString(TranslateState.MissionEnemiesLevel, 3, 7)
	/// turns "Poziomy przeciwników: (X1)-(X2)" into "Poziomy przeciwników: 3-7".
	/// </summary>
	public static string GetString<T>(TranslateState s0, T v1, T v2)
	{
		// (X1) is replaced first and (X2) afterwards on the result. If the first value's own text
		// contains "(X2)", that inserted text is also replaced by the second value.
		if (mDictionary.ContainsKey(s0))
			return mDictionary[s0].Replace("(X1)", v1.ToString()).Replace("(X2)", v2.ToString());
		
		// Only the template key is checked here; v1 and v2 are used only on the success path, so a
		// null value never throws when the key is missing.
		Debug.LogWarning("Can't find language state: " + s0);
		return null;
	}
	
	/// <summary>
	/// String overload. For a string argument the compiler picks it over GetString&lt;T&gt; with T
	/// = string, because the non-generic form wins a tie. Passing null for v1 does not throw:
	/// String.Replace with a null replacement removes every (X1) from the text, unlike the generic
	/// overload, which would fail on ToString.
	/// </summary>
	public static string GetString(TranslateState s0, string v1)
	{
		if (mDictionary.ContainsKey(s0))
			return mDictionary[s0].Replace("(X1)", v1);
		
		Debug.LogWarning("Can't find language state: " + s0);
		return null;
	}
	
	/// <summary>
	/// Returns a class label from the current language table; for example, in Polish Paladin gives
	/// "Paladyn". The two combined groups join two class names with a comma and a space. Any group
	/// value without a case falls through to the literal "NULL".
	/// </summary>
	public static string GetClassGroupName(HeroClassUseItemGroupType type)
	{
		switch (type)
		{
		case HeroClassUseItemGroupType.Warrior:
			return GetString(TranslateState.ClassWarrior);
		case HeroClassUseItemGroupType.Rogue:
				return GetString(TranslateState.ClassRogue);
		case HeroClassUseItemGroupType.FrostMage:
				return GetString(TranslateState.ClassFrostMage);
		case HeroClassUseItemGroupType.FireMage:
				return GetString(TranslateState.ClassFireMage);
		case HeroClassUseItemGroupType.Paladin:
				return GetString(TranslateState.ClassPaladin);
		case HeroClassUseItemGroupType.WarriorAndRogue:
			// Polish result: "Wojownik, Łotrzyk". If either class key were missing, its GetString
			// returns null and concatenation treats it as empty, giving for example ", Łotrzyk"
			// and logging a warning.
			return GetString(TranslateState.ClassWarrior) + ", " + GetString(TranslateState.ClassRogue);
		case HeroClassUseItemGroupType.FrostAndFireMage:
			// Same pattern for the two mage classes; in Polish this gives "Mag lodu, Mag ognia".
			return GetString(TranslateState.ClassFrostMage) + ", " + GetString(TranslateState.ClassFireMage);
		}
		// Reached for any HeroClassUseItemGroupType value not listed above. It returns the
		// four-letter text "NULL", not a null reference, so a caller that tests the result for
		// null will not see this case.
		return "NULL";
	}

	/// <summary>
	/// Adds the Polish entries and is called only from Set, right after Clear. Each key may be
	/// added once per fill; a second Add of the same TranslateState would throw ArgumentException
	/// and stop Set before UpdateTranslations and the player update. A key left out only here makes
	/// GetString return null for it only while PL is active.
	/// </summary>
	private static void SetPolish()
	{
		// Plain labels carry no markers and are read with the one-argument GetString.
		mDictionary.Add(TranslateState.Level,"Poziom postaci");
		mDictionary.Add(TranslateState.Options,"Opcje");
		mDictionary.Add(TranslateState.Inventory,"Plecak");
		mDictionary.Add(TranslateState.Skills,"Umiejętności");
		mDictionary.Add(TranslateState.Equipment,"Ekwipunek");
		mDictionary.Add(TranslateState.Farming,"Farmerstwo");
		mDictionary.Add(TranslateState.Alchemy,"Alchemia");
		mDictionary.Add(TranslateState.HitChance,"Szansa trafienia");
		mDictionary.Add(TranslateState.CritChance,"Szansa krytyczna");
		// Full-sentence entries like this one have no marker and are returned whole.
		mDictionary.Add(TranslateState.AlchemyUse,"Użycie: Ten przedmiot wykorzystywany jest do alchemii.");
		mDictionary.Add(TranslateState.FarmingUse,"Użycie: Zasiej na farmie żeby uzyskać plony.");
		// One-marker template: GetString(TranslateState.Price, 250) gives "Wartość: 250". Read
		// through the one-argument GetString, the marker stays in the text.
		mDictionary.Add(TranslateState.Price,"Wartość: (X1)");
		// Same one-marker form as Price; with an int 2 the result is "Ranga: 2".
		mDictionary.Add(TranslateState.Rank,"Ranga: (X1)");
		// The five class names from here on are what GetClassGroupName returns for the matching
		// group values, alone or joined in pairs.
		mDictionary.Add(TranslateState.ClassWarrior,"Wojownik");
		mDictionary.Add(TranslateState.ClassRogue,"Łotrzyk");
		mDictionary.Add(TranslateState.ClassFrostMage,"Mag lodu");
		mDictionary.Add(TranslateState.ClassFireMage,"Mag ognia");
		mDictionary.Add(TranslateState.ClassPaladin,"Paladyn");
		// Ends with a colon and a space and has no marker, so the caller appends text after it
		// instead of substituting.
		mDictionary.Add(TranslateState.RecruitCost,"Wymagania rekrutacji: ");
		mDictionary.Add(TranslateState.RecruitText,"Rekrutuj");
		mDictionary.Add(TranslateState.TypeSeeds,"Nasiona");
		mDictionary.Add(TranslateState.TypeScroll,"Przepis");
		mDictionary.Add(TranslateState.Shop,"Sklep");
		mDictionary.Add(TranslateState.Hero,"Bohater");
		mDictionary.Add(TranslateState.Heroes,"Bohaterowie");
		mDictionary.Add(TranslateState.Require,"Wymagania:");
		mDictionary.Add(TranslateState.Class,"Klasa");
		mDictionary.Add(TranslateState.Experience,"Doświadczenie");
		mDictionary.Add(TranslateState.Vitality,"Witalność");
		mDictionary.Add(TranslateState.AttackPower,"Obrażenia fizyczne");
		mDictionary.Add(TranslateState.MagicPower,"Obrażenia magiczne");
		mDictionary.Add(TranslateState.Strength,"Siła");
		mDictionary.Add(TranslateState.Magic,"Magia");
		mDictionary.Add(TranslateState.Statistics,"Statystyki");
		mDictionary.Add(TranslateState.Warehouse,"Depozyt");
		mDictionary.Add(TranslateState.Inactive,"Nieaktywny");
		mDictionary.Add(TranslateState.Health,"Życie");
		mDictionary.Add(TranslateState.DescriptionWarrior,"Krasnolud wojownik władający ciężkim orężem. Cechuje go wolne, ale silne uderzenie.");
		mDictionary.Add(TranslateState.DescriptionRogue,"Krasnolud łotrzyk. Najszybszy cichy morderca. Jego umiejętności powalą wroga na kolana.");
		mDictionary.Add(TranslateState.DescriptionFrostMage,"Krasnolud władający magią lodu. W pełni wytrenowany potrafi zamrażać przeciwników.");
		mDictionary.Add(TranslateState.DescriptionFireMage,"Krasnolud władający magią ognia. Posiada potężne czary ofensywne z kręgu magii ognia.");
		mDictionary.Add(TranslateState.DescriptionPaladin,"Krasnolud paladyn. Potrafi leczyć lekkie rany i wspierać drużynę świętymi zaklęciami.");
		// The marker sits before the question mark. GetString(TranslateState.QuestionBuy,
		// TranslateState.Pumpkin) goes through the two-key overload and inserts this table's
		// "Dynia", giving "Czy napewno chcesz kupić: Dynia?".
		mDictionary.Add(TranslateState.QuestionBuy,"Czy napewno chcesz kupić: (X1)?");
		mDictionary.Add(TranslateState.Pumpkin,"Dynia");
		mDictionary.Add(TranslateState.Garlic,"Czosnek");
		mDictionary.Add(TranslateState.Carrot,"Marchew");
		mDictionary.Add(TranslateState.Corn,"Kukurydza");
		mDictionary.Add(TranslateState.Tomato,"Pomidor");
		mDictionary.Add(TranslateState.Mushrooms,"Grzyby");
		mDictionary.Add(TranslateState.Ginseng,"Żeń-szeń");
		mDictionary.Add(TranslateState.HealPlant,"Roślina lecznicza");
		mDictionary.Add(TranslateState.Cotton,"Bawełna");
		mDictionary.Add(TranslateState.BlackLical,"Czarny bez");
		mDictionary.Add(TranslateState.RavenHerb,"Krucze ziele");
		mDictionary.Add(TranslateState.WolfBush,"Wilczy krzew");
		mDictionary.Add(TranslateState.DragonHerb,"Smocze ziele");
		mDictionary.Add(TranslateState.Attack,"Atak");
		// The value goes in front of the percent sign. GetString(TranslateState.AttackInfo, 120)
		// gives "Zadaje 120% obrażeń od używanej broni.", so the caller passes a whole percentage,
		// not a fraction such as 1.2.
		mDictionary.Add(TranslateState.AttackInfo,"Zadaje (X1)% obrażeń od używanej broni.");
		mDictionary.Add(TranslateState.Dodge,"Unik");
		// Marker at the very start of the text; the same replacement applies wherever it sits.
		mDictionary.Add(TranslateState.DodgeInfo,"(X1)% szansy na unik następnego ciosu.");
		mDictionary.Add(TranslateState.Charge,"Szarża");
		// Two markers, read with the two-value overload. GetString(TranslateState.ChargeInfo, 30,
		// 150) gives "30% szansy na przerwanie umiejętności przeciwnika oraz 150% obrażeń od
		// używanej broni.". Both values must share one type.
		mDictionary.Add(TranslateState.ChargeInfo,"(X1)% szansy na przerwanie umiejętności przeciwnika oraz (X2)% obrażeń od używanej broni.");
		mDictionary.Add(TranslateState.Heal,"Uleczenie");
		// One marker before a percent sign, the same form as AttackInfo.
		mDictionary.Add(TranslateState.HealInfo,"Ulecza postać gracza o (X1)% jego całkowitego życia.");
		mDictionary.Add(TranslateState.DialogueGrim,"Handlarz Grim: Witaj! Mówią na mnie Grim! Zajmuje się sprzedażą i skupem przedmiotów. Czy chcesz ze mną handlować?");
		mDictionary.Add(TranslateState.DialogueFarmer,"Farmer Nori: Zajmuję się sprzedażą nasion. Czy chcesz coś kupić?");
		mDictionary.Add(TranslateState.DialogueAlchemist,"Alchemik Morag: Nazywają mnie Morag. Posiadam przepisy do przyrządzenia mikstur. Potrzebujesz czegoś?");
		mDictionary.Add(TranslateState.DialogueWarehouse,"Bankier Anders: Pilnuję dóbr całej wioski. Chcesz coś schować do depozytu mój przyjacielu?");
		mDictionary.Add(TranslateState.DialogueCrafting,"Kowal Jim: Rzemiosło to podstawa w tym świecie! Najwięcej na nim zarobisz! Czy chcesz kupić jakiś przepis?");
		mDictionary.Add(TranslateState.InfoMaxUpgrade,"Poziom tej umiejętności został już maksymalnie rozwinięty.");
		// This marker takes a name. Passing a TranslateState inserts that key's Polish text
		// through the two-key overload, while passing a string uses the string overload.
		mDictionary.Add(TranslateState.InfoHuntingLicense,"Potrzebujesz licencji: (X1) na polowanie tutaj.");
		mDictionary.Add(TranslateState.WarningDistance,"Jesteś zbyt blisko, żeby użyć tej umiejętności");
		mDictionary.Add(TranslateState.DescriptionPlague,"Pustelnik - agresywna postać żyjąca całkowicie z daleka od wiosek krasnoludów. Mieszka w jaskini i mówi w dziwnym języku.");
		mDictionary.Add(TranslateState.DescriptionDeath,"Śmierć - władca ciemności. Posiada silne magiczne ataki. Jest całkowicie odporny na atak magią.");
		mDictionary.Add(TranslateState.DescriptionSkeleton,"Szkielet - ożywione kości umarłych goblinów. Nikt nie wie, dlaczego powstają z martwych.");
		mDictionary.Add(TranslateState.DescriptionSkeletonMage,"Szkielet mag - powstał z martwych, wychodząc z podziemi starego klasztoru magów. Atakuje swojego przeciwnika magią.");
		mDictionary.Add(TranslateState.DescriptionGoblin,"Goblin - stworzenie zamieszkujące lasy i jaskinie. Jest zwinny i złośliwy. Lubi kolekcjonować wszystko, co znajdzie na swojej drodze.");
		mDictionary.Add(TranslateState.WarriorHit,"Mocne Uderzenie");
		mDictionary.Add(TranslateState.WarriorFocus,"Skupienie");
		mDictionary.Add(TranslateState.WarriorCharge,"Szarża");
		mDictionary.Add(TranslateState.RogueFastAttack,"Szybki Atak");
		mDictionary.Add(TranslateState.RogueThrow,"Rzut Sztyletem");
		mDictionary.Add(TranslateState.RogueSleep,"Cięcie");
		mDictionary.Add(TranslateState.MageFrostBolt,"Sopel Lodu");
		mDictionary.Add(TranslateState.MageIceBlock,"Bryła Lodu");
		mDictionary.Add(TranslateState.MageFrostArea,"Lodowa Fala");
		mDictionary.Add(TranslateState.MageFireBall,"Kula Ognia");
		mDictionary.Add(TranslateState.MageFireWave,"Fala Ognia");
		mDictionary.Add(TranslateState.MageMeteorStrike,"Meteoryt");
		mDictionary.Add(TranslateState.PaladinHolyAttack,"Święty Atak");
		mDictionary.Add(TranslateState.PaladinHolyEnergy,"Święta Energia");
		mDictionary.Add(TranslateState.PaladinGodHeal,"Uleczenie");
		// Mission lines use (X1); a place key such as Forest passed as the second argument gives
		// "Lokacja: Las" through the two-key overload.
		mDictionary.Add(TranslateState.MissionLocation,"Lokacja: (X1)");
		mDictionary.Add(TranslateState.MissionWaves,"Ilość fal: (X1)");
		mDictionary.Add(TranslateState.MissionEnemiesCount,"Ilość przeciwników: (X1)");
		// The only mission line with two markers; levels 4 and 9 give "Poziomy przeciwników: 4-9".
		mDictionary.Add(TranslateState.MissionEnemiesLevel,"Poziomy przeciwników: (X1)-(X2)");
		// With 5 this yields "Misja 5".
		mDictionary.Add(TranslateState.MissionNumber,"Misja (X1)");
		mDictionary.Add(TranslateState.MissionReward,"Nagroda");
		mDictionary.Add(TranslateState.Forest,"Las");
		mDictionary.Add(TranslateState.Desert,"Pustynia");
		mDictionary.Add(TranslateState.Buy,"Kup");
		mDictionary.Add(TranslateState.QuestionLicenceBuy,"Czy na pewno chcesz kupić tę licencję?");
		mDictionary.Add(TranslateState.Crafting,"Rzemiosło");
		mDictionary.Add(TranslateState.Kills,"Zabitych");
		mDictionary.Add(TranslateState.Damage,"Obrażenia");
		mDictionary.Add(TranslateState.EndMissionTitle,"Podsumowanie");
		mDictionary.Add(TranslateState.Win,"Zwycięstwo");
		// The marker comes before a literal "x", so 3 produces "Otrzymujesz nagrodę! 3x".
		mDictionary.Add(TranslateState.AdReward,"Otrzymujesz nagrodę! (X1)x");
		mDictionary.Add(TranslateState.DropChance,"Szansa wystąpienia");
		mDictionary.Add(TranslateState.SmallHealthPotion,"Mały eliksir życia");
		mDictionary.Add(TranslateState.LargeHealthPotion,"Duży eliksir życia");
		mDictionary.Add(TranslateState.PoisonPotion,"Trucizna");
		mDictionary.Add(TranslateState.TypeElixir,"Eliksir");
		mDictionary.Add(TranslateState.CharacterNeed,"Musisz posiadać chociaż jednego aktywnego bohatera! Czy chcesz wybrać, postać?");
		mDictionary.Add(TranslateState.EqUse,"Użycie: Ten przedmiot zwiększa statystyki bohatera.");
		mDictionary.Add(TranslateState.RingOfStrength,"Pierścień siły");
		mDictionary.Add(TranslateState.TypePotions,"Eliksir");
		// Keys T1 to T35, with T18U placed between T18 and T19, are separate entries. Nothing in
		// this class orders them or steps through them, so each is fetched by its own key.
		mDictionary.Add(TranslateState.T1,"Witaj w wiosce krasnoludów mój przyjacielu!");
		mDictionary.Add(TranslateState.T2,"Orkowie zabrali nam wszystko! Zniszcz ich i odbij fortecę na północy!");
		mDictionary.Add(TranslateState.T3,"Będziesz musiał najpierw stworzyć swój ekwipunek i wyszkolić jednostki.");
		mDictionary.Add(TranslateState.T4,"Bez pracy się nie obejdzie! Zaczynajmy!");
		mDictionary.Add(TranslateState.T5,"Farma to miejsce, gdzie możesz posadzić nasiona i zebrać plony.");
		mDictionary.Add(TranslateState.T6,"Zebrane rośliny możesz sprzedać lub użyć do alchemii.");
		mDictionary.Add(TranslateState.T7,"Zaznacz kupca, żeby kupić od niego trochę nasion.");
		mDictionary.Add(TranslateState.T8,"Wspaniale! Teraz poczekamy, aż roślina urośnie.");
		mDictionary.Add(TranslateState.T9,"Nasza dynia jest już gotowa do zbioru! Możesz ją teraz zebrać z pola.");
		mDictionary.Add(TranslateState.T10,"Super! Teraz możemy sprzedać naszą roślinę. Zaznacz krasnoluda, od którego kupiłeś nasiona.");
		mDictionary.Add(TranslateState.T11,"Teraz przeciągnij dynię w okno sprzedaży.");
		mDictionary.Add(TranslateState.T12,"Już wiesz, jak można zarabiać w wiosce krasnoludów. Pamiętaj, że bez ciężkiej pracy nie zarobisz złota!");
		mDictionary.Add(TranslateState.T13,"Do walki z przeciwnikiem przydadzą Ci się różnego rodzaju eliksiry! Możesz je także sprzedać.");
		mDictionary.Add(TranslateState.T14,"Żeby zrobić eliksir, musisz najpierw posiadać przepis. Porozmawiaj z kupcem, który sprzedaje alchemiczne księgi.");
		mDictionary.Add(TranslateState.T15,"Teraz zaznacz kocioł, w którym przyrządzisz miksturę.");
		mDictionary.Add(TranslateState.T16,"Zaznaczając przepis zobaczysz jakie składniki są potrzebne, żeby stworzyć eliksir. Przeciągnij przepis w odpowiednie miejsce.");
		mDictionary.Add(TranslateState.T17,"Tym razem dostaniesz darmowe składniki na miksturę. Później będziesz musiał je zdobyć sam.");
		// The number 4 here is plain text, not a marker, and is not tied to any value in this
		// class.
		mDictionary.Add(TranslateState.T18,"Stuknij podwójnie w przedmiot lub przeciągnij otrzymane składniki w 4 puste pola.");
		mDictionary.Add(TranslateState.T18U,"Używając kowadła, możesz tworzyć ekwipunek dla swoich postaci.");
		mDictionary.Add(TranslateState.T19,"Najwyższa pora rekrutować pierwszego krasnoluda! Będziesz mógł go kontrolować podczas walki z przeciwnikiem.");
		mDictionary.Add(TranslateState.T20,"Gratulacje! Rekrutowałeś swojego pierwszego bohatera. Ustaw go jako aktywnego. Dzięki temu możesz zmieniać postać, którą chcesz walczyć.");
		mDictionary.Add(TranslateState.T21,"Twój wojownik jest gotowy do walki! Aktywnie wybrana postać pojawia się przy pomniku.");
		mDictionary.Add(TranslateState.T22,"Teraz zaznacz swojego wojownika.");
		mDictionary.Add(TranslateState.T23,"Tutaj możesz szkolić krasnoluda, kupując i ulepszając mu umiejętności bojowe.");
		mDictionary.Add(TranslateState.T24,"W tym miejscu jest ekwipunek i statystyki Twojego bohatera.");
		mDictionary.Add(TranslateState.T25,"Jesteś prawie całkowicie wyszkolony! Brakuje Ci tylko umiejętności walecznych. Przejdź zatem do mapy świata.");
		mDictionary.Add(TranslateState.T26,"To jest mapa krainy o którą walczysz. Orkowie zabrali praktycznie cały kontynent, aż do fortecy na północy. Najwyższa pora odebrać nasze ziemie!");
		mDictionary.Add(TranslateState.T27,"Możesz przełączać się pomiędzy trybami mapy. Misje to wątek główny. W trybie polowania możesz pozyskiwać różne cenne surowce.");
		mDictionary.Add(TranslateState.T28,"Teraz zmień tryb. Nauczysz się walczyć w trybie polowania.");
		mDictionary.Add(TranslateState.T29,"Zapoluj na dostępnego przeciwnika. Na pozostałych będziesz musiał kupić licencję.");
		mDictionary.Add(TranslateState.T30,"Tutaj zobaczysz jakie przedmioty można zdobyć z tego przeciwnika i jaka jest ich szansa wystąpienia.");
		// The 20 is written into the text only and follows no value set in code. If that number
		// changes, the text in all three fill methods has to be edited by hand.
		mDictionary.Add(TranslateState.T31,"Możesz także wybrać ilość przeciwników na pojedyncze polowanie. Maksymalnie 20.");
		mDictionary.Add(TranslateState.T32,"Uważaj! Twój przeciwnik nadciąga!");
		mDictionary.Add(TranslateState.T33,"To są umiejętności postaci, których możesz używać. Możesz kliknąć przeciwnika, którego chcesz atakować lub od razu użyć umiejętności do ataku najbliższego celu.");
		mDictionary.Add(TranslateState.T34,"Jesteś ranny! Pamiętaj o eliksirach, których możesz użyć podczas walki. Użyj wcześniej przygotowanej mikstury, żeby się uleczyć.");
		mDictionary.Add(TranslateState.T35,"To już wszystko, o czym powinieneś wiedzieć! Zabierz ze sobą zdobyte przedmioty i odzyskaj zimową krasnoludzką fortecę! Powodzenia wojowniku!");
		mDictionary.Add(TranslateState.CraftingUse,"Użycie: Ten przedmiot wykorzystywany jest do rzemiosła.");
		mDictionary.Add(TranslateState.MagicImmune,"Odporność magiczna");
		mDictionary.Add(TranslateState.PhysicImmune,"Odporność fizyczna");
		// Like RecruitCost, this ends in ": " with no marker, ready for appended text.
		mDictionary.Add(TranslateState.MissionRequire,"Zakończona misja: ");
		// The skill lines from here to SkillP3 use different forms. "+(X1)" expects a flat amount,
		// "(X1)%" a whole percentage, and some, such as SkillR2, have no marker at all.
		mDictionary.Add(TranslateState.SkillW1,"Zadaje dodatkowe +(X1) do całkowitych obrażeń fizycznych.");
		mDictionary.Add(TranslateState.SkillW2,"Dodaje bohaterowi (X1)% szansy na unik kolejnego ciosu.");
		mDictionary.Add(TranslateState.SkillW3,"Szarżuje przeciwnika, zadając mu (X1)% całkowitych obrażeń fizycznych.");
		mDictionary.Add(TranslateState.SkillR1,"Teleportuje bohatera i zadaje przeciwnikowi ciosy o sile (X1)% całkowitych obrażeń fizycznych.");
		// No marker, so any value passed through a formatting overload is dropped because Replace
		// finds nothing to swap.
		mDictionary.Add(TranslateState.SkillR2,"Rzut sztyletem zadający obrażenia fizyczne.");
		mDictionary.Add(TranslateState.SkillR3,"Tworzy obracające się ostrza wokół bohatera raniące przeciwników w ich zasięgu.");
		mDictionary.Add(TranslateState.SkillFR1,"Zadaje dodatkowe +(X1) do całkowitych obrażeń magicznych.");
		mDictionary.Add(TranslateState.SkillFR2,"Zamienia bohatera w bryłę lodu absorbującą obrażenia i regenerującą manę o (X1)%.");
		mDictionary.Add(TranslateState.SkillFR3,"Fala zamrażająca przeciwników w zasięgu. Zadaje (X1)% całkowitych obrażeń magicznych.");
		mDictionary.Add(TranslateState.SkillFI1,"Zadaje ogniste obrażenia o sile (X1)% całkowitych obrażeń magicznych.");
		mDictionary.Add(TranslateState.SkillFI2,"Fala uderzeniowa zadająca obrażenia magiczne.");
		mDictionary.Add(TranslateState.SkillFI3,"Przywołuje potężny meteoryt zadający +(X1) obrażeń do całkowitych obrażeń magicznych.");
		mDictionary.Add(TranslateState.SkillP1,"Silny atak zadający (X1)% całkowitych obrażeń fizycznych.");
		mDictionary.Add(TranslateState.SkillP2,"Tworzy kule zadające obrażenia magiczne wszystkim przeciwnikom w pobliżu.");
		mDictionary.Add(TranslateState.SkillP3,"Regeneruje całkowitą ilość życia bohatera o (X1)%.");
		// The blank line after this entry does not split the table; the block below adds to the
		// same dictionary.
		mDictionary.Add(TranslateState.Immune,"Odporność");

		// Item and material names follow. They carry no markers and can be passed as the second
		// key into templates such as QuestionBuy.
		mDictionary.Add(TranslateState.LightNeck,"Lekki naszyjnik");
		mDictionary.Add(TranslateState.GlovesOfStr,"Rękawice siły");
		// RingOfStr and RingOfStrength are separate keys that hold the same text here; each is
		// added once, so there is no duplicate-key throw.
		mDictionary.Add(TranslateState.RingOfStr,"Pierścień siły");
		mDictionary.Add(TranslateState.LightShoes,"Lekkie buty");
		mDictionary.Add(TranslateState.LeatherHelm,"Skórzany hełm");
		mDictionary.Add(TranslateState.LeatherBelt,"Skórzany pasek");
		mDictionary.Add(TranslateState.LightArmor,"Lekka zbroja");
		mDictionary.Add(TranslateState.MagicBoots,"Magiczne buty");
		mDictionary.Add(TranslateState.RingOfMage,"Pierścień Maga");
		mDictionary.Add(TranslateState.MagicShoulders,"Magiczne naramienniki");
		mDictionary.Add(TranslateState.MagicBelt,"Magiczny pasek");
		mDictionary.Add(TranslateState.MagicNeck,"Magiczny naszyjnik");
		mDictionary.Add(TranslateState.MagicGloves,"Magiczne rękawiczki");
		mDictionary.Add(TranslateState.MagicArmor,"Magiczna zbroja");
		mDictionary.Add(TranslateState.MagicTrousers,"Magiczne spodnie");
		mDictionary.Add(TranslateState.MagicCap,"Magiczna czapka");
		mDictionary.Add(TranslateState.PumpkinJuice,"Sok dyniowy");
		mDictionary.Add(TranslateState.Syrup,"Syrop");
		mDictionary.Add(TranslateState.CarrotJuice,"Sok marchwiowy");
		mDictionary.Add(TranslateState.Soup,"Zupa");
		mDictionary.Add(TranslateState.TomatoJuice,"Sok pomidorowy");
		mDictionary.Add(TranslateState.MagicPotion,"Magiczna mikstura");
		// Usage sentences are returned whole, with no substitution.
		mDictionary.Add(TranslateState.EarningUse,"Użycie: Sprzedaj ten przedmiot u handlarza, żeby zarobić.");
		mDictionary.Add(TranslateState.EarningOrCreateUse,"Użycie: Sprzedaj lub wytwórz inne dobro.");
		mDictionary.Add(TranslateState.EarningOrFightUse,"Użycie: Sprzedaj lub użyj podczas walki.");
		mDictionary.Add(TranslateState.LeatherLegs,"Skórzane spodnie");
		mDictionary.Add(TranslateState.LeatherArmor,"Skórzana zbroja");
		mDictionary.Add(TranslateState.LeatherShoulders,"Skórzane naramienniki");
		mDictionary.Add(TranslateState.HeavyAxe,"Ciężki topór");
		mDictionary.Add(TranslateState.Gem,"Klejnot");
		mDictionary.Add(TranslateState.GoldRing,"Złoty pierścień");
		mDictionary.Add(TranslateState.Silver,"Srebro");
		mDictionary.Add(TranslateState.Gold,"Złoto");
		mDictionary.Add(TranslateState.SpiderSlime,"Trucizna pająka");
		mDictionary.Add(TranslateState.Larva,"Larwa");
		mDictionary.Add(TranslateState.SpiderEggs,"Jaja pająka");
		mDictionary.Add(TranslateState.GoblinFinger,"Palec goblina");
		mDictionary.Add(TranslateState.BrokenSword,"Zniszczony miecz");
		mDictionary.Add(TranslateState.Bowels,"Trzewia");
		mDictionary.Add(TranslateState.Fork,"Widelec");
		mDictionary.Add(TranslateState.Torch,"Pochodnia");
		mDictionary.Add(TranslateState.Ribbon,"Wstęga");
		mDictionary.Add(TranslateState.OrcTooth,"Orkowy ząb");
		mDictionary.Add(TranslateState.OrcSkin,"Orkowa skóra");
		mDictionary.Add(TranslateState.OrcAmulet,"Orkowy amulet");
		mDictionary.Add(TranslateState.Jaw,"Żuchwa");
		mDictionary.Add(TranslateState.Arrow,"Strzała");
		mDictionary.Add(TranslateState.Oil,"Oliwa");
		mDictionary.Add(TranslateState.Candle,"Świeczka");
		mDictionary.Add(TranslateState.Skull,"Czaszka");
		mDictionary.Add(TranslateState.Heart,"Serce");
		mDictionary.Add(TranslateState.PlagueWeapon,"Broń pustelnika");
		mDictionary.Add(TranslateState.PlagueWarShell,"Muszla wojenna");
		mDictionary.Add(TranslateState.Stake,"Kołek");
		mDictionary.Add(TranslateState.PlagueTusk,"Kieł pustelnika");
		mDictionary.Add(TranslateState.Eye,"Oko");
		mDictionary.Add(TranslateState.Cloth,"Płótno");
		mDictionary.Add(TranslateState.GemElements,"Fragment klejnotu");
		mDictionary.Add(TranslateState.CraftLeather,"Przetworzona skóra");
		mDictionary.Add(TranslateState.TooLowLevel,"Poziom postaci jest za mały, żeby użyć tego przedmiotu.");
		mDictionary.Add(TranslateState.DiamondPlayer,"Diament gracza");
		mDictionary.Add(TranslateState.DiamondPlayerUse,"Wymień złoto, żeby zyskać diament.");
		mDictionary.Add(TranslateState.EmeraldStaff,"Szmaragdowa różdżka");
		mDictionary.Add(TranslateState.StaffOfGrandMage,"Różdżka wielkiego maga");
		mDictionary.Add(TranslateState.HellAxe,"Piekielny topór");
		mDictionary.Add(TranslateState.GodHammer,"Młot bogów");
		mDictionary.Add(TranslateState.GoldKnife,"Złoty sztylet");
		mDictionary.Add(TranslateState.InvalidItemClassGroup,"Przedmiot jest nieodpowiedni dla tej klasy postaci.");
		mDictionary.Add(TranslateState.ElementEarth,"Kamienne serce golema");
		mDictionary.Add(TranslateState.ElementFire,"Ogniste serce golema");
		mDictionary.Add(TranslateState.ElementIce,"Lodowe serce golema");
		mDictionary.Add(TranslateState.ExitGameQuestion,"Czy na pewno chcesz opuścić grę?");
		// The "+4" is part of the text; no method here fills or checks that number.
		mDictionary.Add(TranslateState.AdQuestion,"Czy chcesz obejrzeć reklamę i otrzymać w zamian +4 diamenty?");
		mDictionary.Add(TranslateState.SellAllQuestion,"Czy chcesz sprzedać wszystkie przedmioty?");
		mDictionary.Add(TranslateState.RecruitQuestion,"Czy chcesz rekrutować tego krasnoluda?");
		mDictionary.Add(TranslateState.InventoryIsFull,"Twój plecak jest pełny.");
		mDictionary.Add(TranslateState.Cook,"Gotuj");
		mDictionary.Add(TranslateState.Craft,"Stwórz");
		mDictionary.Add(TranslateState.SellItemInfo,"Przeciągnij tutaj przedmioty, które chcesz sprzedać.");
		mDictionary.Add(TranslateState.Sell,"Sprzedaj");
		// Fixed text with the percentage written in, not a template.
		mDictionary.Add(TranslateState.DiamondExp, "+10% doświadczenia");
		mDictionary.Add(TranslateState.NextLevel, "Następny poziom");
		mDictionary.Add(TranslateState.OptionsRealtimeShadows, "Dynamiczne cienie");
		mDictionary.Add(TranslateState.OptionsGoogleServices, "Usługa Google Services");
		mDictionary.Add(TranslateState.OptionsAudioEnabled, "Audio");
		mDictionary.Add(TranslateState.Use, "Użyj");
		mDictionary.Add(TranslateState.Bonus, "Bonus");
		mDictionary.Add(TranslateState.Yes, "Tak");
		mDictionary.Add(TranslateState.No, "Nie");
		mDictionary.Add(TranslateState.Mission, "Misja");
		mDictionary.Add(TranslateState.Hunting, "Polowanie");
		mDictionary.Add(TranslateState.Fight, "Walcz!");
		mDictionary.Add(TranslateState.MissionFailedInfo, "Przegrałeś!");
		mDictionary.Add(TranslateState.MissionComplete, "Misja zakończona powodzeniem");
		mDictionary.Add(TranslateState.CreateCongrats, "Gratulacje! stworzyłeś przedmiot!");
		mDictionary.Add(TranslateState.DragonNeck, "Smoczy naszyjnik");
		mDictionary.Add(TranslateState.DragonRing, "Smoczy pierścień");
		mDictionary.Add(TranslateState.DragonMace, "Smocza buława");
		mDictionary.Add(TranslateState.DragonStaff, "Smocza różdżka");
		mDictionary.Add(TranslateState.GoldPot, "Kocioł złota");
		mDictionary.Add(TranslateState.DragonDescription, "Smok - olbrzymi latający gad, ziejący ogniem.");
		mDictionary.Add(TranslateState.AdQuestionDragon, "Czy chcesz obejrzeć reklamę i walczyć ze smokiem?");
		mDictionary.Add(TranslateState.IceMap, "Kraina lodu");
		mDictionary.Add(TranslateState.IAPRing, "Specjalny pierścień");
		mDictionary.Add(TranslateState.IAPNeck, "Specjalny naszyjnik");
		mDictionary.Add(TranslateState.GodArmor, "Zbroja bogów");
		mDictionary.Add(TranslateState.GodBoots, "Buty bogów");
		mDictionary.Add(TranslateState.GodGloves, "Rękawice bogów");
		mDictionary.Add(TranslateState.GodHelm, "Hełm bogów");
		mDictionary.Add(TranslateState.GodPants, "Spodnie bogów");
		mDictionary.Add(TranslateState.GodShoulders, "Naramienniki bogów");
		mDictionary.Add(TranslateState.RestoreIAP, "Przywróć");
		// Final Polish entry. After this Add returns, control goes back to Set, which then calls
		// UpdateTranslations with Type.PL.
		mDictionary.Add(TranslateState.Language, "Język");
	}

	/// <summary>
	/// Fills the table for Type.EN. The strings added in this method are written in Chinese
	/// characters, so selecting Type.EN makes GetString return Chinese text. The markers keep the
	/// ASCII spelling (X1) and (X2), because GetString searches for exactly those strings. The same
	/// one-Add-per-key rule as in SetPolish applies.
	/// </summary>
	private static void SetEnglish()
	{
		mDictionary.Add(TranslateState.Level,"等级");
		mDictionary.Add(TranslateState.Options,"选项");
		mDictionary.Add(TranslateState.Inventory,"仓库");
		mDictionary.Add(TranslateState.Skills,"技能");
		mDictionary.Add(TranslateState.Equipment,"装备");
		mDictionary.Add(TranslateState.Farming,"耕种");
		mDictionary.Add(TranslateState.Alchemy,"炼金");
		mDictionary.Add(TranslateState.HitChance,"命中率");
		mDictionary.Add(TranslateState.CritChance,"暴击率");
		mDictionary.Add(TranslateState.AlchemyUse,"用途：此物品可以用于炼金。");
		mDictionary.Add(TranslateState.FarmingUse,"用途：在农场种植种子，收获果实。");
		// Chinese text with an ASCII colon and marker; GetString(TranslateState.Price, 250) gives
		// "价格: 250".
		mDictionary.Add(TranslateState.Price,"价格: (X1)");
		mDictionary.Add(TranslateState.Rank,"等级: (X1)");
		mDictionary.Add(TranslateState.ClassWarrior,"战士");
		mDictionary.Add(TranslateState.ClassRogue,"无赖");
		mDictionary.Add(TranslateState.ClassFrostMage,"冰法师");
		mDictionary.Add(TranslateState.ClassFireMage,"火法师");
		mDictionary.Add(TranslateState.ClassPaladin,"圣骑士");
		mDictionary.Add(TranslateState.RecruitCost,"招募要求: ");
		mDictionary.Add(TranslateState.RecruitText,"招募");
		mDictionary.Add(TranslateState.TypeSeeds,"种子");
		mDictionary.Add(TranslateState.TypeScroll,"配方");
		mDictionary.Add(TranslateState.Shop,"商店");
		mDictionary.Add(TranslateState.Hero,"英雄");
		mDictionary.Add(TranslateState.Heroes,"英雄");
		mDictionary.Add(TranslateState.Require,"需求");
		mDictionary.Add(TranslateState.Class,"类型");
		mDictionary.Add(TranslateState.Experience,"经验");
		mDictionary.Add(TranslateState.Vitality,"生命");
		mDictionary.Add(TranslateState.AttackPower,"物理伤害");
		mDictionary.Add(TranslateState.MagicPower,"魔法伤害");
		mDictionary.Add(TranslateState.Strength,"力量");
		mDictionary.Add(TranslateState.Magic,"魔法");
		mDictionary.Add(TranslateState.Statistics,"统计");
		mDictionary.Add(TranslateState.Warehouse,"存款");
		mDictionary.Add(TranslateState.Inactive,"未习得");
		mDictionary.Add(TranslateState.Health,"血量");
		mDictionary.Add(TranslateState.DescriptionWarrior,"矮人武士挥舞着重型武器。他的攻击缓慢但是有力。");
		mDictionary.Add(TranslateState.DescriptionRogue,"矮人无赖。 速度最快的无言的杀手。 他能击倒所有有腿的敌人。");
		mDictionary.Add(TranslateState.DescriptionFrostMage,"矮人冰法师。当他得到最高升级和强化后，他可以冻结敌人。");
		mDictionary.Add(TranslateState.DescriptionFireMage,"矮人火法师。他可以使用杀伤力强劲的火系魔法。");
		mDictionary.Add(TranslateState.DescriptionPaladin,"矮人圣骑士。他不仅能治疗伤口，还能战斗。");
		// The marker sits inside the question. Passing TranslateState.Pumpkin as the second
		// argument inserts this table's text for that key through the two-key overload.
		mDictionary.Add(TranslateState.QuestionBuy,"你确定要买: (X1)吗?");
		mDictionary.Add(TranslateState.Pumpkin,"南瓜种子");
		mDictionary.Add(TranslateState.Garlic,"大蒜");
		mDictionary.Add(TranslateState.Carrot,"胡萝卜");
		mDictionary.Add(TranslateState.Corn,"甜玉米");
		mDictionary.Add(TranslateState.Tomato,"番茄");
		mDictionary.Add(TranslateState.Mushrooms,"蘑菇");
		mDictionary.Add(TranslateState.Ginseng,"人参");
		mDictionary.Add(TranslateState.HealPlant,"药用植物");
		mDictionary.Add(TranslateState.Cotton,"棉花");
		mDictionary.Add(TranslateState.BlackLical,"黑紫丁香");
		mDictionary.Add(TranslateState.RavenHerb,"乌鸦草");
		mDictionary.Add(TranslateState.WolfBush,"狼牙矮灌木");
		mDictionary.Add(TranslateState.DragonHerb,"龙之草");
		mDictionary.Add(TranslateState.Attack,"攻击");
		mDictionary.Add(TranslateState.AttackInfo,"造成 (X1)% 武器伤害");
		mDictionary.Add(TranslateState.Dodge,"闪避");
		mDictionary.Add(TranslateState.DodgeInfo,"(X1) % 概率闪避下次攻击");
		mDictionary.Add(TranslateState.Charge,"Charge");
		// This template contains (X1) twice and (X2) once. Because Replace swaps every occurrence,
		// GetString(TranslateState.ChargeInfo, 30, 150) puts 30 in both (X1) spots and 150 in the
		// (X2) spot.
		mDictionary.Add(TranslateState.ChargeInfo,"(X1) 几率中断对手的技能。 对他造成 (X1)% 技能伤害同时对自己造成 (X2)% 伤害。");
		mDictionary.Add(TranslateState.Heal,"治疗");
		// Same one-marker percentage form as in the Polish table.
		mDictionary.Add(TranslateState.HealInfo,"治疗玩家 (X1)% 的最大生命值");
		mDictionary.Add(TranslateState.DialogueGrim,"商人狂贼: 你好! 大家都叫我血腥狂贼! 我是这的店主。你想要买卖什么东西?");
		mDictionary.Add(TranslateState.DialogueFarmer,"商人诺利:我正要出售一些种子。你要买一些吗?");
		mDictionary.Add(TranslateState.DialogueAlchemist,"炼金术士莫拉格:他们叫我莫拉格。我有炼金术的配方。你需要吗?");
		mDictionary.Add(TranslateState.DialogueWarehouse,"商店家安德斯。我为整个村子看守货物。你要在我这存钱或者货物吗?");
		mDictionary.Add(TranslateState.DialogueCrafting,"铁匠史密斯·吉姆: 铁匠手艺是世界上最重要的技能! 你能靠它大赚一笔! 你要买一份图纸吗?");
		mDictionary.Add(TranslateState.InfoMaxUpgrade,"这个技能已经升到最高等级了。");
		mDictionary.Add(TranslateState.InfoHuntingLicense,"你需要一张许可证: (X1) 允许你在这里狩猎。");
		mDictionary.Add(TranslateState.WarningDistance,"你离敌人太近了，因此不能使用这个技能");
		mDictionary.Add(TranslateState.DescriptionPlague,"隐士 - 隐士好斗住在远离矮人村庄的地方，通常生活在山洞里，说着奇怪的语言。");
		mDictionary.Add(TranslateState.DescriptionDeath,"死神 - 黑暗之王。他有强大的魔法力量。他对魔法完全免疫。");
		mDictionary.Add(TranslateState.DescriptionSkeleton,"骷髅-活的地精的骨头。没人知道他们为什么活了下来。");
		mDictionary.Add(TranslateState.DescriptionSkeletonMage,"骷髅法师——他从修道院的地下室里死里逃生。");
		mDictionary.Add(TranslateState.DescriptionGoblin,"地精-生活在森林和洞穴中的生物。他非常狡猾恶毒。他的爱好是收集路上能找到的所有东西。");
		mDictionary.Add(TranslateState.WarriorHit,"强力一击");
		mDictionary.Add(TranslateState.WarriorFocus,"全神贯注");
		mDictionary.Add(TranslateState.WarriorCharge,"猛然冲击");
		mDictionary.Add(TranslateState.RogueFastAttack,"快攻");
		mDictionary.Add(TranslateState.RogueThrow,"飞刀");
		mDictionary.Add(TranslateState.RogueSleep,"旋风斩");
		mDictionary.Add(TranslateState.MageFrostBolt,"冰矢");
		mDictionary.Add(TranslateState.MageIceBlock,"寒冰屏障");
		mDictionary.Add(TranslateState.MageFrostArea,"寒霜波");
		mDictionary.Add(TranslateState.MageFireBall,"火球术");
		mDictionary.Add(TranslateState.MageFireWave,"火焰波");
		mDictionary.Add(TranslateState.MageMeteorStrike,"陨石术");
		mDictionary.Add(TranslateState.PaladinHolyAttack,"神圣一击");
		mDictionary.Add(TranslateState.PaladinHolyEnergy,"神圣能量");
		mDictionary.Add(TranslateState.PaladinGodHeal,"治愈");
		mDictionary.Add(TranslateState.MissionLocation,"位置: (X1)");
		mDictionary.Add(TranslateState.MissionWaves,"波数: (X1)");
		mDictionary.Add(TranslateState.MissionEnemiesCount,"敌人: (X1)");
		// Two-marker level range filled by the two-value overload; 4 and 9 give "敌人等级: 4-9".
		mDictionary.Add(TranslateState.MissionEnemiesLevel,"敌人等级: (X1)-(X2)");
		mDictionary.Add(TranslateState.MissionNumber,"任务 (X1)");
		mDictionary.Add(TranslateState.MissionReward,"奖励");
		mDictionary.Add(TranslateState.Forest,"森林");
		mDictionary.Add(TranslateState.Desert,"沙漠");
		mDictionary.Add(TranslateState.Buy,"买");
		mDictionary.Add(TranslateState.QuestionLicenceBuy,"你真的要买这个许可证吗?");
		mDictionary.Add(TranslateState.Crafting,"制作");
		mDictionary.Add(TranslateState.Kills,"技能");
		mDictionary.Add(TranslateState.Damage,"破坏");
		mDictionary.Add(TranslateState.EndMissionTitle,"结果");
		mDictionary.Add(TranslateState.Win,"胜利");
		// As in Polish, the marker is followed by a literal x, so 3 gives "获得奖励! 3x".
		mDictionary.Add(TranslateState.AdReward,"获得奖励! (X1)x");
		mDictionary.Add(TranslateState.DropChance,"掉落率");
		mDictionary.Add(TranslateState.SmallHealthPotion,"小生命药水");
		mDictionary.Add(TranslateState.LargeHealthPotion,"大生命药水");
		mDictionary.Add(TranslateState.PoisonPotion,"毒药");
		mDictionary.Add(TranslateState.TypeElixir,"药水");
		mDictionary.Add(TranslateState.CharacterNeed,"你必须拥有至少一个活跃的英雄!你想选一个吗?");
		mDictionary.Add(TranslateState.EqUse,"用途:该物品可以增加英雄的属性值。");
		mDictionary.Add(TranslateState.RingOfStrength,"力量之戒");
		mDictionary.Add(TranslateState.TypePotions,"药水");
		// The T keys appear again here; a caller fetching T1 gets whichever table Set built last.
		mDictionary.Add(TranslateState.T1,"欢迎来到矮人村，我的朋友!");
		mDictionary.Add(TranslateState.T2,"你必须击败他们，摧毁北方的堡垒!");
		mDictionary.Add(TranslateState.T3,"首先，你需要制造你的设备并理顺每一个步骤。");
		mDictionary.Add(TranslateState.T4,"有很多事情要做。让我们开始吧!");
		mDictionary.Add(TranslateState.T5,"你可以在农场种下种子，然后收获作物。");
		mDictionary.Add(TranslateState.T6,"收获的植物可以出售或用于炼金术。");
		mDictionary.Add(TranslateState.T7,"选择商人从他那里买些种子。");
		mDictionary.Add(TranslateState.T8,"太棒了!现在我们需要等到植物成熟。");
		mDictionary.Add(TranslateState.T9,"我们的南瓜可以收获了!你可以很容易地收获它。");
		mDictionary.Add(TranslateState.T10,"太棒了!我们可以出售种出的植物。选择之前卖种子给你的那个矮人。");
		mDictionary.Add(TranslateState.T11,"现在，在窗口中拖动南瓜。");
		mDictionary.Add(TranslateState.T12,"现在你知道怎么在矮人村里挣钱了。记住，如果你想挣到一些金子，你必须非常努力地工作。");
		mDictionary.Add(TranslateState.T13,"有一些药剂在战场上很有用，尽管你也可能会很容易地把它们卖出去。");
		mDictionary.Add(TranslateState.T14,"要制作药剂，你必须知道配方。和卖魔法书的商人谈谈。");
		mDictionary.Add(TranslateState.T15,"现在选择坩埚，你可以在它里面混合药剂。");
		mDictionary.Add(TranslateState.T16,"通过选择配方，你可以看到制作药剂所需的配料。在适当的位置拖动配方。");
		mDictionary.Add(TranslateState.T17,"这一次给你提供免费的配料，但以后你必须自己去买。");
		mDictionary.Add(TranslateState.T18,"双击物品或拖动给定的配料到4个空格中。");
		mDictionary.Add(TranslateState.T18U,"铁砧可以帮助你为你的角色制造设备。");
		mDictionary.Add(TranslateState.T19,"是时候招募你的第一个矮人了!在与敌人的战斗中你可以控制他。");
		mDictionary.Add(TranslateState.T20,"恭喜你!你招募了你的第一个英雄。多多使用他，招募一个新英雄后你可以在这个界面改变想用的角色。");
		mDictionary.Add(TranslateState.T21,"你的战士准备战斗了！ 被选中的人物在雕像附近显示。");
		mDictionary.Add(TranslateState.T22,"现在选择你的战士。");
		mDictionary.Add(TranslateState.T23,"这个地方可以训练你的矮人。你可以花钱训练他来提高他的能力");
		mDictionary.Add(TranslateState.T24,"在这里你可以检查你的英雄的装备和属性。");
		mDictionary.Add(TranslateState.T25,"你训练有素但是缺少实战经验，让我们去世界地图看看。");
		mDictionary.Add(TranslateState.T26,"这是纷争之地的地图。兽人几乎占领了从这到北方堡垒的整个大陆。是时候收复我们的领地了。");
		mDictionary.Add(TranslateState.T27,"您可以在地图模式之间切换。任务是主线。在狩猎模式中，你可以获得各种有价值的资源。");
		mDictionary.Add(TranslateState.T28,"现在你可以切换模式了。你将学习如何在狩猎模式下战斗。");
		mDictionary.Add(TranslateState.T29,"我们去找一个可以对付的敌人吧。如果你想在其他地方打仗，你就得购买通行证。");
		mDictionary.Add(TranslateState.T30,"在这里你可以看到你能从这个敌人身上得到什么物品，以及它们掉落的几率。");
		// The 20 is literal text, as in the Polish table.
		mDictionary.Add(TranslateState.T31,"你也可以选择一次猎杀的敌人数量。最多20。");
		mDictionary.Add(TranslateState.T32,"小心!你的敌人来了!");
		mDictionary.Add(TranslateState.T33,"这些都是你可以使用的角色技能。你可以点击你想攻击的敌人，或者使用技能攻击最近的目标。");
		mDictionary.Add(TranslateState.T34,"你受伤了!记住你可以在战斗中使用药剂。使用之前合成的药剂来治愈你自己。");
		mDictionary.Add(TranslateState.T35,"这就是你应该知道的一切!带着战利品，回到我们的矮人要塞！祝你好运！");
		mDictionary.Add(TranslateState.CraftingUse,"用途:此物品可用于制作工艺品。");
		mDictionary.Add(TranslateState.MagicImmune,"魔法抗性");
		mDictionary.Add(TranslateState.PhysicImmune,"物理抗性");
		mDictionary.Add(TranslateState.MissionRequire,"任务完成: ");
		// "+ (X1)" has a space after the plus sign here, so a value of 10 reads "+ 10". The
		// spacing comes from the template, not from the code.
		mDictionary.Add(TranslateState.SkillW1,"额外+ (X1) 物理伤害.");
		mDictionary.Add(TranslateState.SkillW2,"提高英雄 (X1)% 概率闪避下次攻击.");
		mDictionary.Add(TranslateState.SkillW3,"向对手冲击造成总物理伤害的 (X1)%");
		mDictionary.Add(TranslateState.SkillR1,"瞬移到敌人身后造成(X1)%力量的物理伤害。");
		mDictionary.Add(TranslateState.SkillR2,"投掷造成物理伤害的匕首。");
		mDictionary.Add(TranslateState.SkillR3,"在英雄周围创造旋转刀片，伤害其范围内的对手。");
		mDictionary.Add(TranslateState.SkillFR1,"额外+ (X1) 魔法伤害。");
		mDictionary.Add(TranslateState.SkillFR2,"将英雄变成冰块，吸收敌人的伤害并使法力恢复(X1)%。");
		mDictionary.Add(TranslateState.SkillFR3,"冻结射程内敌人的波。造成(X1)%的魔法伤害。");
		mDictionary.Add(TranslateState.SkillFI1,"以魔法伤害总量的(X1)%造成火焰伤害。");
		mDictionary.Add(TranslateState.SkillFI2,"冲击波造成魔法伤害。");
		mDictionary.Add(TranslateState.SkillFI3,"召唤一个强大的陨石攻击+ (X1)总魔法伤害。");
		mDictionary.Add(TranslateState.SkillP1,"强力攻击造成的物理伤害(X1)%。");
		mDictionary.Add(TranslateState.SkillP2,"创建对范围内所有敌人造成魔法伤害的球体。");
		mDictionary.Add(TranslateState.SkillP3,"恢复英雄的总生命(X1)%。");
		mDictionary.Add(TranslateState.Immune,"抗性");

		// Item names for this table follow; none carries a marker.
		mDictionary.Add(TranslateState.LightNeck,"轻项链");
		mDictionary.Add(TranslateState.GlovesOfStr,"力量手套");
		mDictionary.Add(TranslateState.RingOfStr,"力量之戒");
		mDictionary.Add(TranslateState.LightShoes,"轻靴");
		mDictionary.Add(TranslateState.LeatherHelm,"皮盔");
		mDictionary.Add(TranslateState.LeatherBelt,"皮带");
		mDictionary.Add(TranslateState.LightArmor,"轻甲");
		mDictionary.Add(TranslateState.MagicBoots,"魔靴");
		mDictionary.Add(TranslateState.RingOfMage,"法师之戒");
		mDictionary.Add(TranslateState.MagicShoulders,"魔术垫肩");
		mDictionary.Add(TranslateState.MagicBelt,"魔法腰带");
		mDictionary.Add(TranslateState.MagicNeck,"魔法项链");
		mDictionary.Add(TranslateState.MagicGloves,"魔法手套");
		mDictionary.Add(TranslateState.MagicArmor,"魔法盔甲");
		mDictionary.Add(TranslateState.MagicTrousers,"魔法裤子");
		mDictionary.Add(TranslateState.MagicCap,"魔法帽子");
		mDictionary.Add(TranslateState.PumpkinJuice,"南瓜汁");
		mDictionary.Add(TranslateState.Syrup,"糖浆");
		mDictionary.Add(TranslateState.CarrotJuice,"胡萝卜汁");
		mDictionary.Add(TranslateState.Soup,"Soup");
		mDictionary.Add(TranslateState.TomatoJuice,"番茄汁");
		mDictionary.Add(TranslateState.MagicPotion,"魔法药水");
		mDictionary.Add(TranslateState.EarningUse,"用途:将此商品卖给商家赚取一些钱。");
		mDictionary.Add(TranslateState.EarningOrCreateUse,"用途:销售或创造其他商品。");
		mDictionary.Add(TranslateState.EarningOrFightUse,"用途:在战斗中出售或使用。");
		mDictionary.Add(TranslateState.LeatherLegs,"皮裤");
		mDictionary.Add(TranslateState.LeatherArmor,"皮甲");
		mDictionary.Add(TranslateState.LeatherShoulders,"皮质护肩");
		mDictionary.Add(TranslateState.HeavyAxe,"重斧");
		mDictionary.Add(TranslateState.Gem,"钻石");
		mDictionary.Add(TranslateState.GoldRing,"金戒指");
		mDictionary.Add(TranslateState.Silver,"银子");
		mDictionary.Add(TranslateState.Gold,"金子");
		mDictionary.Add(TranslateState.SpiderSlime,"蜘蛛毒液");
		mDictionary.Add(TranslateState.Larva,"幼虫");
		mDictionary.Add(TranslateState.SpiderEggs,"蜘蛛卵");
		mDictionary.Add(TranslateState.GoblinFinger,"兽人的手指");
		mDictionary.Add(TranslateState.BrokenSword,"断剑");
		mDictionary.Add(TranslateState.Bowels,"肠子");
		mDictionary.Add(TranslateState.Fork,"叉");
		mDictionary.Add(TranslateState.Torch,"火炬");
		mDictionary.Add(TranslateState.Ribbon,"丝带");
		mDictionary.Add(TranslateState.OrcTooth,"兽人的牙齿");
		mDictionary.Add(TranslateState.OrcSkin,"兽人的皮");
		mDictionary.Add(TranslateState.OrcAmulet,"兽人的法宝");
		mDictionary.Add(TranslateState.Jaw,"颌骨");
		mDictionary.Add(TranslateState.Arrow,"箭");
		mDictionary.Add(TranslateState.Oil,"橄榄瓶");
		mDictionary.Add(TranslateState.Candle,"蜡烛");
		mDictionary.Add(TranslateState.Skull,"头骨");
		mDictionary.Add(TranslateState.Heart,"心脏");
		mDictionary.Add(TranslateState.PlagueWeapon,"隐士的武器");
		mDictionary.Add(TranslateState.PlagueWarShell,"战争之壳");
		mDictionary.Add(TranslateState.Stake,"棍子");
		mDictionary.Add(TranslateState.PlagueTusk,"隐士之牙");
		mDictionary.Add(TranslateState.Eye,"眼睛");
		mDictionary.Add(TranslateState.Cloth,"布");
		mDictionary.Add(TranslateState.GemElements,"宝石的碎片");
		mDictionary.Add(TranslateState.CraftLeather,"皮革");
		mDictionary.Add(TranslateState.TooLowLevel,"英雄等级太低，不能使用此物品。");
		mDictionary.Add(TranslateState.DiamondPlayer,"玩家的钻石");
		mDictionary.Add(TranslateState.DiamondPlayerUse,"用黄金换钻石。");
		mDictionary.Add(TranslateState.EmeraldStaff,"翡翠魔杖");
		mDictionary.Add(TranslateState.StaffOfGrandMage,"伟大的魔法师权杖");
		mDictionary.Add(TranslateState.HellAxe,"地狱之斧");
		mDictionary.Add(TranslateState.GodHammer,"神锤");
		mDictionary.Add(TranslateState.GoldKnife,"黄金匕首");
		mDictionary.Add(TranslateState.InvalidItemClassGroup,"这个物品不属于这个类。");
		mDictionary.Add(TranslateState.ElementEarth,"傀儡石心");
		mDictionary.Add(TranslateState.ElementFire,"傀儡炽心");
		mDictionary.Add(TranslateState.ElementIce,"傀儡冰心");
		mDictionary.Add(TranslateState.ExitGameQuestion,"你确定你要离开吗?");
		mDictionary.Add(TranslateState.AdQuestion,"你想通过看广告，再加4颗钻石吗?");
		mDictionary.Add(TranslateState.SellAllQuestion,"你想把所有的东西都卖掉吗?");
		mDictionary.Add(TranslateState.RecruitQuestion,"你想招募这个矮人吗?");
		mDictionary.Add(TranslateState.InventoryIsFull,"库存已经满了。");
		mDictionary.Add(TranslateState.Cook,"烹饪");
		mDictionary.Add(TranslateState.Craft,"创造");
		mDictionary.Add(TranslateState.SellItemInfo,"拖动您想要出售的商品到这里。");
		mDictionary.Add(TranslateState.Sell,"出售");
		// This text starts with a space, which is returned as part of the string, because
		// GetString does not trim.
		mDictionary.Add(TranslateState.DiamondExp, " +10% 经验");
		mDictionary.Add(TranslateState.NextLevel, "下一等级");
		mDictionary.Add(TranslateState.OptionsRealtimeShadows, "动态阴影");
		mDictionary.Add(TranslateState.OptionsGoogleServices, "Google Serivces");
		mDictionary.Add(TranslateState.OptionsAudioEnabled, "声音");
		mDictionary.Add(TranslateState.Use, "使用");
		mDictionary.Add(TranslateState.Bonus, "奖励");
		mDictionary.Add(TranslateState.Yes, "是");
		mDictionary.Add(TranslateState.No, "否");
		mDictionary.Add(TranslateState.Mission, "任务");
		mDictionary.Add(TranslateState.Hunting, "狩猎");
		mDictionary.Add(TranslateState.Fight, "战斗!");
		mDictionary.Add(TranslateState.MissionFailedInfo, "你输了!");
		mDictionary.Add(TranslateState.MissionComplete, "任务成功完成");
		mDictionary.Add(TranslateState.CreateCongrats, "恭喜你!你制造出了一个物品!");
		mDictionary.Add(TranslateState.DragonNeck, "龙之项链");
		mDictionary.Add(TranslateState.DragonRing, "龙之戒指");
		mDictionary.Add(TranslateState.DragonMace, "龙之锏");
		mDictionary.Add(TranslateState.DragonStaff, "龙之杖");
		mDictionary.Add(TranslateState.GoldPot, "金罐");
		mDictionary.Add(TranslateState.DragonDescription, "龙-一种巨大的会飞的爬行动物，会喷火。");
		mDictionary.Add(TranslateState.AdQuestionDragon, "你想通过看广告然后和龙战斗吗?");
		mDictionary.Add(TranslateState.IceMap, "冰图");
		mDictionary.Add(TranslateState.IAPRing, "特殊戒指");
		mDictionary.Add(TranslateState.IAPNeck, "特殊项链");
		mDictionary.Add(TranslateState.GodArmor, "神之盔甲");
		mDictionary.Add(TranslateState.GodBoots, "神之靴");
		mDictionary.Add(TranslateState.GodGloves, "神之手套");
		mDictionary.Add(TranslateState.GodHelm, "神之头盔");
		mDictionary.Add(TranslateState.GodPants, "神之裤子");
		mDictionary.Add(TranslateState.GodShoulders, "神之护肩");
		mDictionary.Add(TranslateState.RestoreIAP, "恢复");
		// Last entry added for EN; Set continues with UpdateTranslations after this.
		mDictionary.Add(TranslateState.Language, "语言");
	}

	/// <summary>
	/// Fills the table for Type.DE with German text. Like the other fill methods, it only adds and
	/// depends on Set's earlier Clear. A duplicate key would make Dictionary.Add throw partway
	/// through, leaving a partial table and skipping the rest of Set.
	/// </summary>
	private static void SetGerman()
	{
		mDictionary.Add(TranslateState.Level,"Charakterstufe");
		mDictionary.Add(TranslateState.Options,"Optionen");
		mDictionary.Add(TranslateState.Inventory,"Rucksack");
		mDictionary.Add(TranslateState.Skills,"Fähigkeiten");
		mDictionary.Add(TranslateState.Equipment,"Ausrüstung");
		mDictionary.Add(TranslateState.Farming,"Farmwesen");
		mDictionary.Add(TranslateState.Alchemy,"Alchemie");
		mDictionary.Add(TranslateState.HitChance,"Volltrefferchance");
		mDictionary.Add(TranslateState.CritChance,"Letzte Chance");
		mDictionary.Add(TranslateState.AlchemyUse,"Anwendung: Dieser Gegenstand wird für die Alchemie ausgenutzt.");
		mDictionary.Add(TranslateState.FarmingUse,"Anwendung: Sae auf die Farm, um die Ernte einzubringen.");
		// German one-marker form; 250 gives "Wert: 250".
		mDictionary.Add(TranslateState.Price,"Wert: (X1)");
		mDictionary.Add(TranslateState.Rank,"Rang: (X1)");
		mDictionary.Add(TranslateState.ClassWarrior,"Krieger");
		mDictionary.Add(TranslateState.ClassRogue,"Schelm");
		mDictionary.Add(TranslateState.ClassFrostMage,"Eismagier");
		mDictionary.Add(TranslateState.ClassFireMage,"Feuermagier");
		mDictionary.Add(TranslateState.ClassPaladin,"Paladin");
		mDictionary.Add(TranslateState.RecruitCost,"Anforderungen der Aufnahme: ");
		mDictionary.Add(TranslateState.RecruitText,"Rekrutiere!");
		mDictionary.Add(TranslateState.TypeSeeds,"Sämereien");
		mDictionary.Add(TranslateState.TypeScroll,"Kochrezept");
		mDictionary.Add(TranslateState.Shop,"Geschäft");
		mDictionary.Add(TranslateState.Hero,"Held");
		mDictionary.Add(TranslateState.Heroes,"Helden");
		mDictionary.Add(TranslateState.Require,"Anforderungen:");
		mDictionary.Add(TranslateState.Class,"Klasse");
		mDictionary.Add(TranslateState.Experience,"Erfahrung");
		mDictionary.Add(TranslateState.Vitality,"Vitalität");
		mDictionary.Add(TranslateState.AttackPower,"Körperverletzungen");
		mDictionary.Add(TranslateState.MagicPower,"Magische Verletzungen");
		mDictionary.Add(TranslateState.Strength,"Kraft");
		mDictionary.Add(TranslateState.Magic,"Magie");
		mDictionary.Add(TranslateState.Statistics,"Statistik");
		mDictionary.Add(TranslateState.Warehouse,"Depozitorium");
		mDictionary.Add(TranslateState.Inactive,"Inaktiv");
		mDictionary.Add(TranslateState.Health,"Gesundheit");
		mDictionary.Add(TranslateState.DescriptionWarrior,"Der Kriegerszwerg herrscht über die schwere Waffen. Er zeichnet sich durch den langsamen aber schweren Schlag aus.");
		mDictionary.Add(TranslateState.DescriptionRogue,"Der Schelmzwerg. Der schnellste Lautlosemörder. Seine Kenntnisse werfen den Feind um.");
		mDictionary.Add(TranslateState.DescriptionFrostMage,"Der Zwerg der die Eismagie beherrscht. Im Falle er volldurchtrainiert ist, kann er den Gegner einfrieren.");
		mDictionary.Add(TranslateState.DescriptionFireMage,"Der Feuerzwerg.  Er besitzt gewaltige, offensive Zaubereikraft von dem Kreis der  Feuerzauberei.");
		mDictionary.Add(TranslateState.DescriptionPaladin,"Der Paladinzwerg. Er kann die leichte Wunde heilen und die Mannschaft mit den heiligen Zaubersprüche unterstützen.");
		// The marker is followed by a question mark. A key argument inserts the German name; with
		// Pumpkin the result is "Möchtest du es gewiss kaufen: Kürbis?".
		mDictionary.Add(TranslateState.QuestionBuy,"Möchtest du es gewiss kaufen: (X1)?");
		mDictionary.Add(TranslateState.Pumpkin,"Kürbis");
		mDictionary.Add(TranslateState.Garlic,"Knoblauch");
		mDictionary.Add(TranslateState.Carrot,"Möhre");
		mDictionary.Add(TranslateState.Corn,"Maiskolbe");
		mDictionary.Add(TranslateState.Tomato,"Tomate");
		mDictionary.Add(TranslateState.Mushrooms,"Pilze");
		mDictionary.Add(TranslateState.Ginseng,"Ginseng");
		mDictionary.Add(TranslateState.HealPlant,"Arzneipflanze");
		mDictionary.Add(TranslateState.Cotton,"Baumwollstrauch");
		mDictionary.Add(TranslateState.BlackLical,"Holunder");
		mDictionary.Add(TranslateState.RavenHerb,"Rabenheilpflanze");
		mDictionary.Add(TranslateState.WolfBush,"Wolfsstrauch");
		mDictionary.Add(TranslateState.DragonHerb,"Drachenheilpflanze");
		mDictionary.Add(TranslateState.Attack,"Angriff");
		mDictionary.Add(TranslateState.AttackInfo,"Versetzt (X1)% Verletzungen von den gebrauchten Waffen.");
		mDictionary.Add(TranslateState.Dodge,"Ausweichmanöver");
		mDictionary.Add(TranslateState.DodgeInfo,"(X1)% chance auf das Ausweichmanöver vor den nächsten Schlag.");
		mDictionary.Add(TranslateState.Charge,"Reiterangriff");
		// Two markers in the same roles as the Polish version: (X1) takes the chance and (X2) the
		// damage percentage.
		mDictionary.Add(TranslateState.ChargeInfo,"(X1)% chance um die Fertigkeit des Gegner zu unterbrechen und (X2)% der Verletzungen von den gebrauchten Waffen.");
		mDictionary.Add(TranslateState.Heal,"Heilung");
		mDictionary.Add(TranslateState.HealInfo,"Der Spieler wird gesunder um (X1)% von seinem völligen Leben.");
		mDictionary.Add(TranslateState.DialogueGrim,"Der Händler Grimm: Grüβ dich! Man nennt mich Grimm! Ich beschäftige mich mit dem Verkauf und dem Ankauf. Möchtest du mit mir handeln?");
		mDictionary.Add(TranslateState.DialogueFarmer,"Der Farmer Nori. Ich verkaufe die Samen. Möchtest du etwas kaufen?");
		mDictionary.Add(TranslateState.DialogueAlchemist,"Alchemist Morag: Man nennt mich Morag. Ich habe Kochrezepte, die für die Vorbereitung den Mixturen notwendig sind. Brauchst du etwas?");
		mDictionary.Add(TranslateState.DialogueWarehouse,"Bankier Anders: Ich hüte die Güter des ganzen Dorfes. Mein Freund, möchtest du etwas im Depot hinterlegen?");
		mDictionary.Add(TranslateState.DialogueCrafting,"Der Schmied Jim: Das Handwerk ist die Grundlage in dieser Welt. An das verdienst du am moisten! Möchtest du ein Kochrezept kaufen?");
		mDictionary.Add(TranslateState.InfoMaxUpgrade,"Das Niveau dieser Fertigkeit wurde schon maximal entwickelt.");
		// Here the marker is at the end of the sentence, after a colon. Marker substitution puts
		// the value wherever each language's template has it, so callers never need to know the
		// position.
		mDictionary.Add(TranslateState.InfoHuntingLicense,"Du brauchst hier eine Jagdlizenz: (X1)");
		mDictionary.Add(TranslateState.WarningDistance,"Du bist zu nahe um diese Fertigkeit zu benutzen.");
		mDictionary.Add(TranslateState.DescriptionPlague,"Einsiedler – eine aggressive Gestalt, die ganz weit von der Zwergsdörfer lebt. Sie wohnt in eine Felsenhöhle und spricht in eine merkwürdige Sprache.");
		mDictionary.Add(TranslateState.DescriptionDeath,"Tod – Herrscher der Dunkelheit. Er besitzt starke, magische Angriffe. Er ist  widerstandsfähig auf jeden magischen Angriff.");
		mDictionary.Add(TranslateState.DescriptionSkeleton,"Skelett – belebte Überreste der toten Gobelins. Niemand weisst, warum sie auferstehen.");
		mDictionary.Add(TranslateState.DescriptionSkeletonMage,"Magierskelett – er erstand auf, während er aus dem Kellergeschoss des alten Magierklosters hinausging. Er attakiert seinen Gegner mit Magie.");
		mDictionary.Add(TranslateState.DescriptionGoblin,"Gobelin – ein Geschöpf, das die Wälder und die Höhlen bewohnt. Er ist gewandt und boshaft. Er mag alles sammeln was er auf dem Weg findet.");
		mDictionary.Add(TranslateState.WarriorHit,"Starker Verstoβ");
		mDictionary.Add(TranslateState.WarriorFocus,"Konzentration");
		mDictionary.Add(TranslateState.WarriorCharge,"Reiterangriff");
		mDictionary.Add(TranslateState.RogueFastAttack,"Schneller Angriff");
		mDictionary.Add(TranslateState.RogueThrow,"Stilettwurf");
		mDictionary.Add(TranslateState.RogueSleep,"Hiebs");
		mDictionary.Add(TranslateState.MageFrostBolt,"Eiszapfen");
		mDictionary.Add(TranslateState.MageIceBlock,"Eisblock");
		mDictionary.Add(TranslateState.MageFrostArea,"Eiswelle");
		mDictionary.Add(TranslateState.MageFireBall,"Feuerball");
		mDictionary.Add(TranslateState.MageFireWave,"Feuerwelle");
		mDictionary.Add(TranslateState.MageMeteorStrike,"Meteorit");
		mDictionary.Add(TranslateState.PaladinHolyAttack,"Heiliger Angriff");
		mDictionary.Add(TranslateState.PaladinHolyEnergy,"Heilige Energie");
		mDictionary.Add(TranslateState.PaladinGodHeal,"Gesundung");
		mDictionary.Add(TranslateState.MissionLocation,"Lage: (X1)");
		mDictionary.Add(TranslateState.MissionWaves,"Wellenmenge: (X1)");
		mDictionary.Add(TranslateState.MissionEnemiesCount,"Gegnermenge: (X1)");
		// Two-marker range; 4 and 9 give "Gegnerniveaus: 4-9".
		mDictionary.Add(TranslateState.MissionEnemiesLevel,"Gegnerniveaus: (X1)-(X2)");
		mDictionary.Add(TranslateState.MissionNumber,"Mission (X1)");
		mDictionary.Add(TranslateState.MissionReward,"Preis");
		mDictionary.Add(TranslateState.Forest,"Wald");
		mDictionary.Add(TranslateState.Desert,"Wüste");
		mDictionary.Add(TranslateState.Buy,"Kaufe!");
		mDictionary.Add(TranslateState.QuestionLicenceBuy,"Möchtest du diese Lizenz wirklich kaufen?");
		mDictionary.Add(TranslateState.Crafting,"Handwerk");
		mDictionary.Add(TranslateState.Kills,"Tote");
		mDictionary.Add(TranslateState.Damage,"Verletzungen");
		mDictionary.Add(TranslateState.EndMissionTitle,"Zusammenfassung");
		mDictionary.Add(TranslateState.Win,"Sieg");
		// Marker followed by a literal "x", as in the other tables.
		mDictionary.Add(TranslateState.AdReward,"Du bekommst einen Preis! (X1)x");
		mDictionary.Add(TranslateState.DropChance,"Eroberungchance");
		mDictionary.Add(TranslateState.SmallHealthPotion,"Kleines Lebenelixier");
		mDictionary.Add(TranslateState.LargeHealthPotion,"Groβes Lebenelixier");
		mDictionary.Add(TranslateState.PoisonPotion,"Gift");
		mDictionary.Add(TranslateState.TypeElixir,"Elixier");
		mDictionary.Add(TranslateState.CharacterNeed,"Du brauchst mindestens einen aktiven Held haben! Möchtest du eine Gestalt wählen?");
		mDictionary.Add(TranslateState.EqUse,"Anwendung: Dieser Gegenstand vergröβert Statistiken des Helden.");
		mDictionary.Add(TranslateState.RingOfStrength,"Kraftring");
		mDictionary.Add(TranslateState.TypePotions,"Elixier");
		// The T entries start again for German, one Add per key.
		mDictionary.Add(TranslateState.T1,"Wilkommen in das Zwergedorf, Mein Freund!");
		mDictionary.Add(TranslateState.T2,"Orks haben uns alles weggenommen! Zerstöre sie und befreie die Festung im Norden!");
		mDictionary.Add(TranslateState.T3,"Zuerst brauchst du die Ausrüstung schaffen und Einheiten.");
		mDictionary.Add(TranslateState.T4,"Es wird nicht ohne Arbeit abgehen! Beginnen wir!");
		mDictionary.Add(TranslateState.T5,"Die Farm ist ein Ort wo du anpflanzen kannst und die Felder abernten.");
		mDictionary.Add(TranslateState.T6,"Gesammelte Pflanzen kannst du verkaufen oder für die Alchemie benutzen.");
		mDictionary.Add(TranslateState.T7,"Markiere einen Käufer um von ihnen ein bisschen Samen zu kaufen.");
		mDictionary.Add(TranslateState.T8,"Wunderbar! Jetzt warten wir bis die Pflanze wachst.");
		mDictionary.Add(TranslateState.T9,"Unsers Kürbis ist schon fertig. Du kannst jetzt die Felder abernten.");
		mDictionary.Add(TranslateState.T10,"Wunderbar! Jetzt können wir unsere Pflanze verkaufen. Markiere den Zwerg von dem du die Samen gekauft hast");
		mDictionary.Add(TranslateState.T11,"Jetzt ziehe den Kürbis in das Verkaufsfenster durch.");
		mDictionary.Add(TranslateState.T12,"Du weisst schon, wie kann man im Zwergedorf verdienen. Vergesse nicht , dass ohne schwere Arbeit verdienst du kein Gold!");
		mDictionary.Add(TranslateState.T13,"Für den Kampf mit dem Gegner helfen dir verschiedene Elixiere! Du kannst sie auch verkaufen.");
		mDictionary.Add(TranslateState.T14,"Um ein Elixier zu vorbereiten, brauchst du vor allem ein Kochrezept. Spreche mit einem Käufer, der alchemistische Bücher verkauft.");
		mDictionary.Add(TranslateState.T15,"Markiere jetzt  den Kessel in  dem du die Mixtur vorbereiten willst.");
		mDictionary.Add(TranslateState.T16,"Markierend ein Kochrezept siehst du welche Zutaten notwendig sind um ein Elixier zu vorbereiten.");
		mDictionary.Add(TranslateState.T17,"Dieses Mal bekommst du die kostenlose Zutaten für die Vorbereitung der Mixtur. Später musst du sie selbst erwerben.");
		mDictionary.Add(TranslateState.T18,"Stoβe den Gegenstand zweimalig an oder ziehe erhaltene Zutaten in 4 leere Felder durch.");
		mDictionary.Add(TranslateState.T18U,"Vermittels des Amboss kannst du die Ausrüstung für deinen Freunden schaffen.");
		mDictionary.Add(TranslateState.T19,"Es ist langsam an der Zeit, dass du den ersten Zwerg rekrutierst! Du kannst ihn kontrollieren bei dem Kampf mit dem Gegner.");
		mDictionary.Add(TranslateState.T20,"Herzlichen Glückwunsch! Du hast deinen ersten Helden rekrutiert. Stelle ihn als einen aktiven auf!");
		mDictionary.Add(TranslateState.T21,"Dein Krieger ist kampfbereit! Aktive, ausgewählte Gestalt erscheint am Denkmal.");
		mDictionary.Add(TranslateState.T22,"Markiere jetzt deinen Krieger.");
		mDictionary.Add(TranslateState.T23,"Hier kannst du den Zwerg schulen, kaufend und verbessernd ihm Kampffertigkeiten.");
		mDictionary.Add(TranslateState.T24,"In dieser Stelle ist die Ausrüstung und die Statistiken deines Helden.");
		mDictionary.Add(TranslateState.T25,"Du bist fast voll geschult! Dir fehlen nur die Kampffertigkeiten. Gehe also in die Weltkarte.");
		mDictionary.Add(TranslateState.T26,"Das ist die Karte des Landes um das du kämpfst. Die Orks haben eigentlich den ganzen Kontinent weggenommen, bis zur Nordfestung.Es ist langsam an der Zeit unsere Gebiete wiederbekommen!");
		mDictionary.Add(TranslateState.T27,"Du kannst dich zwischen den Betriebsarten  der Landkarte umschalten. Missionen sind die Hauptmotive. Im Betriebsart kannst du dich verschiedene kostbare Rohstoffe erwerben.");
		mDictionary.Add(TranslateState.T28,"Ӓndere jetzt den Betriebsart, um im Jagdmodus kämpfen lernen.");
		mDictionary.Add(TranslateState.T29,"Jage nach einen zugänglichen Gegner. Um mit den übrigen zu kämpfen, musst du eine Lizenz kaufen.");
		mDictionary.Add(TranslateState.T30,"Hier kannst du sehen welche Gegenstände  von diesem Gegner du erwerben könntest und welche Auftretungschance von diesen Gegenstände ist.");
		// The 20 is literal text here as well.
		mDictionary.Add(TranslateState.T31,"Du kannst auch die Menge von den Gegner für die einzelne Jagd wählen. Maximal 20.");
		mDictionary.Add(TranslateState.T32,"Vorsicht! Dein Gegner zieht heran!");
		mDictionary.Add(TranslateState.T33,"Das sind die Fertigkeiten des Gestaltes, die du benutzen kannst. Um einen Angriff durchzuführen kannst du den gewählten Gegner klicken oder die Fertigkeit für den Angriff des nahesten Zielssofort benutzen.");
		mDictionary.Add(TranslateState.T34,"Du bist verletzt! Vergisse nicht die Elixiere die du während des Kampfes benutzen kannst. Gebrauche die früher vorbereitete Mixtur für die Heilbehandlung.");
		mDictionary.Add(TranslateState.T35,"Das ist schon alles was du wissen solltest! Nimm alle erwerbene Gegenstände und bekomme die Zwergswinterfestung  zurück. Viel Glück mein Krieger!");
		mDictionary.Add(TranslateState.CraftingUse,"Anwendung: Dieser Gegenstand nutzt man zu Handwerk aus.");
		mDictionary.Add(TranslateState.MagicImmune,"Magische Widerstandsfähigkeit");
		mDictionary.Add(TranslateState.PhysicImmune,"Körperliche Widerstandsfähigkeit");
		mDictionary.Add(TranslateState.MissionRequire,"Die Mission wurde beendet: ");
		// "+(X1)" has no space after the plus sign in this table, so 10 reads "+10".
		mDictionary.Add(TranslateState.SkillW1,"Es versetzt zusätzliche +(X1) für die totale körperliche Verletzungen.");
		mDictionary.Add(TranslateState.SkillW2,"Es vergröβert die Chance (X1)% des Heldes für den Ausweichmanöver vor dem Schlag.");
		mDictionary.Add(TranslateState.SkillW3,"Es übergeht zur Attacke gegen den Gegner, versetzend ihm (X1)% der totalen körperlichen Verletzungen.");
		mDictionary.Add(TranslateState.SkillR1,"Es beamt den Helden und versetzt die Stöβe mit der Kraft (X1)% den totalen körperlichen Verletzungen.");
		mDictionary.Add(TranslateState.SkillR2,"Der Stilettwurf versetzt körperliche Verletzungen.");
		mDictionary.Add(TranslateState.SkillR3,"Erschafft umlaufende Klingen herum den Helden, die die Gegner in ihrer Reichweite verletzen.");
		mDictionary.Add(TranslateState.SkillFR1,"Fügt zusätzlich + (X1) zu totalem magischen Schaden hinzu.");
		mDictionary.Add(TranslateState.SkillFR2,"Verwandelt den Helden in einen Eiswürfel, der Verletzungen und regenerierendes Mana um (X1)% absorbiert.");
		mDictionary.Add(TranslateState.SkillFR3,"Eine Welle, die Gegner in Reichweite einfriert. Verursacht (X1)% des gesamten magischen Schadens.");
		mDictionary.Add(TranslateState.SkillFI1,"Fügt feurigen Schaden mit einer Kraft (X1)% des gesamten magischen Schadens zu.");
		mDictionary.Add(TranslateState.SkillFI2,"Schockwelle, die magischen Schaden verursacht.");
		mDictionary.Add(TranslateState.SkillFI3,"Beschwört einen mächtigen Meteoriten, der + (X1) Schaden verursacht.");
		mDictionary.Add(TranslateState.SkillP1,"Ein starker Angriff, der (X1)% des gesamten physischen Schadens ausmacht.");
		mDictionary.Add(TranslateState.SkillP2,"Er erschafft Kugeln, die allen Gegnern in der Nähe magischen Schaden zufügen.");
		mDictionary.Add(TranslateState.SkillP3,"Es regeneriert die ganze Lebensmenge des Helden um (X1)%.");
		mDictionary.Add(TranslateState.Immune,"Beständigkeit");

		// Item names for the German table follow, without markers.
		mDictionary.Add(TranslateState.LightNeck,"Leichte Kette");
		mDictionary.Add(TranslateState.GlovesOfStr,"Krafthandschuhe");
		mDictionary.Add(TranslateState.RingOfStr,"Kraftring");
		mDictionary.Add(TranslateState.LightShoes,"Leichte Schuhe");
		mDictionary.Add(TranslateState.LeatherHelm,"Lederhelm");
		mDictionary.Add(TranslateState.LeatherBelt,"Ledergürtel");
		mDictionary.Add(TranslateState.LightArmor,"Leichte Rüstung");
		mDictionary.Add(TranslateState.MagicBoots,"Magische Schuhe");
		mDictionary.Add(TranslateState.RingOfMage,"Magiers Ring");
		mDictionary.Add(TranslateState.MagicShoulders,"Magische Schulterklappe");
		mDictionary.Add(TranslateState.MagicBelt,"Magischer Gürtel");
		mDictionary.Add(TranslateState.MagicNeck,"Magische Kette");
		mDictionary.Add(TranslateState.MagicGloves,"Magische Handschuhe");
		mDictionary.Add(TranslateState.MagicArmor,"Magische Rüstung");
		mDictionary.Add(TranslateState.MagicTrousers,"Magische Hosen");
		mDictionary.Add(TranslateState.MagicCap,"Magische Mütze");
		mDictionary.Add(TranslateState.PumpkinJuice,"Kürbissaft");
		mDictionary.Add(TranslateState.Syrup,"Sirup");
		mDictionary.Add(TranslateState.CarrotJuice,"Karottensaft");
		mDictionary.Add(TranslateState.Soup,"Suppe");
		mDictionary.Add(TranslateState.TomatoJuice,"Tomatensaft");
		mDictionary.Add(TranslateState.MagicPotion,"Magische Mixtur");
		mDictionary.Add(TranslateState.EarningUse,"Anwendung: Verkaufe dieser Gegenstand bei einem Händler, um etwas zu verdienen.");
		mDictionary.Add(TranslateState.EarningOrCreateUse,"Anwendung: Verkaufe oder produziere ein andere Wohlergehen.");
		mDictionary.Add(TranslateState.EarningOrFightUse,"Anwendung: Verkaufe oder benutze bei einem anderen Kampf.");
		mDictionary.Add(TranslateState.LeatherLegs,"Lederhosen");
		mDictionary.Add(TranslateState.LeatherArmor,"Lederrüstung");
		mDictionary.Add(TranslateState.LeatherShoulders,"Lederschulterklappe");
		mDictionary.Add(TranslateState.HeavyAxe,"Schweres Beil");
		mDictionary.Add(TranslateState.Gem,"Juwel");
		mDictionary.Add(TranslateState.GoldRing,"Goldring");
		mDictionary.Add(TranslateState.Silver,"Silber");
		mDictionary.Add(TranslateState.Gold,"Gold");
		mDictionary.Add(TranslateState.SpiderSlime,"Gift der Spinne");
		mDictionary.Add(TranslateState.Larva,"Larve");
		mDictionary.Add(TranslateState.SpiderEggs,"Eier der Spinne");
		mDictionary.Add(TranslateState.GoblinFinger,"Gobelins Finger");
		mDictionary.Add(TranslateState.BrokenSword,"Altes Schwert");
		mDictionary.Add(TranslateState.Bowels,"Eingeweide");
		mDictionary.Add(TranslateState.Fork,"Gabel");
		mDictionary.Add(TranslateState.Torch,"Fackel");
		mDictionary.Add(TranslateState.Ribbon,"Band");
		mDictionary.Add(TranslateState.OrcTooth,"Schwertwalszahn");
		mDictionary.Add(TranslateState.OrcSkin,"Schwertwalshaut");
		mDictionary.Add(TranslateState.OrcAmulet,"Schwertswaltsamulett");
		mDictionary.Add(TranslateState.Jaw,"Unterkiefer");
		mDictionary.Add(TranslateState.Arrow,"Pfeil");
		mDictionary.Add(TranslateState.Oil,"Öl");
		mDictionary.Add(TranslateState.Candle,"Kerze");
		mDictionary.Add(TranslateState.Skull,"Schädel");
		mDictionary.Add(TranslateState.Heart,"Herz");
		mDictionary.Add(TranslateState.PlagueWeapon,"Einsiedlers Waffe");
		mDictionary.Add(TranslateState.PlagueWarShell,"Kriegsmuschel");
		mDictionary.Add(TranslateState.Stake,"Pflock");
		mDictionary.Add(TranslateState.PlagueTusk,"Einsiedlers Eckzahn");
		mDictionary.Add(TranslateState.Eye,"Auge");
		mDictionary.Add(TranslateState.Cloth,"Leinen");
		mDictionary.Add(TranslateState.GemElements,"Teil des Juwels");
		mDictionary.Add(TranslateState.CraftLeather,"Verarbeitete Leder");
		mDictionary.Add(TranslateState.TooLowLevel,"Das Gestaltsniveau ist zu klein, um diesen Gegenstand zu benutzen.");
		mDictionary.Add(TranslateState.DiamondPlayer,"Diamant des Spielers");
		mDictionary.Add(TranslateState.DiamondPlayerUse,"Wechsle Gold, um den Diamant zu bekommen.");
		mDictionary.Add(TranslateState.EmeraldStaff,"Smaragdzauberstab");
		mDictionary.Add(TranslateState.StaffOfGrandMage,"Zauberstab des riesigen Magier");
		mDictionary.Add(TranslateState.HellAxe,"Höllenbeil");
		mDictionary.Add(TranslateState.GodHammer,"Hammer der Götter");
		mDictionary.Add(TranslateState.GoldKnife,"Goldstilett");
		mDictionary.Add(TranslateState.InvalidItemClassGroup,"Das Gegenstand ist ungeeignet für Gestalt dieser Rang.");
		mDictionary.Add(TranslateState.ElementEarth,"Harte Herze des Golems");
		mDictionary.Add(TranslateState.ElementFire,"Glühende Herz des Golems");
		mDictionary.Add(TranslateState.ElementIce,"Eisherz des Golems");
		mDictionary.Add(TranslateState.ExitGameQuestion,"Möchtest du wirklich das Spiel verlassen?");
		mDictionary.Add(TranslateState.AdQuestion,"Möchtest du die Werbung ansehen und im Austausch +4 Diamanten bekommen?");
		mDictionary.Add(TranslateState.SellAllQuestion,"Möchtest du alle Gegenstände verkaufen?");
		mDictionary.Add(TranslateState.RecruitQuestion,"Möchtest du diesen Zwerg rekrutieren?");
		mDictionary.Add(TranslateState.InventoryIsFull,"Deinen Rücksack ist voll.");
		mDictionary.Add(TranslateState.Cook,"Koche!");
		mDictionary.Add(TranslateState.Craft,"Schaffe!");
		mDictionary.Add(TranslateState.SellItemInfo,"Ziehe hier die Gegenstände durch, die du verkaufen willst.");
		mDictionary.Add(TranslateState.Sell,"Verkaufe!");
		// This text ends with a space, which is returned unchanged.
		mDictionary.Add(TranslateState.DiamondExp, "+10 % der Erfahrung ");
		mDictionary.Add(TranslateState.NextLevel, "Nächste Niveau");
		mDictionary.Add(TranslateState.OptionsRealtimeShadows, "Dynamische schatten");
		mDictionary.Add(TranslateState.OptionsGoogleServices, "Google Services Dienst");
		mDictionary.Add(TranslateState.OptionsAudioEnabled, "Audio");
		mDictionary.Add(TranslateState.Use, "Verwende!");
		mDictionary.Add(TranslateState.Bonus, "Bonus");
		mDictionary.Add(TranslateState.Yes, "Ja");
		mDictionary.Add(TranslateState.No, "Nein");
		mDictionary.Add(TranslateState.Mission, "Mission");
		mDictionary.Add(TranslateState.Hunting, "Jagd");
		mDictionary.Add(TranslateState.Fight, "Kämpfe!");
		mDictionary.Add(TranslateState.MissionFailedInfo, "Sie verloren!");
		mDictionary.Add(TranslateState.MissionComplete, "Mission beendet");
		mDictionary.Add(TranslateState.CreateCongrats, "Herzlichen Glückwunsch! Sie haben ein Objekt erstellt!");
		mDictionary.Add(TranslateState.DragonNeck, "Drachen Halskette");
		mDictionary.Add(TranslateState.DragonRing, "Drachenring");
		mDictionary.Add(TranslateState.DragonMace, "Drachenkeule");
		mDictionary.Add(TranslateState.DragonStaff, "Drachenstab");
		mDictionary.Add(TranslateState.GoldPot, "Der Goldkessel");
		mDictionary.Add(TranslateState.DragonDescription, "Drache - ein riesiges fliegendes Reptil, Feuer atmend.");
		mDictionary.Add(TranslateState.AdQuestionDragon, "Willst du die Werbung sehen und gegen den Drachen kämpfen?");
		mDictionary.Add(TranslateState.IceMap, "Land aus Eis");
		mDictionary.Add(TranslateState.IAPRing, "Ein spezieller Ring");
		mDictionary.Add(TranslateState.IAPNeck, "Eine besondere Halskette");
		mDictionary.Add(TranslateState.GodArmor, "Die Rüstung der Götter");
		mDictionary.Add(TranslateState.GodBoots, "Gottes Schuhe");
		mDictionary.Add(TranslateState.GodGloves, "Handschuhe der Götter");
		mDictionary.Add(TranslateState.GodHelm, "Gottes Helm");
		mDictionary.Add(TranslateState.GodPants, "Gottes Hosen");
		mDictionary.Add(TranslateState.GodShoulders, "Gottes Schulterstücke");
		mDictionary.Add(TranslateState.RestoreIAP, "Wiederherstellen");
		// Final German entry. After it returns, Set calls UpdateTranslations with Type.DE and then
		// stores the type on the player.
		mDictionary.Add(TranslateState.Language, "Sprache");
	}
}
