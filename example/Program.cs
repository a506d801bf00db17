using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for one session of the game: the taps of a player who picks a team and a
/// level and plays SHOTS, and the contacts of each ball, all through the scripts' own handlers.
/// Usage: TEAM (0 to 3) LEVEL (1 to 4) SHOTS (a letter a ball: l, m or r holds the bat on that
/// line, a on the ball's own line, - plays no shot).
/// </summary>
public static class Program
{
    static readonly string[] lines = { "right", "middle", "left" };

    public static void Main(string[] args)
    {
        int team = args.Length > 0 ? int.Parse(args[0]) : 0;
        int level = args.Length > 1 ? int.Parse(args[1]) : 1;
        string shots = args.Length > 2 ? args[2] : "aaaaaaaaaaaa";

        Scenes.Start();
        Engine.Step(0);
        Scenes.play.playit();
        Scenes.selectcountry.select(team);
        Console.WriteLine("teams: " + PlayerPrefs.GetString("teams"));
        PrintLevels();

        if (!Scenes.levelmanager.levelbuttons[level - 1].interactable)
        {
            Console.WriteLine("level " + level + " is locked: win level " + (level - 1) + " first");
        }
        else
        {
            Scenes.menu.select2(level);
            Engine.Step(0);
            Console.WriteLine("level " + Application.loadedLevel + ": " + PlayerPrefs.GetString("teams") + ", " + Scenes.bowler.GetType().Name + " bowls");
            Scenes.resumeaftrout.levelstart();
            Play(shots);
            Scenes.resumeaftrout.loadscene();
            Engine.Step(0);
            PrintLevels();
        }
        Scenes.exit.quit();
    }

    static void Play(string shots)
    {
        HashSet<GameObject> bowled = new HashSet<GameObject>();
        int next = 0;
        while (true)
        {
            Engine.Step(Time.fixedDeltaTime);
            foreach (GameObject ball in GameObject.FindGameObjectsWithTag("bal").Where(b => b != Scenes.ball && bowled.Add(b)))
            {
                if (next == shots.Length)
                {
                    Console.WriteLine("no shots left");
                    return;
                }
                int line = Math.Sign(ball.GetComponent<Rigidbody>().velocity.y);
                char shot = shots[next++];
                if (!Shows(Scenes.resumeaftrout.gameover))
                {
                    Deliver(ball, line, shot == 'a' ? lines[line + 1][0] : shot);
                }
                Console.WriteLine("ball on the " + lines[line + 1] + " line, shot " + shot + ": " + Scenes.balls.text + " balls left, "
                    + Scenes.runs.text + " runs, " + Scenes.wicketstrigger.score.text + " wickets");
            }
            if (Shows(Scenes.resumeaftrout.gameover))
            {
                Console.WriteLine("Game over");
                return;
            }
            if (Shows(Scenes.bat.GetComponent<destroyball>()?.youwin) || Shows(Scenes.bat.GetComponent<finalwin>()?.finalvictory))
            {
                Console.WriteLine(Scenes.bat.GetComponent<finalwin>() == null ? "You win" : "Final victory");
                return;
            }
            if (Shows(Scenes.resumeaftrout.Out))
            {
                Console.WriteLine("Out");
                Scenes.resumeaftrout.resume();
                CountDown();
            }
        }
    }

    // The contacts of one ball: the pitch first, then the bat where it is held on the ball's line,
    // else the stumps for a middle ball and the space behind the wicket for a side ball.
    static void Deliver(GameObject ball, int line, char shot)
    {
        padle padle = Scenes.padle;
        switch (shot)
        {
            case 'l': padle.onbtndownleft(); break;
            case 'm': padle.onbtndownmid(); break;
            case 'r': padle.onbtndownright(); break;
        }
        Collider collider = ball.GetComponent<Collider>();
        Scenes.pitch.SendMessage("OnCollisionEnter", new Collision(collider));
        if (Scenes.bat.activeSelf && Math.Sign(Scenes.bat.transform.position.y) == line)
        {
            Scenes.bat.SendMessage("OnCollisionEnter", new Collision(collider));
        }
        else
        {
            (line == 0 ? Scenes.wicketstrigger.gameObject : Scenes.behind).SendMessage("OnTriggerEnter", collider);
        }
        switch (shot)
        {
            case 'l': padle.onbtnupleft(); break;
            case 'm': padle.onbnupmid(); break;
            case 'r': padle.onbtnupright(); break;
        }
    }

    static void CountDown()
    {
        Text countdown = Scenes.resumeaftrout.countdown;
        string shown = null;
        while (countdown.gameObject.activeSelf)
        {
            if (countdown.text != shown)
            {
                Console.WriteLine("resume in " + (shown = countdown.text));
            }
            Engine.Step(Time.fixedDeltaTime);
        }
    }

    static void PrintLevels()
    {
        Console.WriteLine("levels: " + string.Join(", ", Scenes.levelmanager.levelbuttons.Select(b => b.gameObject.name + (b.interactable ? " open" : " locked"))));
    }

    static bool Shows(Behaviour shown)
    {
        return shown != null && shown.gameObject.activeSelf;
    }
}
