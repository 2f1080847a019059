/*
 * Builds, in code, the engine objects that the game's prefabs and scenes would hold, so the game
 * scripts run under test. Reset clears the engine host and the static game state, points
 * persistentDataPath at a per-test temporary directory, seeds Random and registers every prefab
 * and the World and Fight scenes again. The public builders (UI, Text, Button, Character, Farm,
 * Canvas) create GameObjects with exactly the child names the scripts look up. Components are
 * added only after their children exist. StartCity registers the City scene with an optional
 * builder, loads it and steps one frame. The assembly attribute turns off parallel tests, because
 * every test shares these statics and one engine.
 */
using System;
using System.IO;
using NodeCanvas.Framework;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds what the game's prefabs and scenes hold, as the host does, with the children the
/// scripts look up.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Null until the first Reset; it is kept across a Reset(keepData: true) so the restarted game
    /// reads the same saved files.
    /// </summary>
    public static string DataPath;

    /// <summary>
    /// A clean engine and the game statics a start relies on. keepData keeps the saved PlayerPrefs.
    /// </summary>
    public static void Reset(bool keepData = false)
    {
        // The host is cleared first, so the prefabs and scenes registered below replace the old
        // ones.
        EngineHost.Reset();
        // On the very first call DataPath is null, so even keepData gets a new directory.
        if (!keepData || DataPath == null)
            DataPath = Path.Combine(Path.GetTempPath(), "program-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(DataPath);
        Application.persistentDataPath = DataPath;
        City.SpecialPrefabsActive = false;
        // New singletons make sure no player, alchemy or team state carries over from the previous
        // test.
        Player.Instance = new Player();
        AlchemyPanelSave.Instance = new AlchemyPanelSave();
        Team.Instance.ActiveHero = HeroType.Falgrim;
        Fight.SelectedHero = null;
        // A fixed seed makes random drops and rolls the same on every run.
        UnityEngine.Random.InitState(1);
        AddPrefabs();
    }

    static void AddPrefabs()
    {
        // Each prefab is registered under its resource path with a builder that fills the new
        // object when it is instantiated.
        EngineHost.AddPrefab("@GameData", go => go.AddComponent<WorldPlayerPrefs>());
        EngineHost.AddPrefab("@Tutorial", go => go.AddComponent<Tutorial>());
        EngineHost.AddPrefab("Audio/Audio", go =>
        {
            go.AddComponent<AudioSource>();
            go.AddComponent<Audio>();
            Child(go, "Music").AddComponent<AudioSource>();
        });
        EngineHost.AddPrefab("Objects/UI/CanvasDamage", go =>
        {
            UI(go, "Damage").AddComponent<Text>();
            go.AddComponent<Damage>();
        });
        EngineHost.AddPrefab("Objects/ThrowEffect", go => go.AddComponent<ParticleSystem>());
        EngineHost.AddPrefab("Objects/Puff", go => go.AddComponent<ParticleSystem>());
        // The numbers are health, damage and wait time; for example, the Goblin gets 100 health,
        // and 10 and 2 go on its Blackboard.
        AddEnemyPrefab(EnemyType.Goblin, 100, 10, 2);
        AddEnemyPrefab(EnemyType.Skeleton, 150, 14, 2);
        AddEnemyPrefab(EnemyType.SkeletonMage, 120, 20, 3);
        AddEnemyPrefab(EnemyType.OrcWarriorBoss, 600, 30, 2);
        // One prefab per HeroType value, at the path "Objects/Hero/" followed by the value's name.
        foreach (HeroType hero in Enum.GetValues(typeof(HeroType)))
            EngineHost.AddPrefab("Objects/Hero/" + hero, go => Character(go).AddComponent<FightHero>());
        EngineHost.AddScene("World", World);
        EngineHost.AddScene("Fight", () =>
        {
            // A flat 40 by 40 collider that serves as the fight's ground.
            new GameObject("Ground").AddComponent<BoxCollider>().size = new Vector3(40, 0, 40);
            MainCamera();
            Text(Canvas(), "WaveInfo").gameObject.AddComponent<WaveInfo>();
            Fade(new GameObject("UI"));
            // Fight comes last, after the ground, camera, wave text and fade it may look for.
            new GameObject("Fight").AddComponent<Fight>();
        });
    }

    /// <summary>
    /// The world map as its scene holds it: hunts, missions, map type, back button and the ad.
    /// </summary>
    static void World()
    {
        // The canvas, with ManagerUI and its panels, comes before the map objects that use them.
        Canvas();
        GameObject world = new GameObject("World");
        Child(world, "MapPath");
        GameObject hunting = UI(world, "CanvasHunting");
        foreach (EnemyType type in new[] { EnemyType.Goblin, EnemyType.Skeleton, EnemyType.DragonFire })
        {
            GameObject item = Button(hunting, type.ToString()).gameObject;
            UI(item, "Icon").AddComponent<Image>();
            item.AddComponent<HuntingItem>().Type = type;
        }
        GameObject missions = UI(UI(world, "CanvasWorldMissions"), "Missions");
        // Five mission entries, each a button with an Animator, a Level text and a Lock child, all
        // added before WorldMissions.
        for (int i = 0; i < 5; i++)
        {
            GameObject button = Button(UI(missions, "Mission" + i), "Button").gameObject;
            button.AddComponent<Animator>();
            Text(button, "Level");
            UI(button, "Lock");
        }
        missions.AddComponent<WorldMissions>();

        GameObject ui = UI(world, "UI");
        PanelWorldType panel = ui.AddComponent<PanelWorldType>();
        GameObject mapType = UI(ui, "MapType");
        foreach (string name in new[] { "Missions", "Hunting" })
        {
            Toggle toggle = UI(mapType, name).AddComponent<Toggle>();
            // Only Missions starts on. Each listener passes its own toggle, so the panel can tell
            // which one changed.
            toggle.isOn = name == "Missions";
            toggle.onValueChanged.AddListener(_ => panel.onChangeToggle(toggle));
        }
        Button(ui, "Back").onClick.AddListener(panel.onBack);
        GameObject ad = UI(ui, "PanelAD");
        ad.AddComponent<Animator>();
        // PanelAD is added in the same expression that wires its onClick to the ad button.
        Button(ad, "Button").onClick.AddListener(ad.AddComponent<PanelAD>().onClick);
        Fade(ui);
    }

    /// <summary>
    /// The black screen a scene opens and closes with.
    /// </summary>
    public static void Fade(GameObject parent)
    {
        // The Image is what FadeInOutScreen, added to the same object, has to fade.
        UI(parent, "Fade").AddComponent<Image>().gameObject.AddComponent<FadeInOutScreen>();
    }

    static void AddEnemyPrefab(EnemyType type, float health, float damage, float waitTime)
    {
        EngineHost.AddPrefab("Objects/Enemy/" + type, go =>
        {
            Blackboard board = go.AddComponent<Blackboard>();
            // Damage and wait time are stored as floats under these names.
            board.SetValue("Damage", damage);
            board.SetValue("WaitTime", waitTime);
            // Character builds the bar and selection children, and Enemy is added after them with
            // its health.
            Character(go).AddComponent<Enemy>().Health = health;
        });
    }

    public static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        // With worldPositionStays false the child keeps its local position under the parent.
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    public static GameObject UI(GameObject parent, string name, float x = 0, float y = 0)
    {
        // A RectTransform is given at creation, so anchoredPosition can be set right away; x and y
        // offset it from its anchor.
        GameObject go = new GameObject(name, typeof(RectTransform));
        go.transform.SetParent(parent.transform, false);
        ((RectTransform)go.transform).anchoredPosition = new Vector2(x, y);
        return go;
    }

    public static Text Text(GameObject parent, string name)
    {
        Text text = UI(parent, name).AddComponent<Text>();
        // Labels do not take raycasts, so a tap over a button's text still reaches the button's
        // Image.
        text.raycastTarget = false;
        return text;
    }

    public static Button Button(GameObject parent, string name, float x = 0, float y = 0)
    {
        GameObject go = UI(parent, name, x, y);
        // The Image gives the GraphicRaycaster something to hit, so the Button can be clicked.
        go.AddComponent<Image>();
        return go.AddComponent<Button>();
    }

    // A button whose "Text" shows key's text in the current language.
    static void Labelled(GameObject parent, string name, TranslateState key, float x = 0, float y = 0)
    {
        // A button, a "Text" child on it, and a Translation on that text with the given key.
        Text(Button(parent, name, x, y).gameObject, "Text").gameObject.AddComponent<Translation>().Key = key;
    }

    /// <summary>
    /// A slot as the inventory prefab holds it: only its own image takes the pointer.
    /// </summary>
    static Item Slot(GameObject parent, string name, float x = 0, float y = 0, SlotType slot = SlotType.None)
    {
        GameObject go = Button(parent, name, x, y).gameObject;
        // The inner images and texts of a slot do not block the pointer; the slot's own Image gets
        // the hit.
        UI(go, "Icon").AddComponent<Image>().raycastTarget = false;
        UI(go, "IconEmpty").AddComponent<Image>().raycastTarget = false;
        Text(go, "Count");
        UI(go, "Selected");
        Item item = go.AddComponent<Item>();
        item.Slot = slot;
        return item;
    }

    static GameObject Slots(GameObject parent, string name, int count, float y, SlotType slot = SlotType.None)
    {
        GameObject holder = UI(parent, name);
        for (int i = 0; i < count; i++)
            Slot(holder, "Slot" + i, i * 110 - 300, y, slot);
        return holder;
    }

    /// <summary>
    /// A character with its bar ("Canvas") and "Selection"; the Character component goes last.
    /// </summary>
    public static GameObject Character(GameObject go, float health = 100)
    {
        // Animator and NavMeshAgent come before the bar's children, and the bar ends with
        // CharacterBar once they exist.
        go.AddComponent<Animator>();
        go.AddComponent<NavMeshAgent>();
        GameObject canvas = UI(go, "Canvas");
        canvas.AddComponent<Canvas>();
        canvas.AddComponent<GraphicRaycaster>();
        GameObject fight = UI(canvas, "Fight");
        Slider slider = UI(fight, "Health").AddComponent<Slider>();
        // The bar starts full, so a health of 100 gives a value of 100 out of 100.
        slider.maxValue = health;
        slider.value = health;
        Text(slider.gameObject, "Level");
        UI(fight, "Cast").AddComponent<Slider>();
        Button button = Button(canvas, "Button");
        UI(button.gameObject, "Icon").AddComponent<Image>();
        canvas.AddComponent<CharacterBar>();
        Child(Child(go, "Selection"), "Circle");
        return go;
    }

    public static Camera MainCamera()
    {
        GameObject go = new GameObject("Main Camera");
        go.tag = "MainCamera";
        // Ten units up and eight back, tilted 50 degrees down toward the origin, so the farm plots
        // are in view for WorldToScreenPoint.
        go.transform.position = new Vector3(0, 10, -8);
        go.transform.rotation = Quaternion.Euler(50, 0, 0);
        return go.AddComponent<Camera>();
    }

    /// <summary>
    /// Plots in a row along x, each with five plants (one "MAIN") and a "Collider" child.
    /// </summary>
    public static Farm Farm(int plots)
    {
        GameObject farm = new GameObject("Farm");
        Child(farm, "Pivot");
        for (int i = 0; i < plots; i++)
        {
            GameObject plot = Child(farm, "Ground" + i);
            // Plots are 3 units apart, and their 2 by 2 colliders leave a gap between neighbours.
            plot.transform.position = new Vector3(i * 3, 0, 0);
            plot.AddComponent<MeshRenderer>();
            plot.AddComponent<Animator>();
            for (int j = 0; j < 5; j++)
                Child(plot, j == 0 ? "MAIN" : "Plant" + j).AddComponent<MeshRenderer>();
            GameObject collider = Child(plot, "Collider");
            collider.AddComponent<BoxCollider>().size = new Vector3(2, 0.2f, 2);
            Child(collider, "ParticleEnd").AddComponent<ParticleSystem>();
            // FarmGround is added after its children exist, and Farm only after all the plots.
            plot.AddComponent<FarmGround>();
        }
        return farm.AddComponent<Farm>();
    }

    /// <summary>
    /// The UI canvas with ManagerUI and every panel, plus the scene objects the UI finds.
    /// </summary>
    public static GameObject Canvas()
    {
        // Scene objects the UI scripts look up beside the canvas.
        new GameObject("3DRenderer");
        new GameObject("CameraUI").AddComponent<Camera>();
        new GameObject("EventSystem").AddComponent<EventSystem>();

        GameObject canvas = new GameObject("Canvas", typeof(RectTransform));
        // The canvas is 1920 by 1080 and placed at half that size, so its centre sits at (960,
        // 540).
        canvas.transform.position = new Vector3(960, 540, 0);
        ((RectTransform)canvas.transform).sizeDelta = new Vector2(1920, 1080);
        canvas.AddComponent<Canvas>();
        canvas.AddComponent<GraphicRaycaster>();
        GameObject black = UI(canvas, "BlackScreen");
        ((RectTransform)black.transform).sizeDelta = new Vector2(1920, 1080);
        black.AddComponent<Image>();
        UI(canvas, "BlockScreen");

        // Panels are built in this order, and the order decides how they overlap.
        Panel<PanelAlchemy>(canvas, p =>
        {
            Slots(p, "Items", 3, 200, SlotType.Alchemy);
            Slot(p, "Recipe", 0, 320, SlotType.AlchemyRecipe);
            Labelled(p, "Craft", TranslateState.Craft, 300, 320);
        });
        Panel<PanelCrafting>(canvas, p =>
        {
            Slots(p, "Items", 3, 200, SlotType.Craft);
            Slot(p, "Recipe", 0, 320, SlotType.CraftRecipe);
            Labelled(p, "Craft", TranslateState.Craft, 300, 320);
        });
        Panel<PanelEquipment>(canvas, p =>
        {
            Slot(p, "Helmet", -300, -250, SlotType.Helmet);
            Slot(p, "Armor", -190, -250, SlotType.Armor);
            Slot(p, "Weapon", -80, -250, SlotType.Weapon);
        });
        Panel<PanelBuy>(canvas, p =>
        {
            Slots(p, "Shop", 4, -400);
            GameObject sell = UI(p, "SellViewport", 500, -400);
            ((RectTransform)sell.transform).sizeDelta = new Vector2(300, 100);
            sell.AddComponent<Image>();
            UI(sell, "Content");
            Labelled(p, "Sell", TranslateState.Sell, 500, -300);
        });
        Panel<PanelWarehouse>(canvas, p => Slots(p, "Items", 4, 0));
        // After the panels it opens beside: the black screen goes just behind those, not over it.
        Panel<PanelInventory>(canvas, p => Slots(p, "Items", 6, 0));
        Panel<PanelPreview>(canvas, p =>
        {
            Text(p, "Type");
            Text(p, "Use");
            Text(p, "Count");
            UI(p, "Farming");
            UI(p, "Cooldown");
            Text(p, "Upgrade").gameObject.AddComponent<Button>();
            Text(p, "DropChance");
            Text(p, "Price");
            Labelled(p, "UseButton", TranslateState.Use);
        });
        Panel<PanelRecipePreview>(canvas, p =>
        {
            Slots(p, "Components", 3, 450);
            Slot(p, "Result", 400, 450);
        });
        Panel<PanelInfo>(canvas, p =>
        {
            Text(p, "Text");
            UI(p, "Icon").AddComponent<Image>();
            Button(p, "Close");
        });
        Panel<PanelQuestion>(canvas, p =>
        {
            Text(p, "Text");
            Button(p, "Yes");
            Button(p, "No");
            UI(p, "Icon").AddComponent<Image>();
        });
        Panel<PanelDialogue>(canvas, p =>
        {
            Text(p, "Text");
            Button(p, "Yes");
            Button(p, "No");
        });
        Panel<PanelChoose>(canvas, p =>
        {
            foreach (string name in new[] { "ClassName", "Description", "PriceGold", "PriceDiamonds", "Require" })
                Text(p, name);
            GameObject skills = UI(p, "Skills");
            for (int i = 0; i < 3; i++)
            {
                GameObject skill = Button(skills, "Skill" + i).gameObject;
                UI(skill, "Icon").AddComponent<Image>();
                skill.AddComponent<SkillRecruitItem>();
            }
            Labelled(p, "Recruit", TranslateState.RecruitText);
            Button(p, "Choose");
            Button(p, "Close");
        });
        Panel<PanelHuntingSettings>(canvas, p =>
        {
            Text(p, "Description");
            UI(p, "Map").AddComponent<Image>();
            UI(p, "Enemy").AddComponent<Image>();
            Text(Button(p, "Count").gameObject, "Text");
            Slots(p, "Drops", 3, -200);
            Button(p, "Start");
        });
        Panel<PanelLicenceBuy>(canvas, p =>
        {
            Text(p, "Text");
            Text(p, "Price");
            Button(p, "Buy");
        });
        Panel<PanelMissionInfo>(canvas, p =>
        {
            foreach (string name in new[] { "Number", "Location", "Waves", "Enemies", "Level" })
                Text(p, name);
            Button(p, "Start");
        });
        Panel<PanelFight>(canvas, p =>
        {
            GameObject skills = UI(p, "Skills");
            for (int i = 0; i < 3; i++)
            {
                GameObject skill = Button(skills, "Skill" + i, i * 110, -450).gameObject;
                skill.AddComponent<Animator>();
                UI(skill, "Icon").AddComponent<Image>();
                UI(skill, "Cooldown").AddComponent<Image>();
                skill.AddComponent<SkillItem>();
            }
        });
        Panel<PanelSkills>(canvas, p =>
        {
            GameObject skills = UI(p, "Skills");
            for (int i = 0; i < 3; i++)
            {
                GameObject skill = Button(skills, "Skill" + i).gameObject;
                UI(skill, "Icon").AddComponent<Image>();
                Text(skill, "Text");
                skill.AddComponent<SkillBuyItem>();
            }
        });
        Panel<PanelDrag>(canvas, p => UI(p, "Icon").AddComponent<Image>());

        GameObject cooldown = UI(canvas, "UseCooldown");
        UI(cooldown, "Icon").AddComponent<Image>();
        Text(cooldown, "Cooldown");
        cooldown.AddComponent<UseCooldownItem>();

        // ManagerUI is added last, once every panel exists to be found.
        canvas.AddComponent<ManagerUI>();
        return canvas;
    }

    static T Panel<T>(GameObject canvas, Action<GameObject> children) where T : Panel
    {
        // The panel object is named after its type, for example "PanelInfo", which is the name the
        // save tests find.
        GameObject go = UI(canvas, typeof(T).Name);
        ((RectTransform)go.transform).sizeDelta = new Vector2(900, 700);
        go.AddComponent<Image>();
        children(go);
        // The panel component is added after its children, so its setup finds them.
        return go.AddComponent<T>();
    }

    /// <summary>
    /// Loads City as the host does, with a main camera and whatever build adds, and runs one frame.
    /// </summary>
    public static void StartCity(Action build = null)
    {
        // The builder runs inside the scene, after the City object and main camera.
        EngineHost.AddScene("City", () =>
        {
            new GameObject("City").AddComponent<City>();
            MainCamera();
            if (build != null)
                build();
        });
        SceneManager.LoadScene("City");
        // One frame runs after the load, so the new scene's objects have started before the caller
        // goes on.
        EngineHost.Step();
    }

    /// <summary>
    /// Calls a pointer handler as Unity's event system would: the raycast at the pointer is the
    /// event's current one.
    /// </summary>
    public static PointerEventData Pointer(Vector3 screen)
    {
        PointerEventData data = new PointerEventData(EventSystem.current);
        data.position = screen;
        System.Collections.Generic.List<RaycastResult> hits = new System.Collections.Generic.List<RaycastResult>();
        // RaycastAll sorts its hits, so the first one is the front-most object under the pointer.
        // With no hit, the result is an empty RaycastResult with no object.
        EventSystem.current.RaycastAll(data, hits);
        data.pointerCurrentRaycast = hits.Count > 0 ? hits[0] : new RaycastResult();
        return data;
    }
}
