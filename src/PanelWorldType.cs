/*
 * Drives the world map's switch between the hunting and missions views and leads back to the City
 * scene. SetCanvasActive is the one place that sets SelectedMission, the map path, both world
 * canvases and both toggles together, so they stay in step.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PanelWorldType : MonoBehaviour
{
    /// <summary>
    /// 1 while the missions view is shown and 0 for hunting; skipped by Unity serialization.
    /// </summary>
    [System.NonSerialized]
    public int SelectedMission = 1;

    private GameObject _pathObject;
    private GameObject mHunting;
    private GameObject mMission;
    private Toggle mMapHunting;
    private Toggle mMapMissions;

    private void Awake()
    {
        _pathObject = GameObject.Find("MapPath").gameObject;
        mHunting = GameObject.Find("World/CanvasHunting");
        mMission = GameObject.Find("World/CanvasWorldMissions");
        mMapHunting = transform.Find("MapType/Hunting").GetComponent<Toggle>();
        mMapMissions = transform.Find("MapType/Missions").GetComponent<Toggle>();
    }

    public void onBack()
    {
        WorldPlayerPrefs.SaveWorld();
        // The world is saved before the fade starts, and the scene loads only once the fade to
        // black calls back.
        FadeInOutScreen.Instance.TweenToBlack(() => SceneManager.LoadScene("City"));
        Audio.ChangeMusicFadeOut(SoundType.CityBackground);
    }

    public void onChangeToggle(Toggle toggle)
    {
        // Only a toggle being switched on acts; a toggle turning off is ignored.
        if (toggle.isOn)
        {
            switch (toggle.name)
            {
                case "Hunting":
                    SetCanvasActive(false);
                    break;
                case "Missions":
                    SetCanvasActive(true);
                    break;
            }
            Audio.PlayOneTime(SoundType.UIClick_Loud);
        }
    }

    public void SetCanvasActive(bool mission)
    {
        SelectedMission = mission ? 1 : 0;
        _pathObject.SetActive(mission);
        mHunting.SetActive(!mission);
        mMission.SetActive(mission);

        // Keeps both toggles matching the view when the view is changed from code.
        mMapHunting.isOn = !mission;
        mMapMissions.isOn = mission;
    }
}
