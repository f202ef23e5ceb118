using System;
using System.Globalization;
using System.Linq;
using EasyMobile;
using UnityEngine;
using Xunit;
using static Play;

// The _Main jobs of the services group: photo, achievements and leaderboards, options, rating and age gate,
// notifications and badges, language.
public class MainServicesTests
{
	static Session Start(string path = null)
	{
		return new Session(path);
	}

	// A first start (tutorial ended, age answered as an adult unless change says otherwise), quit; the saved prefs
	// changed; a second start from the same file.
	static Session Again(Action change)
	{
		return Play.Again(s =>
		{
			s.Do("call TutoManager.TutorialEnd");
			s.Do("send 1990 OnClick");
			s.Do("click ageCheck");
		}, change, Start);
	}

	[Fact]
	public void PhotoShowsThePreviewSharesAndPaysFiveDiamonds()
	{
		Session s = Played();
		int diamonds = PlayerPrefs.GetInt("Diamonds");
		s.Do("click photoButton");
		UITexture photo = Find<PhotoManager>().photo;
		Assert.Same(PhotoManager.tex, photo.mainTexture);
		Assert.Equal(720f / 1280f, photo.aspectRatio, 4);
		Assert.Contains("menuPhoto: sprite", s.Do("show menuPhoto"));
		Assert.True(Obj("menus").activeSelf);
		Assert.Contains("Share: 720x1280 image", s.Do("click photoShare"));
		s.Do("click menuPhotoClose");
		Assert.Null(Shown("menuPhoto"));
		Assert.Equal(0, Loader.loader.photoParent.transform.childCount);
		Assert.True(PhotoManager.tex == null);
		s.Do("click photoReward");
		Assert.Contains("no active object photoReward", s.Do("click photoReward"));
		Assert.Equal(diamonds + 5, PlayerPrefs.GetInt("Diamonds"));
		Assert.Equal(1, PlayerPrefs.GetInt("Facebook_Share"));
		Assert.Equal(1, PlayerPrefs.GetInt("photographer"));
	}

	// The reward marker shows until the share reward was taken, on the next start.
	[Fact]
	public void PhotoRewardMarkerHidesOnceTaken()
	{
		Session s = Again(null);
		Assert.True(Obj("photoReward").activeSelf);
		s = Again(() => PlayerPrefs.SetInt("Facebook_Share", 1));
		Assert.False(Obj("photoReward").activeSelf);
	}

	[Fact]
	public void AchievementsAndLeaderboardAskToConnectAndShowNothing()
	{
		Session s = Played();
		foreach (string call in new[] { "call Trophy.Reussites", "call TravelManager.ShowLeaderBoars", "call IDManager.Connect" })
		{
			string o = s.Do(call);
			Assert.Contains("signing in", o);
			Assert.Contains("sign-in failed", o);
			Assert.DoesNotContain("achievements", o);
			Assert.DoesNotContain("leaderboard", o);
			Assert.Equal(0, PlayerPrefs.GetInt("IsConnected"));
		}
		Assert.True(Obj("connectMenu").activeSelf);
		Assert.False(Obj("disconnectMenu").activeSelf);
	}

	// A player saved as signed in signs out: the connect menu comes back.
	[Fact]
	public void DisconnectSignsOutAndShowsConnect()
	{
		Session s = Again(() => PlayerPrefs.SetInt("IsConnected", 2));
		Assert.Equal(2, PlayerPrefs.GetInt("IsConnected"));
		Assert.Contains("sign out", s.Do("call IDManager.Disconnect"));
		Assert.Equal(0, PlayerPrefs.GetInt("IsConnected"));
		Assert.True(Obj("connectMenu").activeSelf);
		Assert.False(Obj("disconnectMenu").activeSelf);
	}

	[Fact]
	public void OptionsMuteNotificationsAndAddresses()
	{
		AudioListener.pause = false;
		Session s = Played();
		OptionManager op = Find<OptionManager>();
		s.Do("call OptionManager.MuteSound");
		Assert.True(AudioListener.pause);
		Assert.Equal(1, PlayerPrefs.GetInt("Mute"));
		Assert.False(op.soundButton.value);
		s.Do("call OptionManager.MuteSound");
		Assert.False(AudioListener.pause);
		Assert.Equal(0, PlayerPrefs.GetInt("Mute"));
		s.Do("call OptionManager.Notification");
		Assert.Equal(0, PlayerPrefs.GetInt("Notifications"));
		Assert.False(op.notificationButton.value);
		s.Do("call OptionManager.Notification");
		Assert.Equal(1, PlayerPrefs.GetInt("Notifications"));
		Assert.Contains("OpenURL https://www.petgame.example/Policy_EN.html", s.Do("call OptionManager.Policy"));
		Assert.Contains("OpenURL fb://page/", s.Do("call OptionManager.Facebook"));
		Assert.Equal(1, PlayerPrefs.GetInt("like"));
		// No social app took the screen: the web page opens instead; an app that did (the game paused) keeps it shut.
		Assert.Contains("OpenURL http://www.facebook.com/", s.Do("wait 1.1"));
		s.Do("call OptionManager.Facebook");
		s.Do("pause");
		s.Do("resume");
		Assert.DoesNotContain("OpenURL", s.Do("wait 1.1"));
	}

	// Saved options come back on the next start: the sound stays paused and both toggles are off.
	[Fact]
	public void SavedOptionsApplyAtStart()
	{
		AudioListener.pause = false;
		Again(() => { PlayerPrefs.SetInt("Mute", 1); PlayerPrefs.SetInt("Notifications", 0); });
		OptionManager op = Find<OptionManager>();
		Assert.True(AudioListener.pause);
		Assert.False(op.soundButton.value);
		Assert.False(op.notificationButton.value);
	}

