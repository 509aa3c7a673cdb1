/*
 * Lets listeners learn when an object closes; each handler receives an IClosed.
 */
using System;

namespace Assets.Scripts.Menu
{
    public interface IClosed
    {
        event Action<IClosed> Closed;
    }
}
