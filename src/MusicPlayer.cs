/*
 * Plays .mp3 files from a music folder as a looping radio station and drives its progress bar, its
 * elapsed and total time labels and its song-name popup. Start picks the folder, creating it on
 * device builds, and ReloadSounds starts one loading coroutine per file, so clips fills in over
 * the following frames in the order loads complete. Update advances the elapsed time every frame.
 * Only while RADIO_.RADIO_STATION is 4 does it start the next clip when playback stops, honour
 * restart requests and show the track counter. Every automatic or NEXT/PREV track change goes
 * through Seek then PlayCurrent, which resets the time display through SONG_TIME_SETUP.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
 
public class MusicPlayer : MonoBehaviour
{
    public GameObject LEVEL_SONG;
    public GameObject LEVEL_SONG_BKG;
     public Text SONG_TIME_;
     public Text SONG_TIME_END;
    public GameObject RADIO;
     public GameObject SONGNAME_UI;
 
    public Text SONG_;
    public Text SONG;
    public Text HENRE;
 
    public AudioSource source = null;
    /// <summary>
    /// Position in clips of the playing track. Seek keeps it between 0 and Count-1.
    /// </summary>
    private int currentIndex = 0;
    private FileInfo[] soundFiles = null;
    /// <summary>
    /// Set to 1 when no clip is loaded by the end of Start. It is cleared when ReloadSounds runs,
    /// or in Update once station 4 sees a count above zero.
    /// </summary>
    public static int alert;
    /// <summary>
    /// Track count and the 1-based current track for the counter label, refreshed only while
    /// station 4 is selected.
    /// </summary>
    int ALL;
    int CURRENT;
 
    public List<AudioClip> clips = new List<AudioClip>();
    private List<string> validExtensions = new List<string>() { ".mp3"};
  string absolutePath = "/mnt/sdcard/ZIL130_Music";
     bool SONG_TIME_SET;
     /// <summary>
     /// Elapsed-time state. song_time_all is the length in whole seconds. song_time_current is the
     /// elapsed seconds, counted within the current minute for long songs. song_time_current1 is
     /// the total elapsed seconds used for the bar. song_time_type is true for songs of 60 s or
     /// more.
     /// </summary>
     float song_time_all;
     float song_time_current;
  float song_time_current1;
     bool song_time_type;
     int song_minutes;
     int song_cur_minute;
 
 
 
     /// <summary>
     /// Rewinds the elapsed display and the bar to zero without touching playback.
     /// </summary>
     public void res()
     {
            song_time_current = 0;
            song_cur_minute = 0;
            song_time_current1 = 0;
            LEVEL_SONG.GetComponent<Image>().fillAmount = song_time_current / song_time_all;
     }
 
     /// <summary>
     /// Called every frame from Update. Time advances only while the AudioSource plays, at 0.94 of
     /// real time, but the label is rewritten even when playback is paused.
     /// </summary>
     void UPDATE_SONG_TIME()
     {
        if(SONG_TIME_SET == true)
        {
            if(song_time_type == false)
            {
               if(gameObject.GetComponent<AudioSource>().isPlaying)
               {
                     song_time_current = song_time_current + Time.deltaTime  * 0.94f; 
                    LEVEL_SONG.GetComponent<Image>().fillAmount = song_time_current / song_time_all;
               }

                if(song_time_current < 10)
                {
                    SONG_TIME_.text = "00:0" + (int)song_time_current;
                }
                else
                {
                    SONG_TIME_.text = "00:" + (int)song_time_current;
                }
            }
            else if(song_time_type == true)
            {

                if(gameObject.GetComponent<AudioSource>().isPlaying)
               {
                    song_time_current = song_time_current + Time.deltaTime  * 0.94f;
                    song_time_current1 = song_time_current1 + Time.deltaTime  * 0.94f;

                    LEVEL_SONG.GetComponent<Image>().fillAmount = song_time_current1 / song_time_all;

                     // For long songs the seconds counter wraps after passing 60 and the minute
                     // counter rises. For example, after about 125 counted seconds the label reads
                     // 02:05.
                     if(song_time_current > 60)
                     {
                         song_cur_minute++;
                         song_time_current = 0;
                     }

               }
               // The label writes a single leading 0 before the minute, so the minute counter is
               // held to one digit.
               if(song_cur_minute > 9)
               {
                   song_cur_minute = 9;
               }
               if(song_cur_minute < 1)
               {
                     if(song_time_current < 10)
                    {
                        SONG_TIME_.text = "00:0" + (int)song_time_current;
                    }
                    else
                    {
                        SONG_TIME_.text = "00:" + (int)song_time_current;
                    }

               }
               else
               {
                    if(song_time_current < 10)
                    {
                        SONG_TIME_.text = "0" + song_cur_minute + ":0" + (int)song_time_current;
                    }
                    else
                    {
                        SONG_TIME_.text = "0" + song_cur_minute + ":" + (int)song_time_current;
                    }
               }
            }
        }     

     }

     /// <summary>
     /// Fills the total-time label from the length truncated to whole seconds. A length of 45.7
     /// gives 00:45 in the short format, while 185 splits into 3 minutes and 5 seconds, shown as
     /// 03:05 in the long format.
     /// </summary>
     void SONG_TIME_SETUP(float song_lenght)
     {
        song_time_current = 0;
        song_time_current1 = 0;
        SONG_TIME_SET = true;
        song_time_all = (int)song_lenght;
        song_minutes = 0;
        song_cur_minute = 0;
        if(song_time_all < 60)
        {
           SONG_TIME_END.text = "00:" + song_time_all;
           song_time_type = false;
        }
        else
        {
            song_minutes = (int)song_time_all / 60;
            int seconds;
            seconds = (int)song_time_all - song_minutes * 60;
            song_time_type = true;

            if(song_minutes > 0)
            {
                if(seconds > 9)
                {
                    SONG_TIME_END.text = "0"+ song_minutes + ":"+ seconds;
                }
                else
                {
                    SONG_TIME_END.text = "0"+ song_minutes + ":0"+ seconds;
                }

                if(song_minutes > 9)
                {
                    song_minutes = 9;
                }
            }
        }
     }



    void Start()
    {
           LEVEL_SONG.GetComponent<Image>().fillAmount = 0;
           

            // In the editor the music is read from a project folder. On device builds the
            // external-storage folder is created when it is missing, so ReloadSounds can list it.
            if(Application.isEditor)
            {
              absolutePath = "Assets/RADIO_MUSIC1";
            }
            else
            {
                 if(!Directory.Exists(absolutePath))
                    {   
                        // Create the music folder if not exists
                        Directory.CreateDirectory(absolutePath);
                    }     
            }
            
            

          ReloadSounds();
 
        // Coroutines that have not finished have added nothing at this point, so the alert can be
        // set even when files exist. Update clears it once station 4 sees loaded clips.
        if (clips.Count == 0)
        {
            alert = 1;
        }
    }
 
  void  Update()
  {
        UPDATE_SONG_TIME();
    

            if(RADIO_.RADIO_STATION == 4)
            {
                 // ALL still holds the previous frame's count here, since it is updated further
                 // down.
                 if(ALL > 0 & alert == 1)
                 {
                     alert = 0;
                 }
                 
                
            if(alert == 1)
            {
                HENRE.GetComponent<Text>().text = "0/0";
                SONG.GetComponent<Text>().text = "Музыка в папке не найдена!" ;
            }
            

                // When the current clip ends, or none was started, this advances to the next clip
                // and plays it, looping the folder; with no clips loaded it waits.
                if (!gameObject.GetComponent<AudioSource>().isPlaying & clips.Count > 0)
                {
            // Seek also runs before the first play, so the first automatic track is index 1 when
            // two or more clips are loaded. For example, with three clips playback begins with the
            // second.
            Seek(SeekDirection.Forward);
			PlayCurrent();
			 SONG.GetComponent<Text>().text = "" + gameObject.GetComponent<AudioSource>().clip.name ;
                }

                  ALL = clips.Count;
                CURRENT = currentIndex +1;

                // PLAY_PLEER = 1 is a one-shot request: restart from the first clip, then clear
                // it. It waits while no clips are loaded.
                if(RADIO_.PLAY_PLEER == 1 & ALL > 0)
                {
                    currentIndex = 0;
                     PlayCurrent();
                     SONG.GetComponent<Text>().text = "" + gameObject.GetComponent<AudioSource>().clip.name ;
                     RADIO_.PLAY_PLEER = 0;
                }

           HENRE.GetComponent<Text>().text = "" + CURRENT +" / "+ ALL;
             
            }
 
    }
 
      

    

	public void NEXT()
    {
       Seek(SeekDirection.Forward);
			PlayCurrent();

			 SONG.GetComponent<Text>().text = "" + gameObject.GetComponent<AudioSource>().clip.name;
    }

    public void PREV()
    {
       Seek(SeekDirection.Backward);
			PlayCurrent();
			 SONG.GetComponent<Text>().text = "" + gameObject.GetComponent<AudioSource>().clip.name;
    }
 
	/// <summary>
	/// Moves the index with wraparound in both directions: forward from the last clip goes to 0,
	/// and back from 0 goes to the last. At least one clip must be loaded, because the forward step
	/// takes the remainder by clips.Count.
	/// </summary>
	private void Seek(SeekDirection d)
    {
		if (d == SeekDirection.Forward)
        {
			currentIndex = (currentIndex + 1) % clips.Count;
		}
        else
        {
			--currentIndex;
			if (currentIndex < 0)
            {
				currentIndex = clips.Count - 1;
			}
		}
	}
 
	public enum SeekDirection
	{
		Forward,
		Backward
	}


    /// <summary>
    /// Loads clips[currentIndex] into source, restarts the time display from the clip length, and
    /// shows the name popup only when no blurred UI is up and the radio panel is hidden.
    /// </summary>
    void PlayCurrent()
    {
        source.clip = clips[currentIndex];
        source.Play();
        SONG_TIME_SETUP(gameObject.GetComponent<AudioSource>().clip.length);

         if(GAME.BLUR_UI == false)
         {
             if(RADIO.gameObject.activeInHierarchy == false)
             {

                 SONGNAME_UI.SetActive(true);
                  string clip_name = gameObject.GetComponent<AudioSource>().clip.name;
          // Drops the last four characters, the .mp3 extension that LoadFile keeps in the name, so
          // track.mp3 becomes track.
          SONG_.GetComponent<Text>().text = "" + clip_name.Substring(0, clip_name.Length-4);
             
             }

         }
    }

	/// <summary>
	/// Clears the alert and the list, then loads only the files whose extension passes
	/// IsValidFileType.
	/// </summary>
	private void ReloadSounds()
    {
        alert = 0;
		clips.Clear();
		var info = new DirectoryInfo(absolutePath);
         soundFiles = info.GetFiles()
        .Where(f => IsValidFileType(f.Name))
        .ToArray();
       
		foreach (var file in soundFiles)
        {
			StartCoroutine(LoadFile(file.FullName));
		}
	}

    //Check to see if the file has a valid extension
    private bool IsValidFileType(string fileName)
    {
        // List.Contains compares case-sensitively, so a file named TRACK.MP3 is skipped.
        return validExtensions.Contains(Path.GetExtension(fileName));
    }

	private IEnumerator LoadFile(string path)
    {
        var www = new WWW("file://" + path);
        var clip = www.GetAudioClip(true, true);

        //metadata isn't read until the clip is ready for playback so wait
        while(!clip.isReadyToPlay)
        yield return www;

        //once its ready, we need to store the title for later
        clip.name = Path.GetFileName(path);

        //finally add it to our clips
        clips.Add(clip);           
    } 
}
