using UnityEngine;

/// <summary>
/// Plays the background music on the AudioSource beside it.
/// </summary>
public class SoundManager : MonoBehaviour {

    public static SoundManager Instance;

    public AudioClip[] acBGM;

    void Awake() {
        Instance = this;
    }

    public void PlayBGM(int iNo) {
        AudioSource asBGM = GetComponent<AudioSource>();
        asBGM.clip = acBGM[iNo];
        asBGM.Play();
    }
}
