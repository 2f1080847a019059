using System.Linq;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// A mission's summary on the world map, and the button that starts it.
/// Children: "Number", "Location", "Waves", "Enemies", "Level" (each a Text), "Start" (Button).
/// </summary>
public class PanelMissionInfo : Panel
{
    private Text mNumber;
    private Text mLocation;
    private Text mWaves;
    private Text mEnemies;
    private Text mLevel;
    private Mission mMission;

    public override void Awake()
    {
        base.Awake();

        mNumber = transform.Find("Number").GetComponent<Text>();
        mLocation = transform.Find("Location").GetComponent<Text>();
        mWaves = transform.Find("Waves").GetComponent<Text>();
        mEnemies = transform.Find("Enemies").GetComponent<Text>();
        mLevel = transform.Find("Level").GetComponent<Text>();

        Button start = transform.Find("Start").GetComponent<Button>();
        start.onClick.RemoveAllListeners();
        start.onClick.AddListener(onStart);
    }

    public void Set(Mission mission)
    {
        mMission = mission;
        var enemies = mission.Waves.SelectMany(w => w.Enemies).ToList();

        // IDs are 0-based; players count missions from 1.
        mNumber.text = Language.GetString(TranslateState.MissionNumber, mission.ID + 1);
        // The TranslateState overload puts the location's translated name in.
        mLocation.text = Language.GetString(TranslateState.MissionLocation, mission.Location);
        mWaves.text = Language.GetString(TranslateState.MissionWaves, mission.Waves.Count);
        mEnemies.text = Language.GetString(TranslateState.MissionEnemiesCount, enemies.Count);
        mLevel.text = Language.GetString(TranslateState.MissionEnemiesLevel, enemies.Min(e => e.Level), enemies.Max(e => e.Level));
    }

    /// <summary>
    /// Only the current and done missions open this panel, so any shown can be fought.
    /// </summary>
    private void onStart()
    {
        Fight.Mission = mMission;
        Fight.Waves = mMission.Waves;
        WorldPlayerPrefs.SaveWorld();
        FadeInOutScreen.Instance.TweenToBlack(() => SceneManager.LoadScene("Fight"));
    }
}
