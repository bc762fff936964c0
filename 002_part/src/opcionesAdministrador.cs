/*
 * Drives an options screen: it reads sound and language flags from PlayerPrefs, sets label text in
 * Spanish or English, and enables only the button that would switch each flag. UI buttons call
 * cambiaOpciones with a command string, which writes the flag and refreshes text and buttons. It
 * also swaps the options and credits panels, and converts fixed ObscuredPrefs integers to and from
 * comma-separated key:value text.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

public class opcionesAdministrador : MonoBehaviour
{
    public Text txtTitulo,txtSonido,txtIdioma,txtRecuperaCompras,txtCreditos,txttextoCreditos,txtCargar,txtGuardar;
    public Button btnSonidoOn,btnSonidoOff,btnIdiomaEsp,btnIdiomaEng,btnCreditos,btnCargar,btnGuardar;
    public GameObject pnlOpciones, pnlCreditos;
    static Dictionary<string,int>pn;

    /// <summary>
    /// Labels are set before buttons are refreshed, and both read the stored prefs, so the screen
    /// shows the saved choices when it opens.
    /// </summary>
    void Start()
    {
        cambiarIdioma();
        validaOpciones();
    }

    void Update()
    {

    }

    /// <summary>
    /// The button for the current setting is disabled and the other one enabled. For example,
    /// ppsonido 1 leaves only the off button usable. Any other value, including an unset key, takes
    /// the else branch.
    /// </summary>
    void validaOpciones()
    {
        if(PlayerPrefs.GetInt("ppsonido")==1){
            btnSonidoOff. interactable=true;
            btnSonidoOn.interactable=false;
        }else{
            btnSonidoOn. interactable=true;
            btnSonidoOff.interactable=false;
        }

        if(PlayerPrefs.GetInt("ppidioma")==1){
            btnIdiomaEng. interactable=true;
            btnIdiomaEsp.interactable=false;
        }else{
            btnIdiomaEng.interactable=false;
            btnIdiomaEsp.interactable=true;
        }
    }

    /// <summary>
    /// A ppidioma of 1 selects the Spanish labels, and every other value selects English.
    /// </summary>
    void cambiarIdioma()
    {
        if(PlayerPrefs.GetInt("ppidioma")==1){
            txtTitulo.text="OPCIONES";
            txtSonido.text="SONIDO";
            txtIdioma.text="IDIOMA";
            txtRecuperaCompras.text="RECUPERAR COMPRAS";
            txtCreditos.text="CREDITOS";
            txttextoCreditos.text="TEXTO DE LOS CREDITOS";
            txtCargar.text="CARGAR DATOS";
            txtGuardar.text="GUARDAR DATOS";
        }else{
            txtTitulo.text="OPTIONS";
            txtSonido.text="SOUND";
            txtIdioma.text="LANGUAGE";
            txtRecuperaCompras.text="RESTORE PURCHASES";
            txtCreditos.text="CREDITS";
            txttextoCreditos.text="TEXTO DE LOS CREDITOS EN INGLES";
            txtCargar.text="LOAD";
            txtGuardar.text="SAVE";
        }

    }

    /// <summary>
    /// A command that matches no case changes nothing.
    /// </summary>
    public void cambiaOpciones(string opcion)
    {
        switch (opcion) {
            case "SONIDO_ON":
                PlayerPrefs.SetInt("ppsonido",1);
                validaOpciones();
                break;
            case "SONIDO_OFF":
                PlayerPrefs.SetInt("ppsonido",0);
                validaOpciones();
                break;
            case "IDIOMA_ESP":
                PlayerPrefs.SetInt("ppidioma",1);
                cambiarIdioma();
                validaOpciones();
                break;
            case "IDIOMA_ENG":
                PlayerPrefs.SetInt("ppidioma",0);
                cambiarIdioma();
                validaOpciones();
                break;
            case "CREDITOS":
                pnlOpciones.SetActive(false);
                pnlCreditos.SetActive(true);
                break;
            case "VUELVE_OPCIONES":
                pnlCreditos.SetActive(false);
                pnlOpciones.SetActive(true);
                break;
        }
    }

    public void cargaDatosGuardados()
    {
        string datosGuardados="ppScore:3000,ppAutoFordGT:1,ppPistaNevada:1,";
        // RemoveEmptyEntries drops the empty entry after the trailing comma, so only key:value
        // pairs reach the loop.
        string[] datosGuardadosSplit=datosGuardados.Split(new char[]{','},StringSplitOptions.RemoveEmptyEntries);
        string[] prefGuardados;
        foreach (var item in datosGuardadosSplit)
        {
            // Each pair splits at the colon. For example, "ppScore:3000" gives the key ppScore and
            // the value 3000, which is stored as an obscured integer.
            prefGuardados=item.Split(':');
            ObscuredPrefs.SetInt(prefGuardados[0].ToString(),Convert.ToInt32(prefGuardados[1]));
        }
    }

    /// <summary>
    /// Builds the same key:value, format that cargaDatosGuardados parses, with one entry per listed
    /// key and a trailing comma, such as "ppPistaNevada:1,ppPistaPlayera:1,...".
    /// </summary>
    public string preparaDatosGuardados()
    {
        string datosGuardados=string.Empty;
        string datosPlayerPrefs="ppPistaNevada,ppPistaPlayera,ppPistaCiudad,ppAutoFordGT,ppAutoChallenger,ppAutoMurcielago,ppPowerDedos,ppPowerTrans,";
        string[] datosPlayerPrefsSplit=datosPlayerPrefs.Split(new char[]{','},StringSplitOptions.RemoveEmptyEntries);
        foreach (var item in datosPlayerPrefsSplit)
        {
            datosGuardados=datosGuardados+item+":"+ObscuredPrefs.GetInt(item.ToString())+",";
        }
        return datosGuardados;
    }
}
