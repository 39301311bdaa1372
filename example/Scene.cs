/*
 * Builds a fixed set of game objects wired to the game's scripts, drives them through the engine
 * from one-line text commands, and reports their state as one line. The constructor empties
 * Engine.Objects, registers the objects that should get frames, and runs one frame, so every
 * registered script has had Start before the first command. Run maps each command to frames,
 * button input, mouse or player position, trigger messages or particle collision events. State
 * reads positions, angles, wall flags, particle counts and granade bodies back out, reaching the
 * emitters through SonarSpawner's static fields.
 */
using UnityEngine;

/// <summary>Builds the scene and plays the engine's part.</summary>
public class Scene
{
    public const string Usage = "usage: frames N | press|release Fire1|Fire2 | mouse|move X Y | touch spike|checkpoint|wall | hit X Y [X Y ...]";

    /// <summary>
    /// Kept as fields for Run, State and the tests. Granade and Head are never put in
    /// Engine.Objects, so Engine.Frame never starts or updates them; Granades() finds objects by
    /// name in that list, so the unregistered Granade itself is never counted.
    /// </summary>
    public readonly GameObject Camera = new("Camera"), Player = new("Player") { tag = "Player" }, ArrowPivot = new("ArrowPivot"),
        Granade = new("Granade"), Head = new("Head"), Wall = new("Wall"), MovingWall = new("MovingWall");

    public Scene()
    {
        GameObject particles = new("Particles"), drone = new("Drone");
        // A new Scene starts from an empty static list, so scripts of an earlier Scene, such as
        // the previous test's, no longer get frames.
        Engine.Objects.Clear();
        Engine.Objects.AddRange([Camera, Player, particles, drone, Wall, MovingWall]);
        Camera.transform.position = new(0, 0, -10);
        Camera.AddComponent<VisbilityFilter>();
        Player.transform.position = new(2, 1, 0);
        var onJump = Player.AddComponent<OnJump>();
        onJump.MainCamera = Camera.AddComponent<Camera>();
        onJump.m_Granade = Granade;
        Player.AddComponent<CameraLock>().m_Camera = Camera;
        Player.AddComponent<AudioSource>();
        Player.AddComponent<Collider2D>();
        Player.AddComponent<Collider>();
        // SetParent only records the child; ArrowPivot is not registered and is read by State only
        // through its activeSelf and rotation.
        ArrowPivot.transform.SetParent(Player.transform);
        ArrowPivot.SetActive(false);
        var initialise = particles.AddComponent<InitialiseParticles>();
        // The Pulse prefabs and the Outline object are not registered, so their own scripts never
        // get Start or Update.
        initialise.m_LargePulse = Pulse("LargePulse");
        initialise.m_SmallPulse = Pulse("SmallPulse");
        initialise.m_Outline = new GameObject("Outline");
        initialise.m_Outline.AddComponent<ParticleSystem>();
        Granade.AddComponent<PulseGranade>();
        Granade.AddComponent<AudioSource>();
        Granade.AddComponent<Rigidbody2D>();
        // Head's position does not follow the drone; with the player moved to (20,5), the tests
        // expect a head angle of atan2(-5,-10), the direction of head minus player.
        Head.transform.position = new(10, 0, 0);
        Head.transform.SetParent(drone.transform);
        var droneBehaviour = drone.AddComponent<DroneBehaviour>();
        droneBehaviour.Player = Player.transform;
        droneBehaviour.DroneHead = Head.transform;
        Wall.AddComponent<Animator>();
        Wall.AddComponent<MovableWall>().moveOnPlayerCollision = true;
        MovingWall.AddComponent<Animator>();
        MovingWall.AddComponent<MovableWall>().startMoving = true;
        // The first frame starts the scene.
        Engine.Frame();
    }

    static GameObject Pulse(string name)
    {
        var prefab = new GameObject(name);
        prefab.AddComponent<ParticleSystem>();
        prefab.AddComponent<ParticleHighlight>();
        return prefab;
    }

    public static Vector3[] Particles(GameObject emitter) => emitter.GetComponent<ParticleSystem>().particles;

    public static GameObject[] Granades() => Engine.Objects.Where(o => o.name == "Granade").ToArray();

    /// <summary>
    /// A rotation by θ about z stores z=sin(θ/2) and w=cos(θ/2), so 2·atan2(z,w) gives θ back:
    /// z=-0.7071, w=0.7071 gives -π/2. x and y are ignored.
    /// </summary>
    public static float Angle(Transform t) => 2 * MathF.Atan2(t.localRotation.z, t.localRotation.w);

