/*
 * Keeps one persistent instance that buttons call to open screens. The first instance survives
 * scene loads and becomes scr, and later ones destroy themselves. Each Open method activates its
 * screen object when that screen isn't current. When it already is current, the method either
 * turns the settings screen off or starts a scene change.
 */
using UnityEngine;

namespace StandardAssets
{
    public class StaticObjects : MonoBehaviour
    {
        public static StaticObjects scr;

        void Awake()
        {
            // A duplicate arriving with a newly loaded scene is destroyed, so scr keeps pointing
            // at the first instance.
            if (scr == null)
            {
                DontDestroyOnLoad(gameObject);
                scr = this;
            }
            else if (scr != this)
                Destroy(gameObject);
        }

        public void OpenSettings()
        {
            if (Scene.current != Scene.settings)
                Scene.scr.settings.SetActive(true);
            else
                Scene.scr.settings.SetActive(false);
        }
        /// <summary>
        /// Pressing Menu while already in the menu moves to the world map, and OpenMap does the
        /// reverse, so these two buttons swap between those screens.
        /// </summary>
        public void OpenMenu()
        {
            if (Scene.current != Scene.menu)
                Scene.scr.menu.SetActive(true);
            else
                Scene.ChangeScene(Scene.worldMap, Transition.right);
        }
        public void OpenGame()
        {
            if (Scene.current != Scene.game)
                Scene.scr.game.SetActive(true);
            else
                Scene.ChangeScene(Scene.game, Transition.up);
        }
        public void OpenShop()
        {
            if (Scene.current != Scene.shop)
                Scene.scr.shop.SetActive(true);
            else
                Scene.ChangeScene(Scene.shop, Transition.down);
        }
        public void OpenMap()
        {
            if (Scene.current != Scene.worldMap)
                Scene.scr.worldMap.SetActive(true);
            else
                Scene.ChangeScene(Scene.menu, Transition.left);
        }
    }
}
