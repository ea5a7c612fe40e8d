using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh install: no saved progress, the game's static state loaded anew
/// and an empty scene. Scenes are built by the Player, as the program does.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "game-tests-playerprefs.json"));
        PlayerPrefs.DeleteAll();
        Restart();
    }

    /// <summary>
    /// As when the program ends and starts again: prefs written and read back, statics reloaded.
    /// </summary>
    protected static void Restart()
    {
        PlayerPrefs.Save();
        PlayerPrefs.Reload();
        Reinitialize(typeof(GeneralSettings));
        Reinitialize(typeof(Variables));
        EngineLoop.Reset();
    }

    // Clears the class's static fields and runs its static initializers again, as a new start of the program would
    static void Reinitialize(Type type)
    {
        foreach (System.Reflection.FieldInfo field in type.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
            if (!field.IsLiteral)
                field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        System.Reflection.Emit.DynamicMethod method = new System.Reflection.Emit.DynamicMethod("Reinitialize", null, Type.EmptyTypes, type.Module, true);
        System.Reflection.Emit.ILGenerator il = method.GetILGenerator();
        il.Emit(System.Reflection.Emit.OpCodes.Call, type.TypeInitializer);
        il.Emit(System.Reflection.Emit.OpCodes.Ret);
        method.Invoke(null, null);
    }

    protected static LevelScene Load(int number, bool timeAttack = false)
    {
        EngineLoop.Reset();
        LevelScene scene = new LevelScene(number, timeAttack);
        EngineLoop.Run(scene.controller.startGameTime + 0.1f);
        return scene;
    }

    protected static void Do(LevelScene scene, params string[] lines)
    {
        foreach (string line in lines)
            Assert.True(scene.Command(line), line);
    }

    // Names of the objects now listed and not found yet
    protected static string[] Listed(LevelScene scene)
    {
        return scene.objects.Where(o => o.GetComponent<Collider2D>().enabled).Select(o => o.GetComponent<HiddenObject>().hiddenObjectName).ToArray();
    }

    /// <summary>
    /// Taps the object of the first word in the list, as a player who finds it.
    /// </summary>
    protected static void FindOne(LevelScene scene)
    {
        ItemsTexts items = scene.controller.items;
        string word = new[] { items.item1text, items.item2text, items.item3text, items.item4text }.First(t => t.text != "").text;
        GameObject found = scene.objects.First(o => o.GetComponent<Collider2D>().enabled && o.GetComponent<HiddenObject>().translatedWord == word);
        Do(scene, "tap " + found.GetComponent<HiddenObject>().hiddenObjectName);
    }

    protected static void WinRound(LevelScene scene, int objects)
    {
        for (int i = 0; i < objects; i++)
            FindOne(scene);
        Do(scene, "wait 2.5");
        Assert.True(scene.controller.menus.highScoreMenu.activeSelf);
    }
}
