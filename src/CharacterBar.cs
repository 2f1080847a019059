/*
 * A floating bar that follows its owner. Awake caches the child controls; Mana is optional and
 * stays null when absent. Set hooks up a click handler and the owner, and both Update and
 * LateUpdate place the bar CanvasY above the owner with a fixed 45° tilt. In the "City" scene it
 * shows the clickable button with raycasting on; elsewhere it shows the health, mana and cast
 * sliders.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class CharacterBar : MonoBehaviour
{
	[System.NonSerialized] public Slider mHealth, mMana,mCast;

	private RectTransform mFightHolder;
    private Button mCanvasButton;
    private Text _level;
    public float CanvasY = 0.8f;

    private Transform mOwner;

    void Awake() {
        mFightHolder = transform.Find("Fight").GetComponent<RectTransform>();
        mCanvasButton = transform.Find("Button").GetComponent<Button>();
        mHealth = mFightHolder.Find("Health").GetComponent<Slider>();
        mMana = mFightHolder.Find("Mana")? mFightHolder.Find("Mana").GetComponent<Slider>() : null;
        _level = mHealth.transform.Find("Level").GetComponent<Text>();
        mCast = mFightHolder.Find("Cast").GetComponent<Slider>();
        mCast.maxValue = 1f;
        // Cleared here, before any Start, so the owner's listener added by Set in its Start stays.
        mCanvasButton.onClick.RemoveAllListeners();
    }

    void Start()
    {
        mCanvasButton.transform.Find("Icon").transform.localPosition = new Vector3(0, -15, -50);
        // Clicks reach the button only in the City scene.
        GetComponent<GraphicRaycaster>().enabled = (Player.CurrentScene == "City");
        SetCastingVisible(false);
    }

    public void Set(UnityEngine.Events.UnityAction canvasEvent, Transform owner) {
        mCanvasButton.onClick.AddListener(canvasEvent);
        mOwner = owner;
    }

    public void SetLevel(int lvl) {
        _level.text = lvl.ToString();
    }
    
    void Update() {
        UpdateCanvas();
    }
	
	void LateUpdate() {
        UpdateCanvas();
    }

    public void SetCanvasVisible(bool state) {
        mCanvasButton.gameObject.SetActive(Player.CurrentScene == "City");
        // The button and the fight sliders are mutually exclusive; state only toggles the whole
        // bar.
        mFightHolder.gameObject.SetActive(!mCanvasButton.gameObject.activeSelf);
        gameObject.SetActive(state);
    }

    protected void UpdateCanvas() {
        if (mOwner == null) return;
        // Runs in LateUpdate as well, so the bar catches owner movement made later in the frame.
        transform.position = mOwner.position + new Vector3(0, CanvasY, 0);
        transform.rotation = Quaternion.Euler(45, 0, 0);
    }

    public void SetCastingVisible(bool state)
    {
        mCast.gameObject.SetActive(state);       
    }
   
    public void SetCastingValue(float maxVal, float val)
    {
        SetCastingVisible(true);
        mCast.maxValue = maxVal;
        mCast.value = val;
        // Hides the cast slider once complete: maxVal 2 with val 2 shows it and then hides it in
        // the same call.
        if (val >= maxVal)
        {
            mCast.gameObject.SetActive(false);
        }
    }
}
