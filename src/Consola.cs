/*
 * Switches a console between an initial, a key and a binary mode by enabling input scripts and
 * showing UI objects. Each public method writes all three mode flags, so only the chosen mode's
 * objects stay active.
 */
using UnityEngine;

public class Consola : MonoBehaviour {
    public Transform radarSolo, radarTeclas, macheteBinario, botoneraTeclas, indicadorBinario;
    public InputTeclas iTeclas;
    public InputBinario iBinario;
    /// <summary>
    /// Starts in the initial mode, with both input scripts disabled and every mode object hidden.
    /// </summary>
    void Awake () {
        DesactivarModos();
    }
    public void DesactivarModos()
    {
        modoInicial = true;
        modoTeclas = false;
        modoBinario = false;
    }
    public void IniciarModoTeclas()
    {
        modoInicial = false;
        modoTeclas = true;
        modoBinario = false;
    }
    public void IniciarModoBinario()
    {
        modoInicial = false;
        modoTeclas = false;
        modoBinario = true;
    }
    bool modoInicial
    {
        set
        {

        }
    }
    bool modoTeclas
    {
        set
        {
            iTeclas.enabled = value;
            radarTeclas.gameObject.SetActive(value);
            botoneraTeclas.gameObject.SetActive(value);
        }
    }
    /// <summary>
    /// radarSolo shows only in binary mode; radarTeclas shows only in key mode.
    /// </summary>
    bool modoBinario
    {
        set
        {
            iBinario.enabled = value;
            radarSolo.gameObject.SetActive(value);
            macheteBinario.gameObject.SetActive(value);
            indicadorBinario.gameObject.SetActive(value);
        }
    }
}
