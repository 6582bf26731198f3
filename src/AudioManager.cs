/*
 * Plays one system sound. Awake adds an AudioSource, TestSysSeSetUp loads a clip for it, and Play
 * or Pause act on it.
 */
using UnityEngine;

namespace CaltaDex.System
{
    /// <summary>
    /// システム効果音.
    /// </summary>
    public class AudioManager : SingletonMonoBehaviour<AudioManager>
    {
        private AudioSource sysSe;

        private void Awake()
        {
            sysSe = gameObject.AddComponent<AudioSource>();
        }

        public void TestSysSeSetUp(string fileName)
        {
            // A file name such as "click" loads "Sound/SE/click".
            sysSe.clip = Resources.Load<AudioClip>("Sound/SE/" + fileName);
        }

        public void PlaySysSE() => sysSe.Play();

        public void PauseAllSE() => sysSe.Pause();
    }
}
