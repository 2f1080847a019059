/*
 * Makes each child of the world mission map a mission button indexed by its child position, then
 * colors the buttons by the player's progress: green for the current mission, brown for completed
 * ones and red for locked ones. Awake sets the language and wires the buttons, Start applies the
 * states, and a click opens the mission info panel for that index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class WorldMissions : MonoBehaviour
{
    private Button[] mMission;

    private void Awake()
    {
        Language.Set(Player.Instance.LanguageType);

        // Sized to all children, so entries for children without a Button object stay null; both
        // loops skip those with the same check.
        mMission = new Button[transform.childCount];
        for (int i = 0; i < mMission.Length; i++)
        {
            if (!transform.GetChild(i).Find("Button")) continue;

            mMission[i] = transform.GetChild(i).Find("Button").GetComponent<Button>();
            mMission[i].onClick.RemoveAllListeners();
            // Copies the index so each listener keeps its own value instead of sharing the loop
            // variable.
            int id = i;
            mMission[i].onClick.AddListener(() => onClick(id));
        }
    }

    private void Start()
    {
        SetActiveMissions();
    }

    private void SetActiveMissions()
    {
        for (int i = 0; i < mMission.Length; i++)
        {
            if (!transform.GetChild(i).Find("Button")) continue;

            // The player's Mission is a 0-based index here: with Mission 3, buttons 0 to 2 are
            // brown, 3 is green and animated, and 4 onward are red and disabled.
            bool current = i == Player.Instance.Mission;

            if (current) mMission[i].image.sprite = Content.GetIcon("CircleGreen");
            else
            {
                if (i < Player.Instance.Mission)
                {
                    mMission[i].image.sprite = Content.GetIcon("CircleBrown");
                }
                else
                {
                    mMission[i].image.sprite = Content.GetIcon("CircleRed");
                }
            }
            mMission[i].interactable = i <= Player.Instance.Mission;
            mMission[i].GetComponent<Animator>().enabled = current;

            if (mMission[i].transform.Find("Level"))
            {
                // Labels count from 1, so button 0 shows 1.
                mMission[i].transform.Find("Level").GetComponent<Text>().text = (i + 1).ToString();
                mMission[i].transform.Find("Level").gameObject.SetActive(mMission[i].interactable);
            }


            if (mMission[i].transform.Find("Lock"))
            {
                // The lock icon and the level label show opposite states.
                mMission[i].transform.Find("Lock").gameObject.SetActive(!mMission[i].interactable);
            }
        }
    }

    private void onClick(int id)
    {
        // The child index goes to Mission.GetMission unchanged.
        ManagerUI.GetPanel<PanelMissionInfo>().Set(Mission.GetMission(id));
        ManagerUI.GetPanel<PanelMissionInfo>().Show();
        Audio.PlayOneTime(SoundType.UIClick_Loud);
    }
}
