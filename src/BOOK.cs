/*
 * Collectible book. When the player touches it, the book shows its page, plays a sound, stores
 * itself as found in PlayerPrefs and raises the saved found count. OnEnable removes books already
 * marked found.
 */
using UnityEngine;
public class BOOK : MonoBehaviour
{
    public int ID_;
    int this_ID;
    public GameObject UI_;
    public AudioClip OPEN_;
    int ALL_;

    void OnTriggerEnter(Collider car2)
    {
		if(car2.gameObject.tag == "Player")
		{
            PHOTO_COLLAGE.SHOW_PAGE =ID_;
            AudioSource.PlayClipAtPoint(OPEN_, Camera.main.transform.position);
            UI_.SetActive(true);
            PlayerPrefs.SetInt("BOOK_" + ID_, 1);
            ALL_ = PlayerPrefs.GetInt("ALL_BOOK");
            ALL_ += 1;
            // The achievement is reported only on the pickup that brings the count to exactly 17.
            if (ALL_ == 17)
            {
                if (Social.localUser.authenticated)
                {
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_ALL_BOOKS", 100, (bool success) =>
                    {
                    });
                }
            }
            PlayerPrefs.SetInt("ALL_BOOK", ALL_);

            Destroy(gameObject);
		} 
    }


    void OnEnable()
    {
        this_ID = PlayerPrefs.GetInt("BOOK_" + ID_);
        if (this_ID == 1)
        {
            Destroy(gameObject);
        }
    }
}
