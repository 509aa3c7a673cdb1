/*
 * Makes pop-ups of type T by copying one template, so each Create returns a new instance and the
 * template stays as it was.
 */
using Assets.Scripts.Menu;
using UnityEngine;

namespace Core.Services
{
    public class PopupFactory<T> where T : Popup
    {
        private readonly T _popup;

        public PopupFactory(T popup, MenuNavigationController menuNavigationController, SoundController soundController)
        {
            _popup = popup;
        }

        public T Create()
        {
            return Object.Instantiate(_popup);
        }
    }
}
