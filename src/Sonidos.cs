/*
 * Plays each sound on a new copy of prefabAudio; Tecla picks a clip from teclas with GetRandom and
 * plays it.
 */
using UnityEngine;

public class Sonidos : MonoBehaviour {

    public static Sonidos instancia;
    public AudioClip[] teclas;
    public AudioSource prefabAudio;
    void Awake()
    {
        instancia = this;
    }
    void Sonar(AudioClip audio)
    {
        AudioSource sonido = Instantiate(instancia.prefabAudio);
        sonido.clip = audio;
        sonido.Play();
    }

    /// <summary>
    /// Static, so it needs Awake to have set instancia first.
    /// </summary>
    public static void Tecla()
    {
        instancia.Sonar(instancia.teclas.GetRandom());
    }
}
