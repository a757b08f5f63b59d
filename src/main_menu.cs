/*
 * Runs the game's front-end menu as one immediate-mode GUI whose current screen is chosen by a set
 * of boolean flags. OnGUI tests those flags in a fixed if/else order and draws only the first
 * screen whose flag is true, so each transition clears the flags that come earlier in that chain.
 * The usual path is main screen, game-type screen, then either a scene load or two rounds of name
 * and country entry ending on a versus screen. The challenge branch instead leads to a level grid.
 * Music, sound, player names and level unlocks are read from PlayerPrefs and written back to it,
 * and Update starts the loading overlay once a scene load has been requested.
 */
using System;
using UnityEngine;


 
[System.Serializable]
public class main_menu : MonoBehaviour {
	
	/// <summary>
	/// Set true at the start of Start and false at its end; Update watches the lower-case isloading
	/// field, not this one.
	/// </summary>
	public bool isLoading;
	//scale resolution
    private float native_width = 1280;
    private float native_height = 800;
    
 
	//animations
	private float clock_title,clock_btn,clock_set,clock_vs;
	/// <summary>
	/// The clock_* values are animation clocks fed to Mathf.Lerp. Lerp clamps t to 0..1, so a clock
	/// that keeps growing past 1 just holds each element at its final position.
	/// </summary>
	private bool isplay,issnooker,is8ball,is9ball,ischallenge,isquit=false,ishelp=false,anim_title,anim_btn,anim_set,level_scr,help_s,help_8,help_9,help_c;
	public GUIStyle labelStyle;


	//buttons
	public GUIStyle close;
	public GUIStyle snooker,eight_ball,nine_ball,challenge,music_off,music_on,sound_off,sound_on,help,back,twoplayer,practice,timeattack,randomshots,challengemode,aus,bel,bra,chi,eng,ger,ire,sco,thi,wal,yes,no;
	
	
	/// <summary>
	/// Screen flags for the two-player setup (name entry, country choice, versus) and the game type
	/// chosen before that setup began, which the versus screen reads to pick the scene to load.
	/// </summary>
	private bool naam1,c1,naam2,c2,vs,snooker_bool,eight_bool,nine_bool;
	public GUIStyle tbox1,tbox2;
	public GUIStyle next;
	public Texture title,bg;
	
	//headings
	public Texture snooker_title,eight_title,nine_title,challenge_title,vs_tex;
	//levels
	public GUIStyle l1,l2,l3,l4,l5,l6,l7,l8,l9,l10;
	public Texture lockk,sel;
	/// <summary>
	/// Indexed by data.p1 and data.p2, which the country screens set to 0..9.
	/// </summary>
	public Texture[] flags= new Texture[10];
	
	//quit
	public Texture quit_bg;
	//help
	public Texture help_snooker,help_8ball,help_9ball,help_challenge;
	//sound
	public AudioClip bg_music,click_sound;
	
	/// <summary>
	/// Set true while the quit dialog is drawn and false when it is dismissed with "no".
	/// </summary>
	public bool quiteadshow;
	public GameObject cam,load;
	/// <summary>
	/// isloading asks Update to show the loading overlay; isloadingad makes sure that happens only
	/// once.
	/// </summary>
	public bool isloading,isloadingad;
	
	/// <summary>
	/// Sets up audio and the stored player names, then opens the main screen.
	/// </summary>
	public void Start() {
		
		isLoading = true;
		// Time.deltaTime is scaled by timeScale, so without this a zero timeScale would freeze
		// every slide-in clock.
		Time.timeScale = 1;
		
		// A setting of 0 means on, and GetInt returns 0 for a missing key, so music plays on first
		// launch.
		if(PlayerPrefs.GetInt("music")==0){
	        	audio.loop=true;
          		audio.clip = bg_music;
          		audio.Play();
		}
		
		// Restores the names saved by the name-entry screens so they appear already filled in.
		data.name1=PlayerPrefs.GetString("p1n");
		data.name2=PlayerPrefs.GetString("p2n");
		
		isLoading = false;
		// The three anim_* flags are set only here, so every screen's title, button and settings
		// animations stay enabled.
		isplay= anim_title = anim_btn = anim_set=true;
	}
	
