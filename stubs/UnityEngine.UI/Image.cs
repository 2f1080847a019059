// Stand-in for Unity's UI Image: a sprite with a fill amount.
namespace UnityEngine.UI
{
    public class Image : Graphic
    {
        [SerializeField]
        private Sprite m_Sprite;

        [SerializeField]
        private float m_FillAmount = 1.0f;

        public Sprite sprite
        {
            get { return m_Sprite; }
            set { m_Sprite = value; }
        }

        public float fillAmount
        {
            get { return m_FillAmount; }
            set { m_FillAmount = Mathf.Clamp01(value); }
        }

        // The stand-in's sprites are blank and have no pixel size, so sizeDelta stays as it is.
        public override void SetNativeSize()
        {
        }
    }
}
