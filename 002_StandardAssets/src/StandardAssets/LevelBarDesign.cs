using UnityEngine;
using UnityEngine.UI;

namespace StandardAssets
{
    public partial class LevelBarDesign : MonoBehaviour
    {
        public EndOutcome endOutcome;
        [Space]
        public GameObject round;
        public GameObject bar;
        public GameObject without;

        [Space]
        public Text[] endBarText;

        void Start()
        {
            Init();
        }
        void OnValidate()
        {
            Init();
        }
        /// <summary>
        /// Runs from both Start and OnValidate, so CheckOutcome also runs in the editor whenever a
        /// field changes.
        /// </summary>
        void Init()
        {
            CheckOutcome();
        }
    }
}
