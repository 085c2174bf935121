/*
 * Drives a level-select screen. Level buttons store a chosen quest index in PlayerPrefs, fade an
 * image to black and load the "Loading" scene. Page buttons and mouse swipes move between four
 * panels. Lock overlays in lck are hidden based on saved progress. Two PlayerPrefs keys feed this:
 * "glob" is read once in Start, and "Lock_F" is read every frame and by each lock-hiding method to
 * pick which overlays to turn off.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Happy_level : MonoBehaviour {

	public GameObject panal2,panal1,panal3,Panal4;
   /// <summary>
   /// Lock overlays indexed from zero. Start hides the first "glob" entries, so "glob" must not
   /// exceed the array length. off_lock with "Lock_F" 9 touches lck[9], so that value needs at
   /// least ten entries.
   /// </summary>
   public GameObject[] lck;
	public AudioClip button_sound;
	/// <summary>
	/// A press stores its screen position in Fst_touch and the release position in Scd_touch.
	/// current_swip is their difference normalized to length 1, so only the direction matters to
	/// Swip, not the drag distance.
	/// </summary>
	Vector2 Fst_touch,Scd_touch,current_swip;
	public AnimationClip panal,panal0;
	public Image image;
	/// <summary>
	/// Overwritten every frame in Update from "Lock_F", so any value set in the Inspector does not
	/// last past the first frame.
	/// </summary>
	public int lock_;
	newinapp inapp;
    public int count;
    int counter=50;
	// Use this for initialization
    void Start(){
		// PlayerPrefs.GetInt returns 0 when the key was never saved, so a fresh install starts
		// with count 0 and hides no locks below.
		count = PlayerPrefs.GetInt ("count");
       int glb = PlayerPrefs.GetInt("glob");
       print("a  :" + glb);
       // For example, "glob" = 3 hides lck[0], lck[1] and lck[2]. A value of 0 or less hides none.
       for (int i = 0; i < glb;i++){
          lck[i].SetActive(false);
       }
		// Hidden at start so it does not cover the menu. The level handlers enable it just before
		// fading it to black.
		image.enabled = false;
		print ("getint.layerpppp"+lock_);
		print ("happ level  newinapp count"+count);
	}
	// Update is called once per frame
	void Update () {
		// Swipe input is polled every frame. "Lock_F" is also re-read each frame, so lock_ picks
		// up changes written by other scripts.
		Swip ();
		lock_ = PlayerPrefs.GetInt ("Lock_F");
     }
	/// <summary>
	/// Only waits one second and does nothing afterwards. Starting it in L1 does not delay the
	/// LoadLevel call that follows.
	/// </summary>
	IEnumerator Le1(){
		yield return new WaitForSeconds (1);
	}
	/// <summary>
	/// L1 through L10 share one pattern: each writes "Quest" as its level number minus one (L1
	/// gives 0, L10 gives 9), plays the click sound, starts the fade and loads the "Loading" scene.
	/// </summary>
	public void L1(){
		image.enabled = true;
		// Fades the image's colour to black over 0.9 seconds, using scaled time and including
		// alpha in the fade.
		image.GetComponent<Image>().CrossFadeColor(Color.black,0.9f,false,true);
		StartCoroutine(Le1());
		GetComponent<AudioSource>().PlayOneShot(button_sound, 0.7f);
		PlayerPrefs.SetInt("Quest",0);
		Application.LoadLevel("Loading");
	}
	IEnumerator Le2(){
		yield return new WaitForSeconds (1);
	}
	public void L2(){
		image.enabled = true;
		image.GetComponent<Image>().CrossFadeColor(Color.black,0.9f,false,true);
		StopCoroutine(Le2());
		GetComponent<AudioSource>().PlayOneShot(button_sound, 0.7f);
		PlayerPrefs.SetInt("Quest",1);
		Application.LoadLevel("Loading");
	}
	IEnumerator Le3(){
		yield return new WaitForSeconds (1);
	}
	public void L3(){
		print ("LeVel 3");
		image.enabled = true;
		image.GetComponent<Image>().CrossFadeColor(Color.black,0.9f,false,true);
		PlayerPrefs.SetInt("Quest",2);
		GetComponent<AudioSource>().PlayOneShot(button_sound, 0.7f);
		Application.LoadLevel("Loading");
	}
	IEnumerator Le4(){
		yield return new WaitForSeconds (1);
	}
	/// <summary>
	/// The same steps as L1, but the scene load is requested before the fade starts.
	/// </summary>
	public void L4(){
		GetComponent<AudioSource>().PlayOneShot(button_sound, 0.7f);
		PlayerPrefs.SetInt("Quest",3);
		Application.LoadLevel("Loading");
		image.enabled = true;
		image.GetComponent<Image>().CrossFadeColor(Color.black,0.9f,false,true);
	}
	IEnumerator Le5(){
		yield return new WaitForSeconds (1);
	}
	public void L5(){
		PlayerPrefs.SetInt("Quest",4);
		Application.LoadLevel("Loading");
		GetComponent<AudioSource>().PlayOneShot(button_sound, 0.7f);
		image.enabled = true;
		image.GetComponent<Image>().CrossFadeColor(Color.black,0.9f,false,true);
	}
	/// <summary>
	/// After one second, hides lock overlays through off_lock, based on the current "Lock_F" value.
	/// </summary>
	IEnumerator Le6(){
		yield return new WaitForSeconds (1);
		off_lock ();
	}
	public void L6(){
		PlayerPrefs.SetInt("Quest",5);
		Application.LoadLevel("Loading");
		GetComponent<AudioSource>().PlayOneShot(button_sound, 0.7f);
		image.enabled = true;
		image.GetComponent<Image>().CrossFadeColor(Color.black,0.9f,false,true);
	}
	IEnumerator Le7(){
		yield return new WaitForSeconds (1);
		off_lock ();
	}
	public void L7(){
		PlayerPrefs.SetInt("Quest",6);
		Application.LoadLevel("Loading");
		GetComponent<AudioSource>().PlayOneShot(button_sound, 0.7f);
		image.enabled = true;
		image.GetComponent<Image>().CrossFadeColor(Color.black,0.9f,false,true);
	}
	IEnumerator Le8(){
		yield return new WaitForSeconds (1);
		off_lock ();
    }
	public void L8(){
		image.enabled = true;
		image.GetComponent<Image>().CrossFadeColor(Color.black,0.9f,false,true);
        GetComponent<AudioSource>().PlayOneShot(button_sound, 0.7f);
		PlayerPrefs.SetInt("Quest",7);
		Application.LoadLevel("Loading");
    }
	IEnumerator Le9(){
		yield return new WaitForSeconds (1);
	}
	public void L9(){
		image.enabled = true;
		image.GetComponent<Image>().CrossFadeColor(Color.black,0.9f,false,true);
		GetComponent<AudioSource>().PlayOneShot(button_sound, 0.7f);
		PlayerPrefs.SetInt("Quest",8);
		Application.LoadLevel("Loading");
	}
	IEnumerator Le10(){
		yield return new WaitForSeconds (1);
	}
	public void L10(){
		image.enabled = true;
		image.GetComponent<Image>().CrossFadeColor(Color.black,0.9f,false,true);
		GetComponent<AudioSource>().PlayOneShot(button_sound, 0.7f);
		PlayerPrefs.SetInt("Quest",9);

		Application.LoadLevel("Loading");
	}
	/// <summary>
	/// Next, Next1 and Next2 step forward through panal1, panal2, panal3 and Panal4. back, Back1
	/// and Back2 step backward. Each plays the click sound first.
	/// </summary>
	public void Next()
	{
		GetComponent<AudioSource>().PlayOneShot(button_sound, 0.7f);
		panal1.SetActive (false);

		panal2.SetActive (true);
	}
	public void Next1()
	{
		GetComponent<AudioSource>().PlayOneShot(button_sound, 0.7f);
		panal2.SetActive (false);

		panal3.SetActive (true);
	}
	public void Next2()
	{
		GetComponent<AudioSource>().PlayOneShot(button_sound, 0.7f);
		panal3.SetActive (false);

		Panal4.SetActive (true);
	}
	public void back()
	{
		GetComponent<AudioSource>().PlayOneShot(button_sound, 0.7f);
		panal1.SetActive (true);

		panal2.SetActive (false);
	}
	public void Back1()
	{
		GetComponent<AudioSource>().PlayOneShot(button_sound, 0.7f);
		panal2.SetActive (true);

		panal3.SetActive (false);
	}
	public void Back2()
	{
		GetComponent<AudioSource>().PlayOneShot(button_sound, 0.7f);
		panal3.SetActive (true);

		Panal4.SetActive (false);
	}

	/// <summary>
	/// Hides exactly one overlay: "Lock_F" = n for n from 1 to 9 hides lck[n-1], so 3 hides only
	/// lck[2]. Any other value, including 0, hides nothing.
	/// </summary>
	public void unLocking()
    {
		print ("unlocking called");
		if(PlayerPrefs.GetInt("Lock_F")==1)
        {
			lck[0].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Lock_F")==2)
		{
			lck[1].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Lock_F") == 3)
		{
			lck[2].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Lock_F") == 4)
		{
			lck[3].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Lock_F") == 5)
		{
			lck[4].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Lock_F") == 6)
		{
			lck[5].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Lock_F") == 7)
		{
			lck[6].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Lock_F") == 8)
		{
			lck[7].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Lock_F") == 9)
		{
			lck[8].SetActive(false);
		}
	}
	/// <summary>
	/// Hides every overlay up to the saved progress: "Lock_F" = n hides lck[0] through lck[n-1].
	/// For example, 3 hides lck[0], lck[1] and lck[2]. Values outside 1 to 9 hide nothing.
	/// </summary>
	public void saved()
	{
		if(PlayerPrefs.GetInt("Lock_F")==1)
		{
			lck[0].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Lock_F") == 2)
		{
			lck[0].SetActive(false);
			lck[1].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Lock_F") == 3)
		{
			lck[0].SetActive(false);
			lck[1].SetActive(false);
			lck[2].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Lock_F") == 4)
		{
			lck[0].SetActive(false);
			lck[1].SetActive(false);
			lck[2].SetActive(false);
			lck[3].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Lock_F") == 4)
		{
			for(int i=0;i<4;i++)
			{
				lck[i].SetActive(false);
			}
		}
		if (PlayerPrefs.GetInt("Lock_F") == 5)
		{
			for(int i=0;i<5;i++)
			{
				lck[i].SetActive(false);
			}
		}
		if (PlayerPrefs.GetInt("Lock_F") == 6)
		{
			for(int i=0;i<6;i++)
			{
				lck[i].SetActive(false);
			}
		}
		if (PlayerPrefs.GetInt("Lock_F") == 7)
		{
			for(int i=0;i<7;i++)
			{
				lck[i].SetActive(false);
			}
		}
		if (PlayerPrefs.GetInt("Lock_F") == 8)
		{
			for(int i=0;i<8;i++)
			{
				lck[i].SetActive(false);
			}
		}
		if (PlayerPrefs.GetInt("Lock_F") == 9)
		{
			for(int i=0;i<9;i++)
			{
				lck[i].SetActive(false);
			}
		}
	}
	/// <summary>
	/// Hides one more overlay than saved does for the same value: "Lock_F" = n for n from 0 to 9
	/// hides lck[0] through lck[n]. For example, 0 hides lck[0] and 9 hides lck[0] through lck[9].
	/// </summary>
	public void off_lock()
	{	
		if(PlayerPrefs.GetInt("Lock_F")==0)
		{
			print ("offlock1");
			lck [0].gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt("Lock_F")==1)
		{
			lck[0].gameObject.SetActive (false);
			lck[1].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt("Lock_F") == 2)
		{
			lck[0].gameObject.SetActive (false);
			lck[1].gameObject.SetActive (false);
			lck[2].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt("Lock_F") == 3)
		{
			lck[0].gameObject.SetActive (false);
			lck[1].gameObject.SetActive (false);
			lck[2].gameObject.SetActive (false);
			lck[3].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt("Lock_F") == 4)
		{
			lck[0].gameObject.SetActive (false);
			lck[1].gameObject.SetActive (false);
			lck[2].gameObject.SetActive (false);
			lck[3].gameObject.SetActive (false);
			lck[4].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt("Lock_F") == 5)
		{
			lck[0].gameObject.SetActive (false);
			lck[1].gameObject.SetActive (false);
			lck[2].gameObject.SetActive (false);
			lck[3].gameObject.SetActive (false);
			lck[4].gameObject.SetActive (false);
			lck[5].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt("Lock_F") == 6)
		{
			lck[0].gameObject.SetActive (false);
			lck[1].gameObject.SetActive (false);
			lck[2].gameObject.SetActive (false);
			lck[3].gameObject.SetActive (false);
			lck[4].gameObject.SetActive (false);
			lck[5].gameObject.SetActive (false);
			lck[6].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt("Lock_F") == 7)
		{
			lck[0].gameObject.SetActive (false);
			lck[1].gameObject.SetActive (false);
			lck[2].gameObject.SetActive (false);
			lck[3].gameObject.SetActive (false);
			lck[4].gameObject.SetActive (false);
			lck[5].gameObject.SetActive (false);
			lck[6].gameObject.SetActive (false);
			lck[7].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt("Lock_F") == 8)
		{
			lck[0].gameObject.SetActive (false);
			lck[1].gameObject.SetActive (false);
			lck[2].gameObject.SetActive (false);
			lck[3].gameObject.SetActive (false);
			lck[4].gameObject.SetActive (false);
			lck[5].gameObject.SetActive (false);
			lck[6].gameObject.SetActive (false);
			lck[7].gameObject.SetActive (false);
			lck[8].gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt("Lock_F") == 9)
		{
			lck[0].gameObject.SetActive (false);
			lck[1].gameObject.SetActive (false);
			lck[2].gameObject.SetActive (false);
			lck[3].gameObject.SetActive (false);
			lck[4].gameObject.SetActive (false);
			lck[5].gameObject.SetActive (false);
			lck[6].gameObject.SetActive (false);
			lck[7].gameObject.SetActive (false);
			lck[8].gameObject.SetActive (false);
			lck[9].gameObject.SetActive (false);
		}
	}
	/// <summary>
	/// Touch input only records the start point and computes a direction; it never changes panels.
	/// Panel changes happen only on a mouse-button release.
	/// </summary>
	public void Swip()
	{
		if (Input.touches.Length > 0) {
			Touch t = Input.GetTouch (0);
			if (t.phase == TouchPhase.Began) {
				Fst_touch = new Vector2 (t.position.x, t.position.y); 

			}
			if (t.phase == TouchPhase.Ended) {
				Scd_touch = new Vector2 (t.position.x, t.position.y); 
				// The Vector3 is implicitly converted to Vector2 here, which drops the z
				// component.
				current_swip = new Vector3 (Scd_touch.x - Fst_touch.x, Scd_touch.y - Fst_touch.y);
				current_swip.Normalize ();
			}
		}
		if (Input.GetMouseButtonDown(0)) {
			Fst_touch = new Vector2(Input.mousePosition.x, Input.mousePosition.y); 

		}
		if (Input.GetMouseButtonUp(0)) {
			Scd_touch = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			current_swip = new Vector3 (Scd_touch.x - Fst_touch.x, Scd_touch.y - Fst_touch.y);
			current_swip.Normalize ();
			//swip left
			if (current_swip.x < 0 && current_swip.y > -0.5f && current_swip.y < 5000f) {
	         print("swip left");
				// The checks run from the last forward-moving panel back to the first. If panal1
				// were checked first, the panal2 it just activated would pass the next check, and
				// one swipe would cascade all the way to Panal4.
				if (panal3.activeSelf) {
					panal3.SetActive (false);
					Panal4.SetActive (true);
				}
				if (panal2.activeSelf) {
					panal2.SetActive (false);
					panal3.SetActive (true);
				}
				if (panal1.activeSelf) {
					panal1.SetActive (false);
					panal2.SetActive (true);
				}
			}

			//swip right
			if (current_swip.x > 0 && current_swip.y > -0.5f && current_swip.y < 5000f) {
				// The checks run in ascending order for the same reason: if Panal4 were handled
				// first, the panal3 it activates would then move on to panal2 within the same
				// release.
				if (panal2.activeSelf) {
					panal1.SetActive (true);
					panal2.SetActive (false);

				}
				if (panal3.activeSelf) {
					panal2.SetActive (true);
					panal3.SetActive (false);

				}
				if (Panal4.activeSelf) {
					Panal4.SetActive (false);
					panal3.SetActive (true);

				}

			}
		}
	}
	/// <summary>
	/// next and bck only wait one second and have no further effect.
	/// </summary>
	IEnumerator next()
	{
		yield return new WaitForSeconds (1);
	}
	IEnumerator bck()
	{
		yield return new WaitForSeconds (1);
	}
}
