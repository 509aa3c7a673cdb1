/*
 * Plays clips through one shared instance. Awake stores the controller in a static field, and
 * PlaySound picks the clip whose array index equals the enum's value.
 */
using Core.VO;
using UnityEngine;

namespace Core.Services
{
    public class SoundController : MonoBehaviour
    {
        [SerializeField] private AudioSource _audioSource;
        // Indexed by AudioClipType.
        [SerializeField] private AudioClip[] _audioClips;

        private static SoundController _instance;

        private void Awake()
        {
            _instance = this;
        }

        public static void PlaySound(AudioClipType clipType)
        {
            // ButtonClick is 0, so it plays _audioClips[0]; a call before Awake, or with too short
            // an array, throws.
            _instance._audioSource.PlayOneShot(_instance._audioClips[(int)clipType]);
        }
    }
}