	[Fact]
	public void RateShowsTheDialogAndTheAgePickerSetsCoppa()
	{
		Session s = Start();
		Assert.Contains("Rating dialog: Rate $PRODUCT_NAME - How would you rate $PRODUCT_NAME?", s.Do("call RateManager.Rate"));
		Assert.True(Obj("ageMenu").activeInHierarchy);
		s.Do("send 2020 OnClick");
		Assert.Contains("tagForChildDirectedTreatment : Yes", s.Do("click ageCheck"));
		Assert.Equal(1, PlayerPrefs.GetInt("IsCoppa"));
		Assert.True(AgeManager.isCoppa);
		Assert.False(Obj("ageMenu").activeSelf);
		Assert.False(Obj("connectMenu").activeSelf);
	}

	// No year centred: the answer is ignored. An adult keeps the coppa objects; a saved child answer hides them at start.
	[Fact]
	public void AgeGateBranches()
	{
		Session s = Start();
		s.Do("send - OnClick");
		s.Do("click ageCheck");
		Assert.Equal(0, PlayerPrefs.GetInt("IsCoppa"));
		Assert.True(Obj("ageMenu").activeSelf);
		s.Do("send 1990 OnClick");
		Assert.Contains("tagForChildDirectedTreatment : No", s.Do("click ageCheck"));
		Assert.Equal(2, PlayerPrefs.GetInt("IsCoppa"));
		Assert.False(AgeManager.isCoppa);
		Assert.True(Obj("connectMenu").activeSelf);
		Again(() => PlayerPrefs.SetInt("IsCoppa", 1));
		Assert.True(AgeManager.isCoppa);
		Assert.False(Obj("ageMenu").activeSelf);
		Assert.False(Obj("connectMenu").activeSelf);
	}

	[Fact]
	public void BackgroundSchedulesTheComeBackNotificationsAndResumeCancelsThem()
	{
		Session s = Again(null);
		s.Do("pause");
		Assert.Equal(8, Notifications.Pending.Count);
		TimeSpan first = Notifications.Pending[0].delay;
		Assert.InRange(first.TotalHours, 3, 18);
		for (int i = 1; i < 8; i++)
			Assert.Equal(first + TimeSpan.FromDays(i), Notifications.Pending[i].delay);
		Assert.Contains(Notifications.Pending, p => p.content.body == "Get your gift !");
		s.Do("resume");
		Assert.Empty(Notifications.Pending);
	}

	// With notifications turned off in the options, going to the background schedules nothing.
	[Fact]
	public void NoNotificationsWhenTurnedOff()
	{
		Session s = Again(null);
		s.Do("call OptionManager.Notification");
		s.Do("pause");
		Assert.Empty(Notifications.Pending);
	}

	[Fact]
	public void BadgesCountWhatIsNew()
	{
		// A first start: no trip and no spin yet.
		string shown = Start().Do("show Badge");
		Assert.Contains("travelBadge: sprite Badge", shown);
		Assert.Contains("wheelBadge: sprite Badge", shown);
		Again(() =>
		{
			PlayerPrefs.SetInt("Level", 6);
			PlayerPrefs.SetInt("Market2_Notifs", 1);
			PlayerPrefs.SetInt("Stickers_Won", 3);
			PlayerPrefs.SetInt("TravelCount", 2);
			PlayerPrefs.SetInt("WheelCount", 1);
			PlayerPrefs.SetInt("Wheel_Timer", 86400);
			PlayerPrefs.SetInt("Achievement_Notifs", 1);
		});
		NotifsManager n = Find<NotifsManager>();
		Assert.Equal("1", n.marketLabel[0].text);
		Assert.Equal("3", n.albumLabel[0].text);
		Assert.False(n.travel.activeSelf);
		Assert.False(n.wheel.activeSelf);
		Assert.False(n.casino[0].activeSelf);
		int dressing = NotifsManager.hatsCount + NotifsManager.outfitsCount + NotifsManager.eyesCount + NotifsManager.skinsCount
			+ NotifsManager.glassesCount + NotifsManager.shoesCount + NotifsManager.paintingsCount + NotifsManager.earsCount
			+ NotifsManager.collarsCount + NotifsManager.costumesCount + NotifsManager.hairsCount;
		Assert.Equal(dressing, NotifsManager.dressingCount);
		Assert.Equal("" + (1 + 3 + dressing + NotifsManager.decoLivingCount), n.shopLabel[0].text);
	}

	static void InCulture(string culture, Action run)
	{
		CultureInfo was = CultureInfo.CurrentUICulture;
		CultureInfo.CurrentUICulture = new CultureInfo(culture);
		try { run(); }
		finally { CultureInfo.CurrentUICulture = was; }
	}

	// A language with the base font, one with its own font, and one the game does not know (English, base font); show
	// tells the player which.
	[Fact]
	public void TheMachinesLanguagePicksLanguageAndFont()
	{
		foreach (string[] c in new[] { new[] { "fr-FR", "FRENCH", "Font_Base" }, new[] { "ru-RU", "RUSSIAN", "Font_Russian" },
			new[] { "nl-NL", "ENGLISH", "Font_Base" } })
		{
			Session s = null;
			InCulture(c[0], () => s = Start());
			Assert.Contains("language " + c[1] + ", font " + c[2], s.Do("show Nothing"));
		}
	}
}
