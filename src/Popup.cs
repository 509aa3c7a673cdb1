using UnityEngine;

namespace Assets.Scripts.Menu
{
    /// <summary>
    /// Hidden until MenuNavigationController opens it.
    /// </summary>
    public class Popup : MonoBehaviour
    {
        protected void Awake()
        {
            gameObject.SetActive(false);
        }
    }
}
