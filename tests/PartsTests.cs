/*
 * Builds scripts that no example scene holds on fresh GameObjects, sets their public fields as a
 * scene would, then advances the game clock with Run and checks positions, clone counts, text,
 * files and Time.timeScale. Add is the shared setup helper, while Run, PlayLevel, Count, Engine
 * and Said come from the GameTest base. Several tests change process-wide state, such as
 * Time.timeScale, the current directory or the static sec.next, so their order of steps matters.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The scripts that no scene of the example holds, each set up as a scene would hold it.</summary>
public class PartsTests : GameTest
{
    /// <summary>
    /// Creates a GameObject with the given name at the given position, which is the origin when
    /// omitted, and returns the component of type T attached to it.
    /// </summary>
    static T Add<T>(string name, Vector3 position = default) where T : Component, new()
    {
        var gameObject = new GameObject(name);
        gameObject.transform.position = position;
        return gameObject.AddComponent<T>();
    }

    [Fact]
    public void J22_traffic_moves_back_is_destroyed_and_hurdle_cars_spawn_near_the_player()
    {
        var car = PlayLevel(1);
        var hurdle = GameObject.Find("Hurdle").transform;
        float z = hurdle.position.z;
        Run(0.1f);
        // A drop of 0.2 in 0.1 s is a speed of 2 units per second, compared to three decimal
        // places.
        Assert.Equal(z - 0.2f, hurdle.position.z, 3);
        // With timeScale at 0, a further 0.1 s must leave z unchanged, so the movement has to
        // follow scaled time.
        Time.timeScale = 0;
        Run(0.1f);
        Assert.Equal(z - 0.2f, hurdle.position.z, 3);
        Time.timeScale = 1;
        // Sends the trigger message by hand with the Destroyer's collider, and the hurdle must be
        // gone one step later.
        hurdle.gameObject.SendMessage("OnTriggerEnter", GameObject.Find("Destroyer").GetComponent<Collider>());
        Run(0.1f);
        Assert.False(GameObject.Find("Hurdle"));

        // The trigger sits 5 units ahead of the car, inside carGenerateAtDistance.
        var spawner = Add<test_HurdleCarTrigger>("HurdleCarTrigger", car.transform.position + new Vector3(0, 0, 5));
        spawner.Truck = new GameObject("Truck");
        spawner.HurdleCar = Engine.Prefab("HurdleCar");
        spawner.carGenerateAtDistance = 10;
        spawner.TurnGeneraterOffAfter = 8;
        Run(0.2f);
        // Expected clone counts over time: one by 0.2 s, none at 5.2 s, and one again at 8.2 s.
        Assert.Equal(1, Count("HurdleCar(Clone)"));
        Run(5);
        Assert.Equal(0, Count("HurdleCar(Clone)"));
        Run(3);
        Assert.Equal(1, Count("HurdleCar(Clone)"));
    }

    [Fact]
    public void J23_endless_road_leapfrogs_patches_moves_far_hurdles_and_runs_the_player()
    {
        var buggy = Add<test_Player>("Buggy");
        buggy.MoveSpeed = 1;
        buggy.TurnSpeed = 2;
        var road = Add<test_Patch_Generator>("Road");
        road.my_bike = buggy.gameObject;
        road.patch1 = new GameObject("Patch1");
        road.patch2 = new GameObject("Patch2");
        // Patch2 starts one patch_Length (50) ahead of Patch1.
        road.patch2.transform.position = new Vector3(0, 0, 50);
        road.patch_Length = 50;
        road.genetare_At_Distance = 50;
        var hurdles = Add<test_HurdleGenerator>("Hurdles");
        hurdles.hurdle = Enumerable.Range(0, 10).Select(i => new GameObject("Hurdle" + i)).ToArray();
        hurdles.spawnPos = Enumerable.Range(0, 10).Select(i => new GameObject("Spawn" + i).transform).ToArray();
        for (int i = 1; i < 10; i++) hurdles.spawnPos[i].position = new Vector3(0, 0, 300);
        hurdles.RandomizationDistance = 100;
        hurdles.startWait = 1;
        hurdles.spawnLeastWait = hurdles.spawnMostWait = 5;

        Run(0.1f);
        // After one step the patch behind the buggy is moved to x 100 and checker is set.
        Assert.Equal(100, road.patch1.transform.position.x);
        Assert.True(road.checker);
        Assert.Equal(new Vector3(0, 0, 1), buggy.transform.position);
        Engine.Press(KeyCode.LeftArrow);
        Run(0.1f);
        // LeftArrow moves the buggy 2 on x, matching TurnSpeed, while it keeps 1 on z per step.
        Assert.Equal(new Vector3(-2, 0, 2), buggy.transform.position);
        // Pointing my_bike at patch1 makes patch2 the one that gets moved, and checker flips back
        // to false.
        road.my_bike = road.patch1;
        Run(0.1f);
        Assert.Equal(100, road.patch2.transform.position.x);
        Assert.False(road.checker);

        Run(1);
        Assert.Equal(0, hurdles.hurdle[0].transform.position.z);
        // Hurdle 0 keeps its spawn z of 0, while the other hurdles, spawned at z 300, must end up
        // between 80 and 120.
        Assert.All(hurdles.hurdle.Skip(1), h => Assert.InRange(h.transform.position.z, 80, 120));
    }

    [Fact]
    public void J24_checkpoints_light_the_next_and_dead_triggers_stop_time()
    {
        var buggy = Add<TestBuggy>("Buggy");
        buggy.checkPoints = new[] { "1", "2", "3", "4" }.Select(n => new GameObject(n)).ToArray();
        // The sprites start disabled, so each enabled one shows a lit checkpoint.
        foreach (var point in buggy.checkPoints) point.AddComponent<SpriteRenderer>().enabled = false;
        var gates = Add<Test_GameManager2>("Gates");
        gates.checkPoints = new[] { new GameObject("Gate A") };
        gates.checkPoints[0].AddComponent<BoxCollider>();
        Run(0.1f);

        buggy.gameObject.SendMessage("OnCollisionEnter", new Collision(buggy.checkPoints[1]));
        Run(0.1f);
        // Hitting checkpoint index 1 lights only index 2, the next one.
        Assert.Equal(new[] { false, false, true, false }, buggy.checkPoints.Select(p => p.GetComponent<SpriteRenderer>().enabled));
        buggy.gameObject.SendMessage("OnCollisionEnter", new Collision(buggy.checkPoints[3]));
        Run(0.1f);
        Assert.All(buggy.checkPoints, p => Assert.True(p.GetComponent<SpriteRenderer>().enabled));

        gates.gameObject.SendMessage("OnTriggerEnter", gates.checkPoints[0].GetComponent<Collider>());
        Run(0.1f);
        // The gate's name must appear in the text the game said.
        Assert.Contains("Gate A", Said);

        buggy.gameObject.SendMessage("OnCollisionEnter", new Collision(new GameObject("Wall") { tag = "DeadTrigger2" }));
        // Time must still run 0.4 s after the DeadTrigger2 hit and must be stopped by 0.6 s.
        Run(0.4f);
        Assert.Equal(1, Time.timeScale);
        Run(0.2f);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void J25_mission_text_types_a_letter_at_a_time()
    {
        var typing = Add<mission_Text_typing>("Mission");
        typing.editor = Add<Text>("MissionText");
        typing.MissionText1 = "GO!";
        typing.Typing_Speed = 0.2f;
        // No letter appears for the first 4.9 s, then one letter appears every 0.2 s, the
        // Typing_Speed.
        Run(4.9f);
        Assert.Equal("", typing.editor.text);
        Run(0.2f);
        Assert.Equal("G", typing.editor.text);
        Run(0.2f);
        Assert.Equal("GO", typing.editor.text);
        Run(0.2f);
        Assert.Equal("GO!", typing.editor.text);
        Run(1);
        Assert.Equal("GO!", typing.editor.text);
        // EmpltyText clears the text at once, without any Run.
        typing.EmpltyText();
        Assert.Equal("", typing.editor.text);
    }

    [Fact]
    public void J26_f9_saves_numbered_screenshots()
    {
        // Screenshots are written relative to the current directory, so the test runs in a temp
        // folder and restores the old directory afterwards.
        string folder = Directory.CreateTempSubdirectory().FullName, here = Directory.GetCurrentDirectory();
        Directory.SetCurrentDirectory(folder);
        try
        {
            Add<TakeScreenshot>("Screenshots");
            // An existing screenshot2.png must be skipped, so the two presses give numbers 1 and
            // 3.
            File.WriteAllText("screenshot2.png", "");
            for (int i = 0; i < 2; i++)
            {
                Engine.Press(KeyCode.F9);
                Run(0.1f);
            }
            Assert.Equal(new[] { "screenshot1.png", "screenshot2.png", "screenshot3.png" }, Directory.GetFiles(".").Select(Path.GetFileName).OrderBy(f => f));
            // The new file has content, unlike the empty placeholder.
            Assert.True(new FileInfo("screenshot3.png").Length > 0);
        }
        finally
        {
            Directory.SetCurrentDirectory(here);
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void J27_resume_state_restores_time_after_a_pause()
    {
        PlayLevel(1);
        GameManager.instance.Pause();
        // Entering the resume state must bring timeScale back to 1 after Pause.
        Add<Animator>("PauseMenu").EnterState(new resume());
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void J28_scene_flag_is_set_at_start_and_on_setTrue()
    {
        // The static flag is cleared first, so the assertion depends on Start setting it.
        sec.next = false;
        var flag = Add<sec>("Flag");
        Run(0.1f);
        Assert.True(sec.next);
        sec.next = false;
        flag.setTrue();
        Assert.True(sec.next);
    }
}
