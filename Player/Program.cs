/*
 * Parses the command line into a level, with an optional time attack stage, or into the world
 * menu, and builds that scene. It then reads one command per line from standard input. After each
 * accepted command it prints the screen, and after a rejected one it prints the usage text.
 */
using System;

/// <summary>
/// The console start: does the Unity player's part for one scene, a level or the world menu.
/// </summary>
public static class Program
{
    const string LevelUsage = "usage: tap <hiddenObjectName> | tap ButtonHint | tap background | wait <seconds> | pause | resume | hint | no | quit";
    const string MenuUsage = "usage: wait <seconds> | banner <value> | play | quit";

    public static int Main(string[] args)
    {
        int number = 0, world = 1;
        bool timeAttack = args.Length == 3 && args[2] == "ta";
        // Time attack needs exactly three arguments and a level from 2: "level 5 ta" is accepted,
        // but "level 1 ta" and "level 5 x" are not.
        bool level = args.Length >= 2 && args[0] == "level" && int.TryParse(args[1], out number) && number >= 1 && number <= 10
            && (args.Length == 2 || timeAttack && number >= 2);
        bool menu = args.Length >= 1 && args[0] == "menu" && (args.Length == 1 || args.Length == 2 && int.TryParse(args[1], out world) && world >= 1 && world <= 2);
        if (!level && !menu)
        {
            Console.WriteLine("usage: Player level <1-10> [ta] | Player menu [1-2]   (ta for levels 2-10; the menu's world is the one you come back from)");
            return 2;
        }

        Func<string, bool> command;
        Func<string> screen;
        string usage;
        if (level)
        {
            LevelScene scene = new LevelScene(number, timeAttack);
            // Runs 0.1 s past the controller's startGameTime, so its start delay has passed before
            // the first screen is printed.
            UnityEngine.EngineLoop.Run(scene.controller.startGameTime + 0.1f);
            (command, screen, usage) = (scene.Command, scene.Screen, LevelUsage);
        }
        else
        {
            MenuScene scene = new MenuScene(world);
            (command, screen, usage) = (scene.Command, scene.Screen, MenuUsage);
        }

        Console.WriteLine(screen());
        string line;
        // End of input, or a quit line with any surrounding spaces, ends the loop with exit code
        // 0.
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            if (line.Trim() == "")
                continue;
            Console.WriteLine(command(line) ? screen() : usage);
        }
        return 0;
    }
}