    /// <summary>
    /// The Animator returns false for a name never set.
    /// </summary>
    public static bool Moving(GameObject wall) => wall.GetComponent<Animator>().GetBool("move");

    /// <summary>False when the line can't be read.</summary>
    public bool Run(string line)
    {
        // Empty entries are dropped, so repeated spaces are harmless; a blank line gives no words
        // and reaches default.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Every word after the command is parsed; one that does not parse becomes NaN so the check
        // below can reject it.
        var n = words.Skip(1).Select(w => float.TryParse(w, out var f) ? f : float.NaN).ToArray();
        // True only with at least one argument, all numeric: "frames 3" passes, "frames x" or a
        // bare "frames" falls through to default.
        var numbers = n.Length > 0 && !n.Any(float.IsNaN);
        switch (words)
        {
            // The loop tests i < n[0], so 2.5 runs 3 frames and 0 or a negative count runs none,
            // still returning true.
            case ["frames", _] when numbers:
                for (var i = 0; i < n[0]; i++)
                {
                    Engine.Frame();
                }
                break;
            // The button is seen only during the next Engine.Frame, which clears it at its end, so
            // a press needs a following frames command.
            case ["press" or "release", "Fire1" or "Fire2"]:
                Input.SetButton(words[1], words[0] == "press");
                break;
            case ["mouse", _, _] when numbers:
                Input.mousePosition = new(n[0], n[1], 0);
                break;
            case ["move", _, _] when numbers:
                Player.transform.position = new(n[0], n[1], 0);
                break;
            case ["touch", "spike" or "checkpoint"]:
                // The trigger object is not registered; only its Collider2D and tag reach the
                // Player's scripts.
                var trigger = new GameObject(words[1]) { tag = words[1] == "spike" ? "Spike" : "Respawn" };
                Player.SendMessage("OnTriggerEnter2D", trigger.AddComponent<Collider2D>());
                break;
            case ["touch", "wall"]:
                Wall.SendMessage("OnTriggerEnter", Player.GetComponent<Collider>());
                break;
            // An odd count such as "hit 1 2 3" is refused. Each pair is queued with the current
            // frame number and GetCollisionEvents returns only this frame's events, so the single
            // message sees these hits plus any from earlier hit lines with no frames between; "hit
            // 1 1 2 2" gives (1,1,0) and (2,2,0).
            case ["hit", ..] when numbers && n.Length % 2 == 0:
                for (var i = 0; i < n.Length; i += 2)
                {
                    SonarSpawner.m_LargePulse.GetComponent<ParticleSystem>().AddCollisionEvent(Wall, new ParticleCollisionEvent { intersection = new(n[i], n[i + 1], 0) });
                }
                SonarSpawner.m_LargePulse.SendMessage("OnParticleCollision", Wall);
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Up to two decimals with trailing zeros dropped: 2 gives "2", 1.5 gives "1.5", 0.333 gives
    /// "0.33".
    /// </summary>
    static string P(params float[] c) => "(" + string.Join(" ", c.Select(f => $"{f:0.##}")) + ")";

    static string P(Vector3 v) => P(v.x, v.y, v.z);

    static string P(Vector2 v) => P(v.x, v.y);

    /// <summary>
    /// Time.time gains 0.1 a frame and a new Scene does not reset it; in a fresh process it reads
    /// 0.1 after the constructor's frame.
    /// </summary>
    public string State() => $"t={Time.time:0.#} player={P(Player.transform.position)} camera={P(Camera.transform.position)}"
        + $" arrow={ArrowPivot.activeSelf}{P(Angle(ArrowPivot.transform))} head={P(Angle(Head.transform))}"
        + $" moving={Moving(Wall)},{Moving(MovingWall)} large={Particles(SonarSpawner.m_LargePulse).Length}"
        + $" small={Particles(SonarSpawner.m_SmallPulse).Length} outlines=[{string.Join(" ", Particles(SonarSpawner.m_Outline).Select(P))}]"
        + $" sounds={Player.GetComponent<AudioSource>().plays} granades=[{string.Join(" ", Granades().Select(o => P(o.transform.position)
            + " v" + P(o.GetComponent<Rigidbody2D>().velocity) + " vol" + P(o.GetComponent<AudioSource>().volume)))}]";
}
