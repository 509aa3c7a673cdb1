/*
 * Names the sounds; each value's number indexes SoundController's clip array.
 */
namespace Core.VO
{
    public enum AudioClipType
    {
        ButtonClick
    }
}
