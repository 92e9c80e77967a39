// Obstacles: each script on an object in a level scene, its fields set as a scene would, read over
// frames.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class obstacles : play
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every test starts in a freshly opened level
    /// scene 6.
    /// </summary>
    public obstacles()
    {
        open(6);
    }

    /// <summary>
    /// Builds a named object at (x, y) and adds a Rigidbody2D before the script.
    /// </summary>
    static T put<T>(string name, float x = 0, float y = 0) where T : Component, new()
    {
        GameObject o = scenes.make(name);
        o.transform.position = new Vector3(x, y, 0);
        o.AddComponent<Rigidbody2D>();
        return o.AddComponent<T>();
    }

    static Vector3 at(string name)
    {
        return find(name).transform.position;
    }

    /// <summary>
    /// Turn about z in degrees: for a pure z rotation, q.z = sin(θ/2) and q.w = cos(θ/2), so 90°
    /// gives q.z = q.w ≈ 0.707 and 2·45° = 90. Results run from -360 to 360, so a half turn may
    /// read 180 or -180.
    /// </summary>
    static float angle(string name)
    {
        Quaternion q = find(name).transform.rotation;
        return 2 * MathF.Atan2(q.z, q.w) * 180 / MathF.PI;
    }

    static void frames(int count)
    {
        for (int i = 0; i < count; i++)
            frame();
    }

    /// <summary>
    /// Hits the ball with the hazard, then expects the message, a finished run, a cleared ball
    /// sprite and the stored loss count.
    /// </summary>
    static void crushed(string hazard, string message, int losses)
    {
        hit(hazard, "circle");
        Assert.Equal(message, text("gameovertext").Trim());
        Assert.True(get<movement>("circle").over);
        Assert.Null(get<SpriteRenderer>("circle").sprite);
        Assert.Equal(losses, PlayerPrefs.GetInt("gameover"));
    }

    [Fact]
    public void elecollison_electrocutes_the_ball()
    {
        put<elecollison>("wire");
        crushed("wire", "Electrocuted!", 1);
    }

    [Fact]
    public void pin_obstacle_crushes_the_ball()
    {
        put<pin_obstacle>("pin");
        crushed("pin", "Crushed!", 1);
    }

    [Fact]
    public void movingup_variable_speed_crushes_without_counting()
    {
        // This hazard ends the run but leaves the loss count at 0.
        put<movingup_variable_speed>("press");
        crushed("press", "Crushed!", 0);
    }

    [Fact]
    public void hazards_do_nothing_once_the_flag_is_hit_or_the_run_is_over()
    {
        // Run 0 hits the flag first, and run 1 marks the run as already over; either way no hazard
        // may show the game-over canvas or count a loss.
        for (int run = 0; run < 2; run++)
        {
            open(6);
            put<elecollison>("wire");
            put<pin_obstacle>("pin");
            put<movingup_variable_speed>("press");
            if (run == 0)
                hit("flag1", "circle");
            else
                get<movement>("circle").over = true;
            foreach (string hazard in new[] { "wire", "pin", "press" })
                hit(hazard, "circle");
            Assert.Null(find("GameoverCanvas"));
            Assert.Equal(0, PlayerPrefs.GetInt("gameover"));
        }
    }

    [Fact]
    public void electurnoff_turns_off_the_current_and_goes()
    {
        electurnoff s = put<electurnoff>("switch");
        // The hit switches the current objects off and the turnon objects on, and marks the flag
        // as fallen; the switch itself is gone a frame later.
        s.current = new[] { scenes.make("current") };
        s.turnon = new[] { scenes.make("spare") };
        s.turnon[0].SetActive(false);
        s.reappear = true;
        hit("switch", "circle");
        Assert.Null(find("current"));
        Assert.NotNull(find("spare"));
        Assert.True(get<levelclear>("flag1").isFallen);
        frame();
        Assert.Null(find("switch"));
    }

    [Fact]
    public void reappearing_movers_slow_and_turn_once_the_flag_falls_in_2nine()
    {
        // Scene 32 is the one the test name calls 2nine. Before the flag falls, the down mover
        // steps 0.08 a frame; after it falls, up sits at 0.12 and down is back at 0.
        open(32);
        move_up_reappear up = put<move_up_reappear>("up");
        move_down_reappear down = put<move_down_reappear>("down");
        up.rb = up.GetComponent<Rigidbody2D>();
        down.rb = down.GetComponent<Rigidbody2D>();
        up.max_up = down.max_up = 5;
        down.max_down = -5;
        frame();
        Assert.Equal(-0.08f, at("down").y, 4);
        get<levelclear>("flag1").isFallen = true;
        frame();
        Assert.Equal(0.12f, at("up").y, 4);
        Assert.Equal(0, at("down").y, 4);
    }

    [Fact]
    public void movingxy_pauses_at_its_boundary_before_it_turns()
    {
        movingxy s = put<movingxy>("mover", -2);
        s.rb = s.GetComponent<Rigidbody2D>();
        s.leftboundary = -2;
        s.rightboundary = 2;
        s.velocity = 0.5f;
        // Starting on its left boundary at speed 0.5, the mover still waits there at 0.45 s, is
        // moving by 0.55 s, sits on the right boundary at 0.85 s and is heading back by 1.45 s.
        Host.run(0.45f);
        Assert.Equal(-2, at("mover").x);
        Host.run(0.1f);
        Assert.True(at("mover").x > -2);
        Host.run(0.3f);
        Assert.Equal(2, at("mover").x);
        Host.run(0.6f);
        Assert.True(at("mover").x < 2);
    }

    [Fact]
    public void movingxy_collision_starts_when_the_ball_touches_it()
    {
        movingxy_collision s = put<movingxy_collision>("platform");
        s.rb = s.GetComponent<Rigidbody2D>();
        s.leftboundary = -2;
        s.rightboundary = 2;
        frames(3);
        // It stays put until the ball touches it, then moves 0.06 a frame: two frames give 0.12.
        Assert.Equal(0, at("platform").x);
        hit("platform", "circle");
        frames(2);
        Assert.Equal(0.12f, at("platform").x, 4);
    }

    [Fact]
    public void movingyxup_moves_moving2_up()
    {
        movingyxup s = put<movingyxup>("moving2");
        s.upboundary = 2;
        s.downboundary = -2;
        frames(2);
        // Two frames at 0.06 a frame upward give 0.12.
        Assert.Equal(0.12f, at("moving2").y, 4);
    }

    [Fact]
    public void movingyxupupdated_moves_up_then_down()
    {
        movingyxupupdated s = put<movingyxupupdated>("lift", 0, 1.9f);
        s.upboundary = 2;
        s.downboundary = -2;
        frames(3);
        // From 1.9, three frames end at 1.96, as one 0.06 step up, one to 2.02 past upboundary 2
        // and one back down would.
        Assert.Equal(1.96f, at("lift").y, 4);
    }

    [Fact]
    public void movingup_variable_speed_moves_by_speed_and_pauses_below()
    {
        movingup_variable_speed s = put<movingup_variable_speed>("press");
        s.speed = 0.25f;
        s.upboundary = 1;
        s.downboundary = -1;
        // At 0.25 a frame, 4 frames reach upboundary 1, and the 2 units down take 8 of the next 9
        // frames; it then rests at -1 for 4 frames and is rising again within 0.2 s.
        frames(4);
        Assert.Equal(1, at("press").y);
        frames(9);
        Assert.Equal(-1, at("press").y);
        frames(4);
        Assert.Equal(-1, at("press").y);
        Host.run(0.2f);
        Assert.True(at("press").y > -1);
    }

    [Fact]
    public void pin_obstacle_moves_in_steps_only_when_required()
    {
        pin_obstacle s = put<pin_obstacle>("pin", 0, 0.5f);
        s.rb = s.GetComponent<Rigidbody2D>();
        s.upboundary = 1;
        s.downboundary = -1;
        frame();
        // No movement until isMovingRequired is set; then one frame steps 0.22.
        Assert.Equal(0.5f, at("pin").y);
        s.isMovingRequired = true;
        frame();
        Assert.Equal(0.72f, at("pin").y, 4);
    }

    [Fact]
    public void move_up_reappear_wraps_to_its_reappear_y()
    {
        move_up_reappear s = put<move_up_reappear>("bar", 0, 0.9f);
        s.rb = s.GetComponent<Rigidbody2D>();
        s.max_up = 1;
        s.reappear_y = -3;
        frames(2);
        // At 0.08 a frame, two frames take it from 0.9 to 1.06, over max_up 1, so the next frame
        // puts it at reappear_y -3.
        Assert.Equal(1.06f, at("bar").y, 4);
        frame();
        Assert.Equal(-3, at("bar").y);
    }

    [Fact]
    public void move_down_reappear_wraps_to_its_reappear_y()
    {
        move_down_reappear s = put<move_down_reappear>("bar", 0, -0.9f);
        s.rb = s.GetComponent<Rigidbody2D>();
        s.max_down = -1;
        s.reappear_y = 3;
        frames(2);
        // The mirror of the test above: 0.08 a frame downward, past max_down -1, then to
        // reappear_y 3.
        Assert.Equal(-1.06f, at("bar").y, 4);
        frame();
        Assert.Equal(3, at("bar").y);
    }

    [Fact]
    public void music_bar_takes_its_speed_from_the_digit_in_its_name_and_turns()
    {
        music_bar one = put<music_bar>("music_bar1", 0, 1.2f);
        music_bar three = put<music_bar>("music_bar3");
        one.rb = one.GetComponent<Rigidbody2D>();
        three.rb = three.GetComponent<Rigidbody2D>();
        frame();
        // The digit in the name picks an element of random_array, digit n giving index n - 1, read
        // as thousandths: bar 3 sits at random_array[2]/1000, and bar 1, started at 1.2, moves
        // down at random_array[0]/1000, between 0.06 and 0.098.
        Assert.Equal(three.random_array[2] / 1000f, at("music_bar3").y);
        Assert.Equal(-one.random_array[0] / 1000f, one.vel);
        Assert.InRange(one.vel, -0.098f, -0.06f);
    }

    [Fact]
    public void shake_bar_flips_its_velocity_every_068_seconds()
    {
        shake_bar s = put<shake_bar>("bar");
        s.rb = s.GetComponent<Rigidbody2D>();
        Host.run(0.6f);
        // velocity.y is -1 at 0.6 s and 1 at 0.75 s: one flip in between.
        Assert.Equal(-1, s.rb.velocity.y);
        Host.run(0.15f);
        Assert.Equal(1, s.rb.velocity.y);
    }

    [Fact]
    public void slantmovement_turns_at_its_top_and_caps_its_speed()
    {
        slantmovement s = put<slantmovement>("slant", 0, 2.6f);
        s.acceleration = new Vector3(1, 1, 0);
        s.maxvelocity = 0.5f;
        s.changedirection = true;
        // From y 2.6 the mover turns within a second: changedirection clears and acceleration.y
        // becomes -1. A speed cap of 0.5 on a diagonal gives components of 0.5·√0.5 ≈ 0.354, so
        // velo.x is -0.354.
        Host.run(1);
        Assert.False(s.changedirection);
        Assert.Equal(-1, s.acceleration.y);
        Assert.Equal(-0.5f, s.velo.x / MathF.Sqrt(0.5f), 3);
    }

    [Fact]
    public void rotation_turns_steadily()
    {
        // 90° a second for one second gives 90°.
        put<rotation>("wheel").rotationxy = 90;
        Host.run(1);
        Assert.Equal(90, angle("wheel"), 1);
    }

    [Fact]
    public void semirotation_flips_every_value_seconds()
    {
        semirotation s = put<semirotation>("gate");
        s.rotationxy = 60;
        s.value = 1;
        // At 60° a second with value 1, the gate reaches 60° at 1 s and is back near 0 at 2 s.
        Host.run(1);
        Assert.Equal(60, angle("gate"), 0);
        Host.run(1);
        Assert.InRange(angle("gate"), 0, 3);
    }

    [Fact]
    public void rotate_90_turns_a_quarter_every_08_seconds()
    {
        rotate_90 s = put<rotate_90>("cross");
        s.rb = s.GetComponent<Rigidbody2D>();
        // One quarter turn is done by 0.85 s and a second by 1.65 s; Math.Abs accepts either sign
        // of the half turn.
        Host.run(0.85f);
        Assert.Equal(90, angle("cross"), 2);
        Host.run(0.8f);
        Assert.Equal(180, Math.Abs(angle("cross")), 2);
    }

    [Fact]
    public void rotate_angle_flips_every_three_seconds()
    {
        rotate_angle s = put<rotate_angle>("arm");
        s.rotationxy = 30;
        s.dir = 1;
        // At 30° a second, 3 s reach 90°; then it turns back, and one more second gives 60°.
        Host.run(3.05f);
        Assert.Equal(90, angle("arm"), 0);
        Host.run(1);
        Assert.Equal(60, angle("arm"), 0);
    }

    [Fact]
    public void pendulum_bar_swings_within_its_angle_and_settles()
    {
        put<pendulum_bar>("pendulum");
        float low = 0, high = 0;
        // Over 300 frames the swing reaches between 30° and 40° on each side, and its factor falls
        // below 0.75.
        for (int i = 0; i < 300; i++)
        {
            frame();
            low = Math.Min(low, angle("pendulum"));
            high = Math.Max(high, angle("pendulum"));
        }
        Assert.InRange(low, -40, -30);
        Assert.InRange(high, 30, 40);
        Assert.True(get<pendulum_bar>("pendulum").factor < 0.75f);
    }

    [Fact]
    public void movespotlight_sweeps_x_to_its_end_and_back_or_y()
    {
        // Starting at x 8 with dis 0.5, two frames reach 9 and two more 8.5; with moveup, a y
        // sweep from 0.5 is back at 0.5 after three frames.
        put<movespotlight>("light", 8, 0).dis = 0.5f;
        frames(2);
        Assert.Equal(9, at("light").x);
        frames(2);
        Assert.Equal(8.5f, at("light").x);
        movespotlight up = put<movespotlight>("uplight", 0, 0.5f);
        up.dis = 0.5f;
        up.moveup = true;
        frames(3);
        Assert.Equal(0.5f, at("uplight").y);
    }

    [Fact]
    public void lasermovement_steps_through_its_values_and_back()
    {
        scenes.make("ShapesCastingShadows");
        lasermovement s = put<lasermovement>("laser");
        s.values = new float[] { 0, 1, 2, 3, 4 };
        s.offset = 1;
        s.startxcollider = 10;
        frame();
        string seen = "";
        for (int i = 0; i < 10; i++)
        {
            frame();
            // Each frame appends the laser's x, then the caster's x less startxcollider 10; the
            // pairs 00 11 22 33 44 33 22 11 00 11 show both stepping through values up and back
            // down together.
            seen += at("laser").x + "" + (at("ShapesCastingShadows").x - 10);
        }
        Assert.Equal("00112233443322110011", seen);
    }

    [Fact]
    public void lightonandoff_flips_the_ambient_light()
    {
        put<lightonandoff>("lights");
        // Ambient intensity is 1.5 at 0.65 s and 0 at 1.25 s.
        Host.run(0.65f);
        Assert.Equal(1.5f, RenderSettings.ambientIntensity);
        Host.run(0.6f);
        Assert.Equal(0, RenderSettings.ambientIntensity);
    }

    [Fact]
    public void dots_hide_four_and_slide_wrapping_at_max_dots()
    {
        move_level_2_2 s = put<move_level_2_2>("dots");
        GameObject[] dots = new GameObject[5];
        for (int i = 0; i < 5; i++)
            dots[i] = scenes.make("dots_" + i, find("dots"));
        s.gameobject_array = new GameObject[4];
        s.int_array = new[] { 0, 1, 2, 3 };
        s.max_dots = 5;
        string seen = "";
        for (int tick = 0; tick < 3; tick++)
        {
            Host.run(0.22f);
            foreach (GameObject d in dots)
                seen += d.activeSelf ? "o" : "-";
            seen += " ";
        }
        Assert.Equal("----o o---- -o--- ", seen);
    }

    [Fact]
    public void oppositeforce_pushes_the_ball_down()
    {
        put<oppositeforce>("push");
        hit("push", "circle");
        // The push sets the ball's vertical velocity to -3; the y version below sets it to 3.
        Assert.Equal(-3, get<Rigidbody2D>("circle").velocity.y);
    }

    [Fact]
    public void oppositeforcey_pushes_the_ball_up()
    {
        put<oppositeforcey>("push");
        hit("push", "circle");
        Assert.Equal(3, get<Rigidbody2D>("circle").velocity.y);
    }

    [Fact]
    public void floaat_lifts_its_body_by_its_depth_below_float_height()
    {
        floaat s = put<floaat>("buoy", 0, -1);
        s.floatHeight = 2;
        frame();
        Assert.Equal(0, s.GetComponent<Rigidbody2D>().velocity.y);
        s.startfoat = true;
        frame();
        // Nothing lifts until startfoat is set; one frame from y -1 under floatHeight 2 then gives
        // velocity.y = 9.81·1.5/6/60 ≈ 0.0409.
        Assert.Equal(9.81f * 1.5f / 6 / 60, s.GetComponent<Rigidbody2D>().velocity.y, 4);
    }

    [Fact]
    public void clickspawn_drops_a_brick_at_the_pointer_gone_after_14_seconds()
    {
        GameObject brick = scenes.make("Brick");
        brick.AddComponent<Rigidbody2D>();
        scenes.make("spawner").AddComponent<Clickspawn>().Brick = brick;
        // A touch at x 1500 and a press of button 0; 540 is half the 1080 screen height. The clone
        // lands at the touch's world x, with an x scale of 0.4 to 0.8, a y scale of 0.24 and a
        // mass of 1.2 times its x scale.
        touch(1500);
        Host.press(0);
        frame();
        Transform spawned = find("Brick(Clone)").transform;
        Assert.Equal(Camera.main.ScreenToWorldPoint(new Vector3(1500, 540, 10)).x, spawned.position.x);
        Assert.InRange(spawned.localScale.x, 0.4f, 0.8f);
        Assert.Equal(0.24f, spawned.localScale.y, 4);
        Assert.Equal(spawned.localScale.x * 1.2f, spawned.GetComponent<Rigidbody2D>().mass, 4);
        // Still there at about 1.35 s, gone by 1.45 s.
        Host.run(1.35f);
        Assert.NotNull(find("Brick(Clone)"));
        Host.run(0.1f);
        Assert.Null(find("Brick(Clone)"));
    }

    static void drag()
    {
        // The touch begins at screen centre 960 and moves to 1500, one frame each.
        put<dragger>("box");
        touch(960, TouchPhase.Began);
        frame();
        touch(1500, TouchPhase.Moved);
        frame();
    }

    [Fact]
    public void dragger_moves_its_object_with_the_finger_until_lifted()
    {
        get<dragging>("Main Camera").isdraggingrequired = true;
        drag();
        float x = Camera.main.ScreenToWorldPoint(new Vector3(1500, 540, 10)).x;
        Assert.Equal(x, at("box").x, 4);
        // Dragging writes babajeebox into the Text object; after the touch ends, moving to 1700
        // leaves the box where it was.
        Assert.Equal("babajeebox", text("Text"));
        touch(1500, TouchPhase.Ended);
        frame();
        touch(1700, TouchPhase.Moved);
        frame();
        Assert.Equal(x, at("box").x, 4);
    }

    [Fact]
    public void dragger_cannot_start_while_the_camera_dragging_is_off()
    {
        // isdraggingrequired is left off here, so the same drag leaves the box at 0.
        drag();
        Assert.Equal(0, at("box").x);
    }

    [Fact]
    public void instruction_blinks_x_then_y_then_hides_both()
    {
        instruction s = put<instruction>("hints");
        s.x = scenes.make("hintx");
        s.y = scenes.make("hinty");
        string flips = "";
        for (int i = 0; i < 365; i++)
        {
            bool x = s.x.activeSelf, y = s.y.activeSelf;
            frame();
            // Records which of x and y changed each frame: over 365 frames x flips at least 8
            // times, then y at least 8, then each may flip once more, and both end hidden.
            flips += (x != s.x.activeSelf ? "x" : "") + (y != s.y.activeSelf ? "y" : "");
        }
        Assert.Matches("^x{8,}y{8,}x?y?$", flips);
        Assert.False(s.x.activeSelf || s.y.activeSelf);
    }
}
