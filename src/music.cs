/*
 * Plays background music from five clip sets, picked either by a style property or by a radio
 * station polled every 20 frames. Switching sets, or nearing a clip's end, calls playMusic, which
 * starts a new clip on audio1 at zero volume. It shows the clip's name when the object's own
 * AudioSource is playing. Start loads the saved RADIO_VOLUME preference times ten, registers
 * MyMusic and defaults to the rock set.
 */
using UnityEngine;


public class music : MonoBehaviour  {

	public static music MyMusic;
	public AudioSource audio1;
	private float VOLUME;

	public enum EStyleMusic{
		rock,rap,pop,shanson,electro
	}
	[SerializeField] private EStyleMusic _styleMusic = EStyleMusic.rock;
	/// <summary>
	/// Playback restarts only when the value changes, and each style maps to its own clip set.
	/// </summary>
	public EStyleMusic styleMusic{
		get{
			return _styleMusic;
		}
		set{
			if (_styleMusic == value)
				return;
			_styleMusic = value;
			switch (_styleMusic) {
			case EStyleMusic.rock:{
				playCalmMusics();
				}
				break;
			case EStyleMusic.rap:{
				playEnemyMusics();
				}
				break;
			case EStyleMusic.pop:{
				playBatleMusics();
				}
				break;
			case EStyleMusic.shanson:{
				playBatle1Musics();
				}
				break;
			case EStyleMusic.electro:{
				playBatle2Musics();
				}
				break;
			}
		}
	}

	private bool selFirstAS = true;
	private Clips selClips;
	public Clips ROCKMusics;
	public Clips RAPMusics;
	public Clips POPMusics;
	public Clips SHANSONMusics;
	public Clips ELECTROMusics;
	public UnityEngine.UI.Text SONG_NAME;
	public float fadingMusic = 2f;
	public bool randomClips = true;

	private void playMusic(){
		selFirstAS = !selFirstAS;
		AudioSource src = selFirstAS ? audio1 : audio1;
		src.clip = selClips.GetClip(randomClips);
		src.volume = 0f;
		src.Play ();
		
		if (gameObject.GetComponent<AudioSource>().isPlaying) {
			SONG_NAME.gameObject.GetComponent<UnityEngine.UI.Text>().text = ""+gameObject.GetComponent<AudioSource>().clip.name;
		}
		
	}
	
	private void playCalmMusics(){
		selClips = ROCKMusics;
		playMusic ();
	}
	
	private void playEnemyMusics(){
		selClips = RAPMusics;
		playMusic ();
	}
	
	private void playBatleMusics(){
		selClips = POPMusics;
		playMusic ();
	}

	private void playBatle1Musics(){
		selClips = SHANSONMusics;
		playMusic ();
	}

	private void playBatle2Musics(){
		selClips = ELECTROMusics;
		playMusic ();
	}

	public void nextClip(){
		playMusic ();
	}





	void  Update ()  {
		if (Time.frameCount % 20 == 0) {
			// Stations -1 to 3 map to the electro, rock, rap, pop and shanson sets. Resetting the
			// flag makes each request switch only once, and this path leaves styleMusic unchanged.
			if (RADIO_.RADIO_STATION_SEL==1) {
				if (RADIO_.RADIO_STATION==-1) {
					playBatle2Musics ();
				}
				if (RADIO_.RADIO_STATION==0) {
					playCalmMusics ();
				}
				if (RADIO_.RADIO_STATION==1) {
					playEnemyMusics ();
				}
				if (RADIO_.RADIO_STATION==2) {
					playBatleMusics ();
				}
				if (RADIO_.RADIO_STATION==3) {
					playBatle1Musics ();
				}
				RADIO_.RADIO_STATION_SEL=0;
			}

			AudioSource src = selFirstAS ? audio1 : audio1;

			// Starts the next clip once at most fadingMusic seconds remain. Any exception here,
			// such as a missing clip, also starts one.
			try{
				if (src.clip.length - src.time <= fadingMusic) {
					playMusic ();
					src = selFirstAS ? audio1 : audio1;
				}
			}catch{
				playMusic ();
				src = selFirstAS ? audio1 : audio1;
			}

			AudioSource srco = selFirstAS ? audio1 : audio1;
			src.volume = Mathf.Clamp01 (src.time / fadingMusic);
			srco.volume =  VOLUME;
		}
	}

	void Start () {
		// A stored 0.05 gives 0.5, and a missing key reads as 0, which silences the music.
		VOLUME = PlayerPrefs.GetFloat ("RADIO_VOLUME")*10f;
		MyMusic = this;
		selClips = ROCKMusics;
	}

	public void APPLY_VOLUME(){
				VOLUME = PlayerPrefs.GetFloat ("RADIO_VOLUME")*10f;
				gameObject.GetComponent<AudioSource> ().volume = VOLUME;
			}
	
}
