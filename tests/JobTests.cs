// One short test for each job of ../shared/JOBS.md, run through the example host's scene and the stand-in's frame
// loop, then the branches the jobs rest on. Points are screen points, origin bottom left, on 800x600 unless set.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    /// <summary>
    /// The tests share the engine's static lists, the static levelToLoad and one prefs file, so
    /// they run one at a time; each test starts with that file deleted and levelToLoad cleared, and
    /// what one Run saves stays visible to later Runs in the same test.
    /// </summary>
    public JobTests()
    {
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "truck-tests-PlayerPrefs.txt");
        File.Delete(PlayerPrefs.path);
        k_GameManager.levelToLoad = null;
    }

    /// <summary>
    /// Unlike GameObject.Find, this also finds inactive objects, so a test can check that an object
    /// was hidden; with duplicate names the first created wins.
    /// </summary>
    static GameObject Object(string name) { return Engine.objects.Find(o => o.name == name); }
    /// <summary>
    /// If no object has the name, Object gives null and this throws NullReferenceException; a
    /// missing part gives null, which the cast lets through.
    /// </summary>
    static T Part<T>(string name) where T : Component { return (T)Object(name).GetComponent(typeof(T)); }
    /// <summary>
    /// GUI.drawn is cleared before each frame's OnGUI, so this lists only the texts of the controls
    /// drawn in the last frame, in drawing order.
    /// </summary>
    static string[] Drawn() { return GUI.drawn.Select(c => c.text).ToArray(); }

    [Fact]
    public void FirstLaunchChoiceSavesLanguageOnceAndThenShowsItsLabel()
    {
        Program.Run("k_dilsecimiilk", "click:500,300");
        Assert.Equal("tr", PlayerPrefs.GetString("dil"));
        Assert.Equal("1", PlayerPrefs.GetString("dildurum"));
        Assert.Contains("LoadLevel girissayfasieng", Engine.lines);
        Assert.Equal("YUKLENIYOR...", Part<GUIText>("yazi").text);

        // The second run reads the values the first run saved; with dildurum set to "1", no choice
        // controls are drawn at all and only the Turkish label stays active.
        Program.Run("k_dilsecimiilk");
        Assert.Empty(GUI.drawn);
        Assert.True(Object("yazitr").active);
        Assert.False(Object("yazi").active || Object("yazieng").active);
        Assert.Contains("LoadLevel girissayfasieng", Engine.lines);
    }

    [Fact]
    public void LanguageChangeSavesEnglishAndLoadsHomeMenu()
    {
        Program.Run("k_dilsecimi", "click:200,300");
        Assert.Equal("eng", PlayerPrefs.GetString("dil"));
        // Assert.Equal on the whole array also proves that no other scene load or log line came
        // first.
        Assert.Equal(new[] { "LoadLevel anasayfa" }, Engine.lines);
        Assert.Equal("LOADING...", Part<GUIText>("yazi").text);
    }

    [Fact]
    public void EntryPagePlayHidesTruckAndMenuAndShowsLoading()
    {
        // The inset is 100 by 100 pixels, so the click at 50,50 lands inside it whenever the
        // object's own position adds no offset.
        Program.Run("k_girissayfasi", "tipoBotonn=oyna", "pixelInset=0,0,100,100", "click:50,50");
        Assert.False(Object("kamyon").active || Object("menu").active);
        Assert.True(Object("yuklen").active);
        Assert.Equal(new[] { "LoadLevel main_menu" }, Engine.lines);
    }

    [Fact]
    public void OnAndroidOnlyATouchBeganPressesAButtonAndUnsavedLanguageOpensTurkishChoice()
    {
        // A mouse click and a touch that ends both press nothing on Android; only a touch that
        // begins does; the third run names no platform, so it keeps the WindowsPlayer set by
        // Engine.Reset and the click works again.
        Program.Run("k_girissayfasi", "tipoBotonn=ayar", "pixelInset=0,0,100,100", "platform:Android", "click:50,50", "untouch:50,50");
        Assert.Empty(Engine.lines);
        Program.Run("k_girissayfasi", "tipoBotonn=ayar", "pixelInset=0,0,100,100", "platform:Android", "touch:50,50");
        Assert.Equal(new[] { "LoadLevel dilsectr" }, Engine.lines);
        Program.Run("k_girissayfasi", "tipoBotonn=ayar", "pixelInset=0,0,100,100", "pref:dil=eng", "click:50,50");
        Assert.Equal(new[] { "LoadLevel dilseceng" }, Engine.lines);
    }

    [Fact]
    public void EscapeOpensExitPromptInSavedLanguageNoHidesItYesQuits()
    {
        Program.Run("k_girissayfasi", "pref:dil=eng", "key:Escape");
        Assert.Contains("\nARE YOU SURE YOU WANT TO\n EXIT GAME ?", Drawn());
        // GUI.Button flips the mouse y, so the click at 400,220 is tested at GUI point 400,380;
        // the extra frame redraws without the prompt because drawn holds only the last frame.
        Program.Run("k_girissayfasi", "pref:dil=eng", "key:Escape", "click:400,220", "frames:1");
        Assert.Empty(GUI.drawn);
        // Here 400,300 flips to GUI point 400,300, which is taken as the yes button.
        Program.Run("k_girissayfasi", "pref:dil=tr", "key:Escape", "click:400,300");
        Assert.Contains("EVET", Drawn());
        Assert.Equal(new[] { "Quit" }, Engine.lines);
    }

    [Fact]
    public void HomeMenuPlayLoadsLevelGridWithEnglishLabelsWhenNothingIsSaved()
    {
        // On a 1600x900 screen, the click at 1100,700 is tested at GUI point 1100,200.
        Program.Run("z_anasayfa", "screen:1600,900", "click:1100,700");
        Assert.Equal(new[] { "PLAY", "DRIFT CAR", "EXIT", "MORE" }, Drawn());
        Assert.Equal(50, GUI.skin.button.fontSize);
        Assert.Equal(new[] { "LoadLevel main_menu" }, Engine.lines);
    }

    [Fact]
    public void SignTextSavesTypedTextOnTheSign()
    {
        // Six '\b' characters erase six characters of the starting text before TIR is appended,
        // leaving 8 of the 13 allowed characters.
        Program.Run("k_yaziyaz", "type:\b\b\b\b\b\bTIR", "click:200,300");
        Assert.Equal("Baba TIR", PlayerPrefs.GetString("yazi"));
        Assert.Equal("Baba TIR", Part<TextMesh>("pano").text);
        Assert.Contains("8/13", Drawn());
        Assert.Equal(new[] { "LoadLevel girissayfasieng" }, Engine.lines);
    }

    [Fact]
    public void SignTextPastThirteenSavesNothingAndLogs()
    {
        // Eight saved characters plus six typed gives 14, one past the limit of 13, so the saved
        // text and the sign keep the old value.
        Program.Run("k_yaziyaz", "pref:yazi=KAMYONCU", "type:123456", "click:200,300");
        Assert.Equal("KAMYONCU", PlayerPrefs.GetString("yazi"));
        Assert.Equal("KAMYONCU", Part<TextMesh>("pano").text);
        Assert.Contains("14/13  En fazla 13 Karekter !", Drawn());
        Assert.Equal(new[] { "en fazla 14 karekter" }, Engine.lines);
    }

    [Fact]
    public void UnlockedLevelButtonShowsItsStarsAndStoresLevelForLoading()
    {
        Program.Run("k_LoadLevelButton", "levelToLoad=3", "pref:EstadoNivel3=unlocked", "pref:EstrellasNivel3=2",
            "pixelInset=0,0,100,100", "click:50,50");
        Assert.Equal("BotonLevel3", Part<GUITexture>("k_LoadLevelButton").texture.name);
        Assert.Equal("Stars_2", Part<GUITexture>("Stars").texture.name);
        Assert.Equal("level_3", k_GameManager.levelToLoad);
        Assert.Equal(new[] { "LoadLevel loading" }, Engine.lines);
    }

    [Fact]
    public void LockedLevelButtonShowsPadlockAndIgnoresClick()
    {
        // With nothing saved for level 2, EstadoNivel gives "locked" (only level 1 defaults to
        // unlocked), and the saved 3 stars still show as Stars_0 on a locked level.
        Program.Run("k_LoadLevelButton", "levelToLoad=2", "pref:EstrellasNivel2=3", "pixelInset=0,0,100,100", "click:50,50");
        Assert.Equal("BotonLevelCandado", Part<GUITexture>("k_LoadLevelButton").texture.name);
        Assert.Equal("Stars_0", Part<GUITexture>("Stars").texture.name);
        Assert.Null(k_GameManager.levelToLoad);
        Assert.Empty(Engine.lines);
    }

    [Fact]
    public void LoadingSceneLoadsLevelStoredByButton()
    {
        // Level 1 needs nothing saved to be unlocked, so the click stores level_1, which the
        // loading scene then reads from the static field.
        Program.Run("k_LoadLevelButton", "levelToLoad=1", "pixelInset=0,0,100,100", "click:50,50", "k_LoadLevel");
        Assert.Equal(new[] { "LoadLevel loading", "LoadLevel level_1" }, Engine.lines);
    }

    [Fact]
    public void TimedSceneChangeWaitsItsSeconds()
    {
        // Each frame adds 0.02 s of game time, so 49 frames reach 0.98 s, short of the 1 second
        // wait; three more frames bring game time to 1.04 s.
        Program.Run("k_SceneLoad", "sceneName=anasayfa", "time=1", "frames:49");
        Assert.Empty(Engine.lines);
        for (int i = 0; i < 3; i++) Engine.Frame();
        Assert.Equal(new[] { "LoadLevel anasayfa" }, Engine.lines);
    }

    [Fact]
    public void LinkButtonLoadsItsScene()
    {
        Program.Run("k_digersayfa", "hangisi=anasayfa", "pixelInset=0,0,100,100", "platform:IPhonePlayer", "touch:50,50");
        Assert.Equal(new[] { "LoadLevel anasayfa" }, Engine.lines);
    }

    [Fact]
    public void LevelGridPlacesButtonFromScreenSize()
    {
        Program.Run("z_mainmenu_dizayn", "tipoBoton=l2", "screen:1300,800");
        Rect inset = Part<GUITexture>("z_mainmenu_dizayn").pixelInset;
        Assert.Equal(new[] { 89.66f, 821.05f, 100f, 100f }, new[] { inset.x, inset.y, inset.width, inset.height }.Select(v => (float)System.Math.Round(v, 2)));
    }

    [Fact]
    public void ResultLabelScalesFontAndIsPlaced()
    {
        Program.Run("screen:1600,900");
        Assert.Equal(44, Part<GUIText>("ResultLabel").fontSize);
        Assert.Equal(0.5f, Object("ResultLabel").transform.position.x);
        Assert.Equal(1 / 1.43f, Object("ResultLabel").transform.position.y, 4);
    }

    [Fact]
    public void PauseMenuFreezesResumesAndRestartsLevel()
    {
        k_GameManager.levelToLoad = "level_2";
        // While timeScale is 0, each frame's deltaTime is 0 and Time.time stands still, so
        // coroutines that wait on game time do not move on.
        Program.Run("k_LoadLevel", "z_cameraakontrol", "guitexture_pause.pixelInset=0,0,100,100", "touch:50,50");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(new[] { "", "Resume Game", "Restart Game", "Main Menu" }, Drawn());
        // This run has no k_LoadLevel; the click at 400,450 is tested at GUI point 400,150, and
        // the frame after it draws nothing once the game resumes.
        Program.Run("z_cameraakontrol", "guitexture_pause.pixelInset=0,0,100,100", "touch:50,50", "click:400,450", "frames:1");
        Assert.Equal(1, Time.timeScale);
        Assert.Empty(GUI.drawn);
        Program.Run("k_LoadLevel", "z_cameraakontrol", "guitexture_pause.pixelInset=0,0,100,100", "touch:50,50", "click:400,300");
        // The first load comes from k_LoadLevel reading level_2, which has stayed in the static
        // since it was set at the top of this test; the second comes from the restart click at GUI
        // point 400,300.
        Assert.Equal(new[] { "LoadLevel level_2", "LoadLevel level_2" }, Engine.lines);
        Assert.Equal(2, PlayerPrefs.GetInt("carxx"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void GasPedalIsPressedOnlyWhileHeld()
    {
        Program.Run("k_PedalAcelerador", "pixelInset=0,0,100,100", "hold:50,50");
        Assert.Equal(1, Part<k_PedalAcelerador>("k_PedalAcelerador").forward);
        Assert.Equal(0.35f, Part<GUITexture>("k_PedalAcelerador").color.a);
        // Input keeps one mouse position, so after the second hold the pointer is at 200,200,
        // outside the pedal's inset.
        Program.Run("k_PedalAcelerador", "pixelInset=0,0,100,100", "hold:50,50", "hold:200,200");
        Assert.Equal(0, Part<k_PedalAcelerador>("k_PedalAcelerador").forward);
        Assert.Equal(0.42f, Part<GUITexture>("k_PedalAcelerador").color.a);
        // Unlike the entry page buttons, the gas pedal also counts a touch that is ending as
        // pressed.
        Program.Run("k_PedalAcelerador", "platform:Android", "pixelInset=0,0,100,100", "untouch:50,50");
        Assert.Equal(1, Part<k_PedalAcelerador>("k_PedalAcelerador").forward);
    }

    [Fact]
    public void BrakePedalIsPressedBySKey()
    {
        Program.Run("k_PedalFreno", "key:S");
        Assert.Equal(1, Part<k_PedalFreno>("k_PedalFreno").brake);
        Assert.Equal(0.35f, Part<GUITexture>("k_PedalFreno").color.a);
    }

    [Fact]
    public void GearLeverFlipsOnClickAndOnTouchEnding()
    {
        Program.Run("k_PalancaCambios", "gTexture.pixelInset=0,0,100,100", "click:50,50");
        Assert.True(Part<k_PalancaCambios>("k_PalancaCambios").palancaReversa);
        Assert.Equal("texturaReverse", Part<GUITexture>("gTexture").texture.name);
        // After one touch that begins and two that end, the lever ends on forward, where it
        // started.
        Program.Run("k_PalancaCambios", "platform:Android", "gTexture.pixelInset=0,0,100,100", "touch:50,50", "untouch:50,50", "untouch:50,50");
        Assert.False(Part<k_PalancaCambios>("k_PalancaCambios").palancaReversa);
        Assert.Equal("texturaForward", Part<GUITexture>("gTexture").texture.name);
    }

    [Fact]
    public void CrashEndsTheGameOncePerLevel()
    {
        // The ground and hitch hits end nothing; the first wall ends the game, and the second is
        // skipped because gameEnded is already set, so only one crash sound is written.
        Program.Run("k_Trailer", "hit:Ground", "hit:Acoplado", "hit:Wall", "hit:Wall");
        Assert.Equal(new[] { "PlayOneShot CrashSound" }, Engine.lines);
        Assert.Equal("Oh no, you have crashed!", Part<GUIText>("ResultLabel").text);
        Assert.True(k_LevelManager.gameEnded);
        Program.Run("k_Trailer", "hit:Wall");
        Assert.Equal(new[] { "PlayOneShot CrashSound" }, Engine.lines);
    }

    [Fact]
    public void LoadFallingOnTerrainEndsTheGameInSavedLanguage()
    {
        // The wall hit ends nothing; only the terrain hit does, with the message in the saved
        // language.
        Program.Run("k_yeredustu", "pref:dil=tr", "hit:Wall", "hit:Terrain");
        Assert.Equal("Yuk Kamyondan Dustu !!", Part<GUIText>("ResultLabel").text);
        Program.Run("k_yeredustu", "pref:dil=eng", "hit:Terrain");
        Assert.Equal("Oh no, you have crashed !!", Part<GUIText>("ResultLabel").text);
    }

    [Fact]
    public void WheelSitsOnGroundTurnsAndLeavesSlipMarks()
    {
        // 100 rpm at 6 degrees per second per rpm over 0.02 s frames turns the wheel 12 degrees a
        // frame, or 600 over 50 frames; the ray from y 0.6 reaches the ground within 0.3 + 0.5 =
        // 0.8, and the slip of -2 leaves one clone in each of the 50 frames.
        Program.Run("k_WheelAlignment", "CorrespondingCollider.center=0,0.6,0", "CorrespondingCollider.rpm=100",
            "CorrespondingCollider.steerAngle=30", "CorrespondingCollider.sidewaysSlip=-2", "frames:50");
        k_WheelAlignment wheel = Part<k_WheelAlignment>("k_WheelAlignment");
        Assert.Equal(0.5f, wheel.transform.position.y, 4);
        Assert.Equal(600, wheel.RotationValue, 2);
        // The rotation is set before the frame's turn of 100 * 6 * 0.02 degrees is added.
        Assert.Equal(Quaternion.Euler(588, 30, 0).ToString(), wheel.transform.rotation.ToString());
        Assert.Equal(ConfigurableJointMotion.Free, wheel.cfgJoint.zMotion);
        Assert.Equal(1000, wheel.CorrespondingCollider.brakeTorque);
        Assert.Equal(50, Engine.objects.Count(o => o.name == "SlipPrefab(Clone)"));
    }

    [Fact]
    public void HitchedTrailerWheelHangsLockedAndTurnsWithTruck()
    {
        // The collider center at y 5 is beyond the 0.8 reach of the ray, so the wheel hangs at 5 -
        // 0.3 = 4.7 and no slip clone is made; 50 rpm gives 50 * 6 * 0.02 = 6 degrees in one
        // frame.
        Program.Run("k_EngancheCamion", "hit:Acoplado", "k_WheelAlignment", "acoplado=true", "CorrespondingCollider.center=0,5,0",
            "CorrespondingCollider.sidewaysSlip=2", "CorrespondingColliderRotation.rpm=50");
        k_WheelAlignment wheel = Part<k_WheelAlignment>("k_WheelAlignment");
        Assert.Equal(4.7f, wheel.transform.position.y, 4);
        Assert.Equal(6, wheel.RotationValue, 3);
        Assert.Equal(ConfigurableJointMotion.Locked, wheel.cfgJoint.zMotion);
        Assert.Null(Object("SlipPrefab(Clone)"));
    }

    [Fact]
    public void FpsCountersShowFramesPerSecondOrSwitchOffWithoutText()
    {
        foreach (string counter in new[] { "fps", "k_fps_goster" })
        {
            // 25 frames at 0.02 s each last 0.5 s, and 25 / 0.5 gives 50 frames per second.
            Program.Run(counter, "frames:25");
            Assert.Equal("50.00", Part<GUIText>(counter).text);
            // With no GUIText, the counter logs its message once and disables itself, so the
            // second frame adds no line.
            Program.Run(counter, "-GUIText", "frames:2");
            Assert.Equal(new[] { "FramesPerSecond needs a GUIText component!" }, Engine.lines);
            Assert.False(Part<Behaviour>(counter).enabled);
        }
    }

    [Fact]
    public void TerrainIdIsKeptForTheRoadTool()
    {
        // The id is set from text and is compared as the string "14".
        Program.Run("EasyRoads3DTerrainID", "terrainid=14");
        Assert.Equal("14", Part<EasyRoads3DTerrainID>("EasyRoads3DTerrainID").terrainid);
    }
}
