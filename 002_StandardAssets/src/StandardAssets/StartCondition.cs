using UnityEngine;
using UnityEngine.UI;

namespace StandardAssets
{
    public class StartCondition : MonoBehaviour
    {
        public Text text;
        public Image image;

        void OnValidate()
        {
            // Fields set by hand in the Inspector are kept; lookups run only when one of them is
            // unassigned, and the version label is refreshed either way.
            if (text == null || image == null)
                Init();
            else
                SetVersion();
        }
        void Start()
        {
            image.color = Color.black;
        }
        void Init()
        {
            text = GetComponent<Text>();
            // The image is looked up on the parent object, so this object must have a parent.
            image = transform.parent.GetComponent<Image>();
            SetVersion();
        }

        void SetVersion()
        {
            text.text = GameSettings.version;
        }
    }
}
