/*
 * Drives the main menu through the shared GameTest harness. Each test starts a scene, feeds
 * scripted commands such as clicks, taps, contacts and frame steps to Do, then checks PlayerPrefs,
 * textures, audio, the loaded scene and the counters on the engine host and ad classes.
 * Preferences set before Start act as values stored by an earlier run, so they show which defaults
 * the menu writes and which it leaves alone.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest {

	[Fact]
	public void FirstRunStoresTheDefaults() {
		this.Start();

		Assert.Equal( 1, Pref( "Music_main_back_ground" ) );
		Assert.Equal( 1, Pref( "Volume_main_back_ground" ) );
		// HasKey is checked apart because an absent key also reads back as 0, so only this line
		// shows the trophy default was really written.
		Assert.True( PlayerPrefs.HasKey( "total_trophies" ) );
		Assert.Equal( 0, Pref( "total_trophies" ) );
		Assert.Equal( 1, Pref( "total-unlock" ) );
	}

	/// <summary>
	/// Seeded values 0, 4 and 3 all differ from the defaults 1, 0 and 1, so any overwrite on start
	/// would show.
	/// </summary>
	[Fact]
	public void KeptValuesStayOverTheDefaults() {
		PlayerPrefs.SetInt( "Music_main_back_ground", 0 );
		PlayerPrefs.SetInt( "total_trophies", 4 );
		PlayerPrefs.SetInt( "total-unlock", 3 );

		this.Start();

		Assert.Equal( 0, Pref( "Music_main_back_ground" ) );
		Assert.Equal( 4, Pref( "total_trophies" ) );
		Assert.Equal( 3, Pref( "total-unlock" ) );
	}

	[Fact]
	public void StartClicksShowsLoadingAndLoadsBikeSelection() {
		this.Start();
		this.Do( "frames 1" );
		AudioSource click = Find( "Start_Btn" ).audio;
		GameObject loading = Any( "Loading_Picture" );

		this.Do( "click Start_Btn" );

		Assert.Equal( "start_btn_pressed", click.lastOneShot.name );
		Assert.True( loading.activeSelf );
		Assert.Equal( "Select-Bike-Level", Scene );
		Assert.Equal( 1, Pref( "Stage-no" ) );
	}

	[Fact]
	public void MusicButtonStoresTheChoiceAndEachSceneAppliesIt() {
		this.Start();
		this.Do( "frames 1" );
		Assert.True( Find( "Music" ).audio.isPlaying );

		this.Do( "click Music_Btn" );

		Assert.Equal( 0, Pref( "Music_main_back_ground" ) );
		Assert.False( Find( "Music" ).audio.isPlaying );
		Assert.Equal( "music_btn_onclick", Texture( "Music_Btn" ) );
		// One frame after bike selection loads, its Music source is still silent, so the stored 0
		// is applied again on each scene start.
		this.Do( "click Start_Btn", "frames 1" );
		Assert.False( Find( "Music" ).audio.isPlaying );
	}

	/// <summary>
	/// Only a stored 0 flips: it becomes 1 with the simple texture, while a stored 5 stays 5 and
	/// also shows the simple texture.
	/// </summary>
	[Theory]
	[InlineData( 0, 1, "music_btn_simple" )]
	[InlineData( 5, 5, "music_btn_simple" )]
	public void MusicToggleFromEachStoredValue( int stored, int expected, string texture ) {
		this.Start();
		this.Do( "frames 1" );
		PlayerPrefs.SetInt( "Music_main_back_ground", stored );

		this.Do( "click Music_Btn" );

		Assert.Equal( expected, Pref( "Music_main_back_ground" ) );
		Assert.Equal( texture, Texture( "Music_Btn" ) );
	}

	[Fact]
	public void SoundButtonSilencesMusicVolumeAndClicks() {
		this.Start();
		this.Do( "frames 1" );

		this.Do( "click Sound_Btn" );

		Assert.Equal( 0, Pref( "Volume_main_back_ground" ) );
		Assert.Equal( 0, Find( "Music" ).audio.volume );
		Assert.Equal( "sound_btn_onclick", Texture( "Sound_Btn" ) );
		this.Do( "click Music_Btn", "click About_Btn" );
		Assert.Null( Find( "Music_Btn" ).audio.lastOneShot );
		Assert.Null( Find( "About_Btn" ).audio.lastOneShot );
	}

	/// <summary>
	/// Stored 0 becomes 1 and 5 is kept; either way the music volume reads 1 afterwards, and the
	/// sound button plays no one-shot because the setting was not 1 when pressed.
	/// </summary>
	[Theory]
	[InlineData( 0, 1 )]
	[InlineData( 5, 5 )]
	public void SoundToggleFromEachStoredValueClicksOnlyWhenOn( int stored, int expected ) {
		PlayerPrefs.SetInt( "Volume_main_back_ground", stored );
		this.Start();
		this.Do( "frames 1" );

		this.Do( "click Sound_Btn" );

		Assert.Equal( expected, Pref( "Volume_main_back_ground" ) );
		Assert.Equal( 1, Find( "Music" ).audio.volume );
		Assert.Null( Find( "Sound_Btn" ).audio.lastOneShot );
	}

	[Fact]
	public void AboutAndRateOpenTheirPages() {
		this.Start();
		this.Do( "frames 1", "click About_Btn", "click Rate_Btn" );

		Assert.Equal( new[] {
			"https://play.google.com/store/apps/developer?id=ralbetro",
			"https://play.google.com/store/apps/details?id=com.moto.stunt.race.extreme.biker"
		}, EngineHost.urlsOpened );
	}

	[Fact]
	public void TrophyTotalAndBankBalanceShown() {
		PlayerPrefs.SetInt( "total_trophies", 7 );
		PlayerPrefs.SetInt( "dollar_amount_in_bank", 250 );

		this.Start();
		this.Do( "frames 1", "show" );

		Assert.Equal( "7", Text( "Total_Trophies" ) );
		Assert.Equal( "250", Text( "Dollar_In_Bank" ) );
		Assert.Contains( "Dollar_In_Bank text=\"250\"", this.output.ToString() );
	}

	/// <summary>
	/// Counts are taken relative to the value read first, since the shared object may already hold
	/// a count: one ad on the menu start, one more when the fail panel opens.
	/// </summary>
	[Fact]
	public void AnInterstitialAtStartAndWhenAResultsPanelOpens() {
		int shown = AdsManager.SharedObject().interstitialsShown;
		this.Start();
		Assert.Equal( shown + 1, AdsManager.SharedObject().interstitialsShown );

		this.Ride();
		this.Do( "contact Fail_Zone Biker_Boy" );

		Assert.Equal( shown + 2, AdsManager.SharedObject().interstitialsShown );
	}

	[Fact]
	public void ChartboostOnEveryThirdTapToPlay() {
		int shown = ChartBoostAdds.adsShown;
		this.Ride();
		this.Do( "click Pause_Btn", "click Replay_Btn", "frames 1", "click Tap_To_Play" );
		Assert.Equal( shown, ChartBoostAdds.adsShown );

		this.Do( "click Pause_Btn", "click Replay_Btn", "frames 1", "click Tap_To_Play" );

		Assert.Equal( shown + 1, ChartBoostAdds.adsShown );
	}

	/// <summary>
	/// In the menu the back key requests quit and the scene stays; other scenes go back one step,
	/// and a stage goes straight to the menu. A null goesTo marks the quit case in both asserts.
	/// </summary>
	[Theory]
	[InlineData( "Main_Menu_Final", null )]
	[InlineData( "Select-Bike-Level", "Main_Menu_Final" )]
	[InlineData( "Select-Track-Level", "Select-Bike-Level" )]
	[InlineData( "Stage2", "Main_Menu_Final" )]
	public void AndroidBackKey( string scene, string goesTo ) {
		this.Start( scene, "--android" );
		this.Do( "frames 1", "back" );

		Assert.Equal( goesTo ?? scene, Scene );
		Assert.Equal( goesTo == null, EngineHost.quitRequested );
	}

	/// <summary>
	/// A touch beginning one pixel inside the start button's inset shows the pressed texture;
	/// ending at (900, 590), off every button, only restores the plain texture and loads nothing.
	/// </summary>
	[Fact]
	public void ATouchEndingOffItsButtonOnlyResetsTheTexture() {
		this.Start( "--android" );
		this.Do( "frames 1" );
		GUITexture start = Find( "Start_Btn" ).GetComponent<GUITexture>();
		Vector2 on = new Vector2( start.pixelInset.x + 1, start.pixelInset.y + 1 );

		EngineHost.SetTouches( new Touch { phase = TouchPhase.Began, position = on } );
		this.Do( "frames 1" );
		Assert.Equal( "start_btn_onclick", start.texture.name );
		EngineHost.SetTouches( new Touch { phase = TouchPhase.Ended, position = new Vector2( 900, 590 ) } );
		this.Do( "frames 1" );
		EngineHost.SetTouches();

		Assert.Equal( "start_btn_simple", start.texture.name );
		Assert.Equal( "Main_Menu_Final", Scene );
	}
}
