/*
 * Builds the main menu and the four levels in code, and registers that builder with Engine so that
 * Application.LoadLevel first destroys every object not kept and then calls MainMenu or Level for
 * the index. Each builder only overwrites its own group of static fields. After a level loads, the
 * menu fields still point at objects that Engine no longer holds. Inside a level, one object is
 * often handed to several scripts, such as the game-over text, the out text and the pause
 * background. As a result, whichever script shows or hides it, the others, Program and the tests
 * all see the same state.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes, made in code where Unity would load them from scene files, with the inspector
/// fields that the scripts read: build index 0 is the main menu, 1 to 4 the levels, one bowler each.
/// The fields below hold what the player taps and sees in the scene loaded last.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The index is the team number passed to selectcountry.select. The tests rely on index 1 being
    /// Pakistan and index 2 being Australia.
    /// </summary>
    public static readonly string[] countries = { "India", "Pakistan", "Australia", "England" };

    // The main menu
    public static AdsManager adsManager;
    public static game_play play;
    public static selectcountry selectcountry;
    public static levelmanager levelmanager;
    public static resumeaftrout menu;
    public static exit exit;
    public static ShowAds showAds;

    // A level
    public static MonoBehaviour bowler;
    public static GameObject ball, bat, pitch, behind;
    public static Text balls, runs;
    public static padle padle;
    public static wicketstrigger wicketstrigger;
    public static resumeaftrout resumeaftrout;

    public static void Start()
    {
        // Application.LoadLevel(string) turns a name into a build index with Array.IndexOf, so the
        // order here must match the numbering that buildScene uses.
        Engine.scenes = new[] { "main menu", "level 1", "level 2", "level 3", "level 4" };
        // Any index other than 0 builds a level. Level gives any index above 3 the fourth bowler
        // and the finalwin script.
        Engine.buildScene = index => { if (index == 0) MainMenu(); else Level(index); };
        // LoadLevel destroys objects before building, so the same call also serves to rebuild the
        // menu. The tests call Start again after changing prefs.
        Application.LoadLevel(0);
    }

    static void MainMenu()
    {
        adsManager = Add<AdsManager>("ads manager");
        adsManager.unityAdID = "1234567";
        // AdMob sits on the ads manager's own object, so it can be found with GetComponent there.
        // The tests expect AdsManager.adMob to be that component.
        adsManager.gameObject.AddComponent<AdMob>();

        play = Add<game_play>("play");
        // Made active, while the two panels below start hidden. playit is expected to swap them.
        play.playpanel = new GameObject("play panel");
        play.selectionpanel = Hidden("team selection");
        play.countries = Hidden("countries");
        play.menumusic = Add<AudioSource>("menu music");

        selectcountry = Add<selectcountry>("select country");
        // This is the same panel object that play shows, so that select can hide it again.
        selectcountry.selectionpanel = play.selectionpanel;
        selectcountry.selectlevelpanel = Hidden("level selection");
        selectcountry.scroll = Hidden("level scroll");
        selectcountry.country = countries;
        selectcountry.menumusic = play.menumusic;

        levelmanager = Add<levelmanager>("level manager");
        levelmanager.lock_image = new Sprite();
        // There are four buttons, and button i stands for level i + 1. Program reads
        // levelbuttons[level - 1]. Each button gets an Image so that its sprite can be set to
        // lock_image.
        levelmanager.levelbuttons = new Button[4];
        for (int i = 0; i < 4; i++)
        {
            levelmanager.levelbuttons[i] = Add<Button>("level " + (i + 1));
            levelmanager.levelbuttons[i].gameObject.AddComponent<Image>();
        }
        // Each level button calls select2 with its level.
        menu = Add<resumeaftrout>("level buttons");
        menu.country = countries;

        exit = Add<exit>("exit");
        showAds = Add<ShowAds>("show ads");
    }

    static void Level(int level)
    {
        // Objects used by more than one script of the level are made once here and shared below.
        // Objects added with false start hidden.
        AudioSource lost = Add<AudioSource>("lost");
        AudioSource cheer = Add<AudioSource>("cheer");
        Animator animator = Add<Animator>("batsman");
        GameObject losebatsman = Hidden("losing batsman");
        Text gameover = Add<Text>("game over", false);
        Image restart = Add<Image>("restart", false);
        Image pausebck = Add<Image>("pause background", false);
        Image wicket = Add<Image>("wicket");
        Text Out = Add<Text>("out", false);
        Image reset = Add<Image>("resume", false);
        Image celebratbwlr = Add<Image>("celebrating bowler", false);
        GameObject wicketbowled = Hidden("wicket bowled");

        // Only copies of this template are counted as bowled balls: Program and the tests leave
        // out Scenes.ball itself. Instantiate copies the tag, the Rigidbody and the Collider.
        ball = new GameObject("ball") { tag = "bal" };
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<Collider>();

        switch (level)
        {
            case 1: bowler = Add<balltutorial>("bowler"); break;
            // global:: is needed because inside Scenes the name ball means the static GameObject
            // field, not the script type.
            case 2: bowler = Add<global::ball>("bowler"); break;
            case 3: bowler = Add<ballswing>("bowler"); break;
            default: bowler = Add<ballspeed>("bowler"); break;
        }
        // The four bowlers have the same inspector fields.
        dynamic b = bowler;
        // The chained assignment makes the bowler's count text the same Text that Program prints
        // as balls left.
        b.ballcount = balls = Add<Text>("balls left");
        b.balvc = Add<AudioSource>("bowler voice");
        b.lost = lost;
        b.bal = ball;
        b.swingobjl = Hidden("swing left");
        b.swingobjr = Hidden("swing right");
        b.animbwlrit = Hidden("run-up right");
        b.animbwlmid = Hidden("run-up middle");
        b.animbwllft = Hidden("run-up left");
        b.animbwlidle = new GameObject("bowler idle");
        b.swngrimage = Hidden("swing right cue");
        b.swnglimage = Hidden("swing left cue");
        b.gameover = gameover;
        b.restart = restart;
        b.pausebck = pausebck;
        b.counter = 12;
        b.noofballs = 0;
        b.speedl1 = 1300;
        b.speedl2 = 303;
        b.speedr1 = 1300;
        b.speedr2 = -303;
        b.speedm1 = 1300;
        b.animator = animator;
        b.losebatsman = losebatsman;
        b.wicket = wicket;
        // Only the first level's bowler gets the three thumb cues, and the tests read them only on
        // level 1.
        if (level == 1)
        {
            b.thumb1 = Add<Image>("thumb left", false);
            b.thumb2 = Add<Image>("thumb middle", false);
            b.thumb3 = Add<Image>("thumb right", false);
        }

        // This resumeaftrout belongs to the level and is separate from the menu's one. Every level
        // load replaces it.
        resumeaftrout = Add<resumeaftrout>("match");
        resumeaftrout.Out = Out;
        resumeaftrout.countdown = Add<Text>("countdown", false);
        resumeaftrout.gameover = gameover;
        resumeaftrout.reset = reset;
        resumeaftrout.pausebck = pausebck;
        resumeaftrout.celebratbwlr = celebratbwlr;
        resumeaftrout.animator = animator;
        resumeaftrout.losebatsman = losebatsman;
        resumeaftrout.pausepanel = Hidden("pause panel");
        resumeaftrout.wicketbowled = wicketbowled;
        resumeaftrout.startpanel = new GameObject("start panel");
        resumeaftrout.wicket = wicket.gameObject;
        resumeaftrout.cheer = cheer;
        resumeaftrout.opponent = Add<Text>("teams");
        resumeaftrout.country = countries;

        // The line buttons stand at the heights of the lines: left above, right below.
        padle = Add<padle>("bat buttons");
        // Heights 1, 0 and -1 are the signs that Program takes from a ball's vertical speed for
        // left, middle and right. Deliver sends a bat contact only when the sign of the bat's
        // height equals the ball's line.
        padle.leftbtn = Line("left", 1);
        padle.midbtn = Line("middle", 0);
        padle.rightbtn = Line("right", -1);
        // The bat stays hidden until a line button is held. A ball whose line has no active bat
        // goes to the stumps or behind the wicket.
        bat = Hidden("bat");
        padle.mainbat = bat.transform;
        // The scoring script below goes on this same bat object. One SendMessage from a contact
        // therefore reaches both the sound and the score.
        bat.AddComponent<batsound>().batsnd = Add<AudioSource>("bat sound");
        runs = Add<Text>("runs");
        runs.text = "0";
        // Levels 1 to 3 score through destroyball, which has the you-win text and the next image.
        // Level 4 scores through finalwin, and Program tells the two apart by which component the
        // bat has.
        if (level < 4)
        {
            destroyball hits = bat.AddComponent<destroyball>();
            hits.cheer = cheer;
            hits.score = runs;
            hits.targert = 20;
            hits.youwin = Add<Text>("you win", false);
            hits.next = Add<Image>("next", false);
            hits.pausebck = pausebck;
            hits.animator = animator;
            hits.winbatsman = Hidden("winning batsman");
            hits.fireworks = Hidden("fireworks");
            hits.fire = Add<AudioSource>("fireworks sound");
        }
        else
        {
            finalwin hits = bat.AddComponent<finalwin>();
            hits.cheer = cheer;
            hits.score = runs;
            hits.targert = 20;
            hits.music = Add<AudioSource>("victory music");
            hits.fire = Add<AudioSource>("fireworks sound");
            hits.finalvictory = Add<Image>("final victory", false);
        }

        wicketstrigger = Add<wicketstrigger>("stumps");
        wicketstrigger.howzat = Add<AudioSource>("howzat");
        wicketstrigger.lost = lost;
        wicketstrigger.score = Add<Text>("wickets");
        wicketstrigger.score.text = "0";
        wicketstrigger.Out = Out;
        wicketstrigger.gameover = gameover;
        wicketstrigger.reset = reset;
        wicketstrigger.restart = restart;
        wicketstrigger.pausebck = pausebck;
        wicketstrigger.celebratbwlr = celebratbwlr;
        // The wicket tests expect the third wicket to show game over instead of out.
        wicketstrigger.wktsinhand = 3;
        wicketstrigger.animator = animator;
        wicketstrigger.losebatsman = losebatsman;
        wicketstrigger.wicketbowled = wicketbowled;
        wicketstrigger.wicketanimator = Add<Animator>("wicket animation");
        wicketstrigger.bowled = Add<AudioSource>("bowled");
        wicketstrigger.wicket = wicket;

        // Program sends OnCollisionEnter to this pitch object and OnTriggerEnter to the
        // behind-the-wicket object.
        pitch = Add<pitchsound>("pitch").gameObject;
        pitch.GetComponent<pitchsound>().pitch = Add<AudioSource>("pitch sound");
        behind = Add<destroyballbehindwkt>("behind the wicket").gameObject;
    }

    /// <summary>
    /// The GameObject constructor already registers the object with Engine. The active state is set
    /// before the component is added, and only the component is returned.
    /// </summary>
    static T Add<T>(string name, bool active = true) where T : Component
    {
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(active);
        return gameObject.AddComponent<T>();
    }

    static GameObject Hidden(string name)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(false);
        return gameObject;
    }

    /// <summary>
    /// Only the position is used: padle moves the bat to the held button's position.
    /// </summary>
    static GameObject Line(string name, float height)
    {
        GameObject button = new GameObject(name + " line button");
        button.transform.position = new Vector3(0, height, 0);
        return button;
    }
}
