/*
 * Keeps at most one pop-up open through static state: opening one hides and forgets the previous
 * one, and OpenPopup names the one shown.
 */
using Assets.Scripts.Menu;
using UnityEngine;

namespace Core.Services
{
    public class MenuNavigationController : MonoBehaviour
    {
        public static Popup OpenPopup { get; private set; }

        public static void HidePopup()
        {
            // With nothing open, ?. skips the hide.
            OpenPopup?.gameObject.SetActive(false);
            OpenPopup = null;
        }

        public static void HidePopupAndOpen(Popup popup)
        {
            HidePopup();
            popup.gameObject.SetActive(true);
            OpenPopup = popup;
        }
    }
}