	/// <summary>
	/// Handles the back key and the one-time switch to the loading overlay.
	/// </summary>
	public void Update(){
		// Escape only acts on the main screen, where it opens the quit dialog; on other screens it
		// does nothing.
		if (Input.GetKeyDown(KeyCode.Escape)) {
				if(isplay){
					isplay=false;
					isquit=true;
				}  
				
				
				
			
		}
		
		// Runs once after a button sets isloading before calling LoadLevel: it shows the load
		// object, hides cam, and sends "menuads" to every component under the object named
		// "alladscallings", with no error if none of them handles it.
		if(isloading && !isloadingad){ load.SetActive(true); cam.SetActive(false); 
					GameObject.Find("alladscallings").BroadcastMessage("menuads",SendMessageOptions.DontRequireReceiver);
					
				isloadingad=true;
		}
	}
	
	/// <summary>
	/// Redrawn by Unity for every GUI event; each branch draws one screen and changes the flags
	/// when a button is pressed.
	/// </summary>
	public void OnGUI() 
    {
    	    	
        //calculate scale with resolution   1280
        float rx = Screen.width / native_width;
        // The scale can differ on each axis; at 1920x1080, rx = 1.5 and ry = 1.35, so the 1280x800
        // layout fills the screen with its aspect stretched.
        float ry = Screen.height / native_height;
        // Every Rect below is therefore in 1280x800 canvas coordinates.
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
        //draw back
        GUI.DrawTexture(new Rect(0,0,1280,800),bg);
        
		
        // Main screen: four game-type buttons plus the music and sound toggles.
        if(isplay){
        GUI.DrawTexture(new Rect(0,0, 1280, 800), bg);
        
        
        
        if(anim_title) {
        // Dividing by 2 makes the title drop in over 2 seconds instead of 1.
        clock_title+=Time.deltaTime/2;
        GUI.DrawTexture(new Rect(300,Mathf.Lerp(-title.height,0,clock_title), 700, 235), title);
		}
		
		
		
		if(anim_btn) {
		clock_btn+=Time.deltaTime;
		// Lerp gives the group's x; after 0.5 s it is 1280 + (410 - 1280) * 0.5 = 845, and it
		// reaches 410 after 1 s.
		GUI.BeginGroup(new Rect(Mathf.Lerp(1280,410,clock_btn),240, 480, 340));
		if(GUI.Button(new Rect(0, 0, 474,70),"",snooker)){
			if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
			issnooker=true;
			// Zeroing the clocks makes the next screen's title and buttons slide in from
			// off-screen again.
			clock_title=clock_btn=clock_set=0;
			isplay=false;
		}
		
		if(GUI.Button(new Rect(0, 90, 474,70),"",eight_ball)){
			if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
			is8ball=true;
			clock_title=clock_btn=clock_set=0;
			isplay=false;
		}
		
		if(GUI.Button(new Rect(0, 180, 474,70),"",nine_ball)){
			if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
			is9ball=true;
			clock_title=clock_btn=clock_set=0;
			isplay=false;
		}
		
		if(GUI.Button(new Rect(0, 270, 474,70),"",challenge)){
			if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
			ischallenge=true;
			clock_title=clock_btn=clock_set=0;
			isplay=false;
		}
		GUI.EndGroup();
		}
		
		if(anim_set) {
		clock_set+=Time.deltaTime;
		// clock_set*2 makes this row arrive in 0.5 seconds, from x = -290 to x = 500.
		GUI.BeginGroup(new Rect(Mathf.Lerp(-290,500,clock_set*2),590, 290, 100));//settings
		// The button shows the current state; pressing it flips the stored setting and starts or
		// stops the music in the same way Start does.
		if(PlayerPrefs.GetInt("music")==0) {
		 	if(GUI.Button(new Rect(0, 0, 94,94),"",music_on)) { 
		 				if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
		 				PlayerPrefs.SetInt("music",1);audio.Stop();
		 			}
		 } else  if(GUI.Button(new Rect(0, 0, 94,94),"",music_off)) { 
		 				if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
		 				PlayerPrefs.SetInt("music",0);audio.loop=true;audio.clip=bg_music;audio.Play();
		 			}
			
		if(PlayerPrefs.GetInt("sound")==0){
			// Like music, sound uses 0 for on; the click sound is only played when this setting is
			// 0.
			if(GUI.Button(new Rect(190, 0, 94,94),"",sound_on)) PlayerPrefs.SetInt("sound",1);
					
			}else{
			if(GUI.Button(new Rect(190, 0, 94,94),"",sound_off)) { if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound); PlayerPrefs.SetInt("sound",0);}
		
		
		}
		
		
		GUI.EndGroup();
		}
		
		
        }else if(issnooker){
        // Snooker screen: practice starts a game at once, two-player starts the name and country
        // setup.
        GUI.DrawTexture(new Rect(0,0, 1280, 800), bg);
        
        
        if(anim_title) {
        clock_title+=Time.deltaTime;
        // The title is drawn 1.5 times its texture height and slides down from just above the top
        // edge.
        GUI.DrawTexture(new Rect(300,Mathf.Lerp(-snooker_title.height,0,clock_title), 700, snooker_title.height*1.5f), snooker_title);
        }
		
		if(anim_btn) {
		clock_btn+=Time.deltaTime;
		GUI.BeginGroup(new Rect(Mathf.Lerp(1280,410,clock_btn),340, 480, 340));
		if(GUI.Button(new Rect(0, 0, 474,70),"",practice)){
			if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
			// Mode 0 is used for this practice button and mode 1 for a snooker game started from
			// the versus screen.
			snooker_Global.mode=0;
			isloading=true;
			Application.LoadLevel("snooker_Play");
		}
		
		if(GUI.Button(new Rect(0, 90, 474,70),"",twoplayer)){
			if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
			naam1=true;
			// Every flag earlier in the chain is cleared so the chain falls through to naam1;
			// snooker_bool tells the versus screen which scene to load.
			isplay=issnooker=is8ball=is9ball=ischallenge=isquit=ishelp=false;
			
			snooker_bool=true;
		}
		GUI.EndGroup();
		}
		
		if(anim_set) {
		clock_set+=Time.deltaTime;
		// The settings row slides from x = -420 to 450 over 1 second.
		GUI.BeginGroup(new Rect(Mathf.Lerp(-420,450,clock_set),550, 425, 94));//settings
		
		// Help does not reset the clocks, so on return from help this screen's animations are
		// already finished and appear in place.
		if(GUI.Button(new Rect(0, 0, 94,94),"",help)) {isplay=issnooker=is8ball=is9ball=ischallenge=isquit=false;ishelp=true; help_s=true;help_8=help_9=help_c=false;}
		if(PlayerPrefs.GetInt("music")==0) {
		 	if(GUI.Button(new Rect(110, 0, 94,94),"",music_on)) { 
		 				if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
		 				PlayerPrefs.SetInt("music",1);audio.Stop();
		 			}
		 } else  if(GUI.Button(new Rect(110, 0, 94,94),"",music_off)) { 
		 				if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
		 				PlayerPrefs.SetInt("music",0);audio.loop=true;audio.clip=bg_music;audio.Play();
		 			}
			
		if(PlayerPrefs.GetInt("sound")==0){
			if(GUI.Button(new Rect(220, 0, 94,94),"",sound_on)) PlayerPrefs.SetInt("sound",1);
					
			}else{
			if(GUI.Button(new Rect(220, 0, 94,94),"",sound_off)) { if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound); PlayerPrefs.SetInt("sound",0);}
		
		
		}	
			
			
		// Back resets the clocks and returns to the main screen with every mode and help flag
		// cleared.
		if(GUI.Button(new Rect(330, 0, 94,94),"",back)) {
			clock_title=clock_btn=clock_set=0;
			isplay=true;
			issnooker=is8ball=is9ball=ischallenge=isquit=ishelp=false;
		}
		
		GUI.EndGroup();
		}
		
		
        }else if(is8ball){
        // Eight-ball screen: it only offers the two-player setup.
        GUI.DrawTexture(new Rect(0,0, 1280, 800), bg);
        
        
        if(anim_title) {
        clock_title+=Time.deltaTime;
        GUI.DrawTexture(new Rect(300,Mathf.Lerp(-eight_title.height,0,clock_title), 700, eight_title.height*1.5f), eight_title);
        }
		
		if(anim_btn) {
		clock_btn+=Time.deltaTime;
		GUI.BeginGroup(new Rect(Mathf.Lerp(1280,410,clock_btn),380, 480, 340));
		if(GUI.Button(new Rect(0, 0, 474,70),"",twoplayer)){
			if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
			naam1=true;
			isplay=issnooker=is8ball=is9ball=ischallenge=isquit=ishelp=false;
			
			// Recorded for the versus screen, which loads the eight-ball scene in mode 1.
			eight_bool=true;
		}
		GUI.EndGroup();
		}
		
		if(anim_set) {
		clock_set+=Time.deltaTime;
		GUI.BeginGroup(new Rect(Mathf.Lerp(-420,450,clock_set),550, 425, 94));//settings
		
		if(GUI.Button(new Rect(0, 0, 94,94),"",help)) {isplay=issnooker=is8ball=is9ball=ischallenge=isquit=false;ishelp=true;help_s=false;help_8=true;help_9=help_c=false;}
		if(PlayerPrefs.GetInt("music")==0) {
		 	if(GUI.Button(new Rect(110, 0, 94,94),"",music_on)) { 
		 				if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
		 				PlayerPrefs.SetInt("music",1);audio.Stop();
		 			}
		 } else  if(GUI.Button(new Rect(110, 0, 94,94),"",music_off)) { 
		 				if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
		 				PlayerPrefs.SetInt("music",0);audio.loop=true;audio.clip=bg_music;audio.Play();
		 			}
			
		if(PlayerPrefs.GetInt("sound")==0){
			if(GUI.Button(new Rect(220, 0, 94,94),"",sound_on)) PlayerPrefs.SetInt("sound",1);
					
			}else{
			if(GUI.Button(new Rect(220, 0, 94,94),"",sound_off)) { if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound); PlayerPrefs.SetInt("sound",0);}
		
		
		}	
			
			
		if(GUI.Button(new Rect(330, 0, 94,94),"",back)) {
			clock_title=clock_btn=clock_set=0;
			isplay=true;
			issnooker=is8ball=is9ball=ischallenge=isquit=ishelp=false;
		}
		
		GUI.EndGroup();
		}
        
        
        }else if(is9ball){
        // Nine-ball screen, laid out like the eight-ball screen.
        GUI.DrawTexture(new Rect(0,0, 1280, 800), bg);
        
        
        if(anim_title) {
        clock_title+=Time.deltaTime;
        GUI.DrawTexture(new Rect(300,Mathf.Lerp(-nine_title.height,0,clock_title), 700, nine_title.height*1.5f), nine_title);
        }
		
		if(anim_btn) {
		clock_btn+=Time.deltaTime;
		GUI.BeginGroup(new Rect(Mathf.Lerp(1280,410,clock_btn),380, 480, 340));
		if(GUI.Button(new Rect(0, 0, 474,70),"",twoplayer)){
			if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
			naam1=true;
			isplay=issnooker=is8ball=is9ball=ischallenge=isquit=ishelp=false;
			
			nine_bool=true;
		}
		GUI.EndGroup();
		}
		
		if(anim_set) {
		clock_set+=Time.deltaTime;
		GUI.BeginGroup(new Rect(Mathf.Lerp(-420,450,clock_set),550, 425, 94));//settings
		
		if(GUI.Button(new Rect(0, 0, 94,94),"",help)) {isplay=issnooker=is8ball=is9ball=ischallenge=isquit=false;ishelp=true; help_s=false;help_8=false;help_9=true;help_c=false;}
		if(PlayerPrefs.GetInt("music")==0) {
		 	if(GUI.Button(new Rect(110, 0, 94,94),"",music_on)) { 
		 				if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
		 				PlayerPrefs.SetInt("music",1);audio.Stop();
		 			}
		 } else  if(GUI.Button(new Rect(110, 0, 94,94),"",music_off)) { 
		 				if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
		 				PlayerPrefs.SetInt("music",0);audio.loop=true;audio.clip=bg_music;audio.Play();
		 			}
			
		if(PlayerPrefs.GetInt("sound")==0){
			if(GUI.Button(new Rect(220, 0, 94,94),"",sound_on)) PlayerPrefs.SetInt("sound",1);
					
			}else{
			if(GUI.Button(new Rect(220, 0, 94,94),"",sound_off)) { if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound); PlayerPrefs.SetInt("sound",0);}
		
		
		}	
			
			
		if(GUI.Button(new Rect(330, 0, 94,94),"",back)) {
			clock_title=clock_btn=clock_set=0;
			isplay=true;
			issnooker=is8ball=is9ball=ischallenge=isquit=ishelp=false;
		}
		
		GUI.EndGroup();
		}
        
        }else if(ischallenge){
        // Challenge screen: random shots opens the level grid, while time attack and challenge
        // mode load their scenes in mode 0.
        GUI.DrawTexture(new Rect(0,0, 1280, 800), bg);
        
        
        if(anim_title) {
        clock_title+=Time.deltaTime;
        GUI.DrawTexture(new Rect(300,Mathf.Lerp(-challenge_title.height,0,clock_title), 700, challenge_title.height*1.5f), challenge_title);
        }
		
		if(anim_btn) {
		clock_btn+=Time.deltaTime;
		GUI.BeginGroup(new Rect(Mathf.Lerp(1280,410,clock_btn),290, 480, 340));
		if(GUI.Button(new Rect(0, 0, 474,70),"",randomshots)){
			if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
			// level_scr comes after ischallenge in the chain, so clearing ischallenge is what lets
			// the level grid show.
			level_scr=true;
			ischallenge=false;
		}
		
		if(GUI.Button(new Rect(0, 90, 474,70),"",timeattack)){
			if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
			// Time attack is the eight-ball scene in mode 0.
			eight_ball_Controller.mode=0;
			isloading=true;
			Application.LoadLevel("eight_ball_play");
		}
		
		if(GUI.Button(new Rect(0, 180, 474,70),"",challengemode)){
			if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
			challenge_Controller.mode=0;
			isloading=true;
			Application.LoadLevel("challenge_play");
		}
		
		GUI.EndGroup();
		}
		
		if(anim_set) {
		clock_set+=Time.deltaTime;
		GUI.BeginGroup(new Rect(Mathf.Lerp(-420,450,clock_set),570, 425, 94));//settings
		
		if(GUI.Button(new Rect(0, 0, 94,94),"",help)) {isplay=issnooker=is8ball=is9ball=ischallenge=isquit=false;ishelp=true;help_s=false;help_8=false;help_9=false;help_c=true;}
		if(PlayerPrefs.GetInt("music")==0) {
		 	if(GUI.Button(new Rect(110, 0, 94,94),"",music_on)) { 
		 				if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
		 				PlayerPrefs.SetInt("music",1);audio.Stop();
		 			}
		 } else  if(GUI.Button(new Rect(110, 0, 94,94),"",music_off)) { 
		 				if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
		 				PlayerPrefs.SetInt("music",0);audio.loop=true;audio.clip=bg_music;audio.Play();
		 			}
			
		if(PlayerPrefs.GetInt("sound")==0){
			if(GUI.Button(new Rect(220, 0, 94,94),"",sound_on)) PlayerPrefs.SetInt("sound",1);
					
			}else{
			if(GUI.Button(new Rect(220, 0, 94,94),"",sound_off)) { if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound); PlayerPrefs.SetInt("sound",0);}
		
		
		}	
			
			
		if(GUI.Button(new Rect(330, 0, 94,94),"",back)) {
			clock_title=clock_btn=clock_set=0;
			isplay=true;
			issnooker=is8ball=is9ball=ischallenge=isquit=ishelp=false;
		}
		
		GUI.EndGroup();
		}
		
		
		}else if(naam1){
		// First player's name entry.
		GUI.DrawTexture(new Rect(0,0, 1280, 800), bg);
		 data.name1 = GUI.TextField(new Rect(190, 300, 900,200),data.name1, tbox1);
		 // Next appears only once the name has at least 3 characters; names longer than 9 are cut
		 // to 9 (11 characters "ABCDEFGHIJK" become "ABCDEFGHI") before being saved under "p1n".
		 if(data.name1.Length > 2){ if(GUI.Button(new Rect(527,560,227,73),"",next)) { if(data.name1.Length>9)data.name1=data.name1.Substring(0,9); PlayerPrefs.SetString("p1n",data.name1);c1=true;naam1=false;}}
		
		}else if(c1){
		// First player's country choice; buttons are laid out in a different order from the index
		// each one stores.
		GUI.DrawTexture(new Rect(0,0, 1280, 800), bg);
		GUI.Label(new Rect(0, 100, 1280, 100), "Select "+data.name1+" Country...",labelStyle);
		
		//aus,eng,chi,sco,wal,bel,thi,ire,ger,bra
		if(GUI.Button(new Rect(35, 220, 212,146),"",aus)) { data.p1=0;naam2=true;c1=false;}
		// Indices follow the alphabetical order of the style fields (aus 0, bel 1, bra 2, chi 3,
		// eng 4, ger 5, ire 6, sco 7, thi 8, wal 9), and the versus screen uses the index to pick
		// from flags.
		if(GUI.Button(new Rect(285, 220, 212,146),"",eng)) { data.p1=4;naam2=true;c1=false;}
		if(GUI.Button(new Rect(535, 220, 212,146),"",chi)) { data.p1=3;naam2=true;c1=false;}
		if(GUI.Button(new Rect(785, 220, 212,146),"",sco)) { data.p1=7;naam2=true;c1=false;}
		if(GUI.Button(new Rect(1035, 220, 212,146),"",wal)) { data.p1=9;naam2=true;c1=false;}
		if(GUI.Button(new Rect(35, 420, 212,146),"",bel)) { data.p1=1;naam2=true;c1=false;}
		if(GUI.Button(new Rect(285, 420, 212,146),"",thi)) { data.p1=8;naam2=true;c1=false;}
		if(GUI.Button(new Rect(535, 420, 212,146),"",ire)) { data.p1=6;naam2=true;c1=false;}
		if(GUI.Button(new Rect(785, 420, 212,146),"",ger)) { data.p1=5;naam2=true;c1=false;}
		if(GUI.Button(new Rect(1035, 420, 212,146),"",bra)) { data.p1=2;naam2=true;c1=false;}
		
			
		
		}else if(naam2){
		// Second player's name entry, with the same length rules, saved under "p2n".
		GUI.DrawTexture(new Rect(0,0, 1280, 800), bg);
		 data.name2 = GUI.TextField(new Rect(190, 300, 900,200),data.name2, tbox2);
		 if(data.name2.Length > 2){ if(GUI.Button(new Rect(527,560,227,73),"",next)) { if(data.name2.Length>9)data.name2=data.name2.Substring(0,9); PlayerPrefs.SetString("p2n",data.name2);c2=true;naam2=false;}}
		
		}else if(c2){
		// Second player's country choice, writing data.p2 with the same indices.
		GUI.DrawTexture(new Rect(0,0, 1280, 800), bg);
		GUI.Label(new Rect(0, 100, 1280, 100), "Select "+data.name2+" Country...",labelStyle);
		
		//aus,eng,chi,sco,wal,bel,thi,ire,ger,bra
		if(GUI.Button(new Rect(35, 220, 212,146),"",aus)) { data.p2=0;vs=true;c2=false;}
		if(GUI.Button(new Rect(285, 220, 212,146),"",eng)) { data.p2=4;vs=true;c2=false;}
		if(GUI.Button(new Rect(535, 220, 212,146),"",chi)) { data.p2=3;vs=true;c2=false;}
		if(GUI.Button(new Rect(785, 220, 212,146),"",sco)) { data.p2=7;vs=true;c2=false;}
		if(GUI.Button(new Rect(1035, 220, 212,146),"",wal)) { data.p2=9;vs=true;c2=false;}
		if(GUI.Button(new Rect(35, 420, 212,146),"",bel)) { data.p2=1;vs=true;c2=false;}
		if(GUI.Button(new Rect(285, 420, 212,146),"",thi)) { data.p2=8;vs=true;c2=false;}
		if(GUI.Button(new Rect(535, 420, 212,146),"",ire)) { data.p2=6;vs=true;c2=false;}
		if(GUI.Button(new Rect(785, 420, 212,146),"",ger)) { data.p2=5;vs=true;c2=false;}
		if(GUI.Button(new Rect(1035, 420, 212,146),"",bra)) { data.p2=2;vs=true;c2=false;}
		
		}else if(vs){
		// Versus screen: the flags and names slide in from opposite sides, and Next loads the game
		// type recorded before the setup began.
		GUI.DrawTexture(new Rect(0,0, 1280, 800), bg);
		
		// clock_vs is never reset here, so a second visit to this screen shows the flags already
		// in place.
		clock_vs+=Time.deltaTime;
		GUI.DrawTexture(new Rect(590,Mathf.Lerp(-100,350,clock_vs),100,100),vs_tex);
		// At clock_vs = 0.5 the left flag is at -400 + (140 + 400) * 0.5 = -130; it settles at 140
		// after 1 second.
		GUI.DrawTexture(new Rect(Mathf.Lerp(-400,140,clock_vs),250,400,278),flags[data.p1]);
		GUI.DrawTexture(new Rect(Mathf.Lerp(1680,740,clock_vs),250,400,278),flags[data.p2]);
		GUI.Label(new Rect(Mathf.Lerp(-400,140,clock_vs), 550, 400, 100), data.name1,labelStyle);
		GUI.Label(new Rect(Mathf.Lerp(1680,740,clock_vs), 550, 400, 100), data.name2,labelStyle);
		
		
		// The game-type bools are tested in this order, so if more than one is true, snooker takes
		// precedence, then eight-ball.
		if(GUI.Button(new Rect(527,560,227,73),"",next)){
		if(snooker_bool){
		snooker_Global.mode=1;
		isloading=true;
			Application.LoadLevel("snooker_Play");
		}else if(eight_bool){
		eight_ball_Controller.mode=1;
		isloading=true;
			Application.LoadLevel("eight_ball_play");
		}else if(nine_bool){
		// The nine-ball branch writes snooker_Global.mode, not a nine-ball field, before loading
		// its scene.
		snooker_Global.mode=0;
		isloading=true;
			Application.LoadLevel("nine_ball_play");
		}
		}	
		
		
		
		}else if(level_scr){
		// Level grid: two rows of five levels, each starting the challenge scene in mode 1 with
		// its level_no.
		GUI.DrawTexture(new Rect(0,0, 1280, 800), bg);
		GUI.DrawTexture(new Rect(324,50,633,73),sel);
		
				// Level 1 has no unlock check and is always playable.
				if(GUI.Button(new Rect(20,200,240,154),"",l1)) {
					if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
					challenge_Controller.mode=1;
					challenge_Controller.level_no=1;
					isloading=true;
					Application.LoadLevel("challenge_play");
				}
				
				// Levels 2 to 10 are unlocked only when the PlayerPrefs key named by the level
				// number holds 1; a missing key reads as 0, so they stay locked until that value
				// is stored.
				if(PlayerPrefs.GetInt("2")==1){
				
					if(GUI.Button(new Rect(270,200,240,154),"",l2)) {
						if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
					challenge_Controller.mode=1;
					challenge_Controller.level_no=2;
					isloading=true;
					Application.LoadLevel("challenge_play");
					}
				}else{  if(GUI.Button(new Rect(270,200,240,154),"",l2) && PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound); GUI.DrawTexture(new Rect(270,200,240,154),lockk);}
				if(PlayerPrefs.GetInt("3")==1){
				
					if(GUI.Button(new Rect(520,200,240,154),"",l3)) {
						if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
					challenge_Controller.mode=1;
					challenge_Controller.level_no=3;
					isloading=true;
					Application.LoadLevel("challenge_play");
					}
				}else{  if(GUI.Button(new Rect(520,200,240,154),"",l3) && PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound); GUI.DrawTexture(new Rect(520,200,240,154),lockk);}
				if(PlayerPrefs.GetInt("4")==1){
				
					if(GUI.Button(new Rect(770,200,240,154),"",l4)) {
						if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
					challenge_Controller.mode=1;
					challenge_Controller.level_no=4;
					isloading=true;
					Application.LoadLevel("challenge_play");
					}
				}else{  if(GUI.Button(new Rect(770,200,240,154),"",l4) && PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound); GUI.DrawTexture(new Rect(770,200,240,154),lockk);}
				if(PlayerPrefs.GetInt("5")==1){
				
					if(GUI.Button(new Rect(1020,200,240,154),"",l5)) {
						if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
					challenge_Controller.mode=1;
					challenge_Controller.level_no=5;
					isloading=true;
					Application.LoadLevel("challenge_play");
					}
				}else{  if(GUI.Button(new Rect(1020,200,240,154),"",l5) && PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound); GUI.DrawTexture(new Rect(1020,200,240,154),lockk);}
				if(PlayerPrefs.GetInt("6")==1){
				
					if(GUI.Button(new Rect(20,400,240,154),"",l6)) {
						if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
					challenge_Controller.mode=1;
					challenge_Controller.level_no=6;
					isloading=true;
					Application.LoadLevel("challenge_play");
					}
				}else{  if(GUI.Button(new Rect(20,400,240,154),"",l6) && PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound); GUI.DrawTexture(new Rect(20,400,240,154),lockk);}
				if(PlayerPrefs.GetInt("7")==1){
				
					if(GUI.Button(new Rect(270,400,240,154),"",l7)) {
						if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
					challenge_Controller.mode=1;
					challenge_Controller.level_no=7;
					isloading=true;
					Application.LoadLevel("challenge_play");
					}
				}else{  if(GUI.Button(new Rect(270,400,240,154),"",l7) && PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound); GUI.DrawTexture(new Rect(270,400,240,154),lockk);}
				if(PlayerPrefs.GetInt("8")==1){
				
					if(GUI.Button(new Rect(520,400,240,154),"",l8)) {
						if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
					challenge_Controller.mode=1;
					challenge_Controller.level_no=8;
					isloading=true;
					Application.LoadLevel("challenge_play");
					}
				}else{  if(GUI.Button(new Rect(520,400,240,154),"",l8) && PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound); GUI.DrawTexture(new Rect(520,400,240,154),lockk);}
				if(PlayerPrefs.GetInt("9")==1){
				
					if(GUI.Button(new Rect(770,400,240,154),"",l9) ){
						if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
					challenge_Controller.mode=1;
					challenge_Controller.level_no=9;
					isloading=true;
					Application.LoadLevel("challenge_play");
					}
				}else{  if(GUI.Button(new Rect(770,400,240,154),"",l9) && PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound); GUI.DrawTexture(new Rect(770,400,240,154),lockk);}
				if(PlayerPrefs.GetInt("10")==1){
				
					if(GUI.Button(new Rect(1020,400,240,154),"",l10)) {
						if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound);
					challenge_Controller.mode=1;
					challenge_Controller.level_no=10;
					isloading=true;
					Application.LoadLevel("challenge_play");
					}
				}else{  if(GUI.Button(new Rect(1020,400,240,154),"",l10) && PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound); GUI.DrawTexture(new Rect(1020,400,240,154),lockk);}
				
		
		}else if(ishelp){
		// Help screen: shows the page for whichever help_* flag the mode screen set.
		GUI.DrawTexture(new Rect(0,0, 1280, 800), bg);
		
		if(help_s)GUI.DrawTexture(new Rect(0,0, 1280, 700), help_snooker);
		if(help_8)GUI.DrawTexture(new Rect(0,0, 1280, 700), help_8ball);
		if(help_9)GUI.DrawTexture(new Rect(0,0, 1280, 700), help_9ball);
		if(help_c)GUI.DrawTexture(new Rect(0,0, 1280, 700), help_challenge);
		
		
		// Close sets the matching mode flag but leaves ishelp true; the mode screen is earlier in
		// the chain so it is drawn, and its back button later clears ishelp.
		if(GUI.Button(new Rect(1190, 5, 85,85),"",close)) if(help_s)issnooker=true; else if(help_8)is8ball=true;else if(help_9)is9ball=true; else if(help_c)ischallenge=true;
		
		}else if(isquit){
		// Marks the quit dialog as showing while this branch runs.
		if(!quiteadshow)quiteadshow=true;
		 GUI.DrawTexture(new Rect(0,0, 1280, 800), bg);
		 
		 GUI.DrawTexture(new Rect(200,200, 880, 400), quit_bg);
		 // Yes closes the application.
		 if(GUI.Button(new Rect(380,430, 227,73),"",yes)) Application.Quit();
		 // No clears the dialog marker and returns to the main screen; the clocks were not reset,
		 // so it appears with its animations already finished.
		 if(GUI.Button(new Rect(680,430, 227,73),"",no)) {quiteadshow=false;if(PlayerPrefs.GetInt("sound")==0)audio.PlayOneShot(click_sound); isplay=true; isquit=false;}
		
		}
		
	}
}
