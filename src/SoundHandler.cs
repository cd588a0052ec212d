/*
 * Plays sound effects and background music through two AudioSource components on the same object.
 * The first instance is kept in a static field and persists across scene loads. Effects are chosen
 * by name and play at a random pitch unless the name sets one, and none play when GameData turns
 * effects off.
 */
using UnityEngine;

public class SoundHandler : MonoBehaviour {

    public AudioClip click;
    public AudioClip sq1;
    public AudioClip splash;
    public AudioClip ring;
    public AudioClip dot;
    private AudioSource audioSource;
    private AudioSource music;

    /// <summary>
    /// Set by the first instance to run Start; any later instance deactivates itself.
    /// </summary>
    public static SoundHandler sound;

	void Start () 
    {
        if( sound==null )
        {
            sound = this;
            DontDestroyOnLoad(this);
        }
        else
        {
            gameObject.SetActive(false);
        }

        // Expects at least two AudioSources: the first plays effects and the second plays music.
        AudioSource[] sources = GetComponents<AudioSource>();
        audioSource = sources[0];
        music = sources[1];

        if( GameData.data.musicOn )
            music.Play();
	}
	
	void Update () 
    {
	}

    public void PlayClip( string clip )
    {
        if( !GameData.data.sfxOn ) return;

        AudioClip myClip = null;
        float pitch = Random.Range(.8f,1.2f);

        switch( clip )
        {
            case "click":   myClip = click; pitch = 1; break;
            case "resume":	myClip = click; pitch = 1.1f; break;
            case "squish":  myClip = sq1; break;
            case "splash":  myClip = splash; break;
            case "ring":    myClip = ring; break;
            case "dot":     myClip = dot; pitch = 1.5f; break;
        }

        // An unrecognised name leaves myClip null, so nothing plays.
        if( myClip!=null )
        {
            audioSource.clip = myClip;
            audioSource.pitch = pitch;
            audioSource.Play();
        }
    }

    public void PlaySquish( float platLength )
    {
        audioSource.clip = sq1;
        audioSource.pitch = Random.Range(.8f,1.2f);
        audioSource.Play();
    }

    public void StartPitchDrop()
    {

    }

    public void PauseMusic()
    {
        music.Pause();
    }

    public void ResumeMusic()
    {
        music.Play();
    }
}
