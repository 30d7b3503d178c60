using UnityEngine;
using Xunit;

public class DoorTests : GameTest
{

    Btn_Dop_Anim Trigger(int n, GameObject[] mass, GameObject arrow = null, AudioSource sound = null) =>
        Thing<Btn_Dop_Anim>("bd", bd, "Hero", hero, "Go_Mass", mass, "AS", sound ?? Sound(), "Arrow", arrow, "number_of_btn", n);

    [Fact]
    public void Trigger_buttons()
    {
        var mass = new GameObject[6][];
        var arrows = new GameObject[6];
        for (int n = 1; n <= 5; n++)
        {
            mass[n] = new[] { Thing(), Thing(active: false), Thing() };
            arrows[n] = Thing();
            var sound = Sound();
            Touch(Trigger(n, mass[n], arrows[n], sound), hero);
            Assert.True(State(mass[n][2]) == "Btn_Down" && sound.isPlaying);
        }
        Assert.True(State(mass[1][1]) == "Btn_Anim" && !Solid(mass[1][0]) && !Solid(mass[1][1]) && arrows[1] == null);
        Assert.True(State(mass[2][0]) == "Stone" && mass[2][1].activeSelf);
        Assert.True(mass[3][1].activeSelf && bd.tp_ready);
        Assert.True(!arrows[4].activeSelf && arrows[4] != null);
        Assert.True(State(mass[5][0]) == "Btn_Anim" && !Solid(mass[5][0]) && !Solid(mass[5][1]) && arrows[5] != null);
    }

    [Fact]
    public void Trigger_button_fires_once_and_not_after_a_loss()
    {
        var (once, lost) = (new[] { Thing(), Thing(active: false), Thing() }, new[] { Thing(), Thing(active: false), Thing() });
        var button = Trigger(2, once);
        Touch(button, hero);
        once[1].SetActive(false);
        Touch(button, hero);
        bd.lose = true;
        Touch(Trigger(2, lost), hero);
        Assert.False(once[1].activeSelf || lost[1].activeSelf);
    }

    [Fact]
    public void Gate_buttons()
    {
        bd.vlm = .4f;
        var (door, lampDoor) = (Thing(), Thing());
        var (sounds, lampSounds) = (new[] { Sound(), Sound() }, new[] { Sound(), Sound() });
        var lamps = new[] { Thing(active: false), Thing(active: false) };
        var gate = Thing<Btn_Logica>("bd", bd, "Pers", hero, "AS", sounds, "Door", door);
        var lit = Thing<Btn_Lamp_L>("bd", bd, "Pers", hero, "AS", lampSounds, "Door", lampDoor, "Light", lamps);
        Touch(gate, hero);
        Touch(lit, hero);
        foreach (var (button, d, s) in new[] { (gate.gameObject, door, sounds), (lit.gameObject, lampDoor, lampSounds) })
        {
            Assert.Equal(("Gate_Open", false, "Btn_Down"), (State(d), Solid(d), State(button)));
            Assert.True(s[0].isPlaying && s[1].isPlaying && s[0].volume == .4f && s[1].volume == .4f);
        }
        Assert.True(lamps[0].activeSelf && lamps[1].activeSelf);
        Touch(gate, hero);
        Touch(lit, hero);
        Assert.Equal(("Gate_Closed", true, "Gate_Closed", true), (State(door), Solid(door), State(lampDoor), Solid(lampDoor)));
    }

    [Fact]
    public void Lever()
    {
        var (door, plain) = (Thing(), Thing());
        var lever = Thing<Lever_Use>("bd", bd, "Door", door, "type_of_door", 1);
        var plainLever = Thing<Lever_Use>("bd", bd, "Door", plain, "type_of_door", 0);
        PlayerLoop.Frame();
        Click(lever);
        Click(plainLever);
        Assert.Equal(("Lever", "Gate_Open", false, null, false), (State(lever.gameObject), State(door), Solid(door), State(plain), Solid(plain)));
        Click(lever);
        Click(plainLever);
        Assert.Equal(("Lever_Back", "Gate_Close", true, null, true), (State(lever.gameObject), State(door), Solid(door), State(plain), Solid(plain)));
    }

    [Fact]
    public void Linked_levers()
    {
        var doors = new[] { Thing(), Thing(), Thing() };
        var sound = Sound();
        var levers = new Open_Doors_Mass[3];
        for (int i = 0; i < 3; i++) levers[i] = Thing<Open_Doors_Mass>("bd", bd, "Door", doors, "type_of_door", 1, "type_of_mass", i, "AS_Door", sound);
        PlayerLoop.Frame();
        Click(levers[0]);
        Assert.Equal((true, 1, "Gate_Open", false, "Lever"), (bd.Door_State_01, bd.DS_01, State(doors[0]), Solid(doors[0]), State(levers[0].gameObject)));
        Assert.True(sound.isPlaying);
        Click(levers[1]);
        Assert.Equal((true, 1, "Gate_Open", false, 0, "Gate_Close", true), (bd.Door_State_02, bd.DS_02, State(doors[1]), bd.Door_State_01, bd.DS_01, State(doors[0]), Solid(doors[0])));
        Click(levers[2]);
        Click(levers[0]);
        Assert.Equal((true, 1, "Gate_Open", true, 1, "Lever_Back"), (bd.Door_State_03, bd.DS_03, State(doors[2]), bd.Door_State_01, bd.DS_01, State(levers[0].gameObject)));
    }

    Open_Door Lock(GameObject[] doors, UnityEngine.UI.Text txt, AudioClip[] clips)
    {
        var lockObject = Thing<Open_Door>("bd", bd, "Info_txt", txt, "Doors", doors, "AC_c", clips);
        PlayerLoop.Frame();
        return lockObject;
    }

    [Fact]
    public void Locked_door()
    {
        var (doors, txt, clips) = (new[] { Thing(), Thing(active: false) }, Label(), new[] { new AudioClip(), new AudioClip() });
        var lockObject = Lock(doors, txt, clips);
        var sound = lockObject.GetComponent<AudioSource>();
        Click(lockObject);
        Assert.True(sound.clip == clips[1] && sound.isPlaying && doors[0].activeSelf && txt.text == "I am need a key!");
        PlayerLoop.Run(3);
        Assert.Equal("", txt.text);
        bd.key = true;
        Click(lockObject);
        Assert.True(sound.clip == clips[0] && !doors[0].activeSelf && doors[1].activeSelf && !Solid(lockObject.gameObject));
        PlayerLoop.Run(2);
        Assert.True(lockObject == null);
    }

    [Fact]
    public void Locked_door_opens_once_and_each_hint_stays_3_s()
    {
        var (doors, txt) = (new[] { Thing(), Thing(active: false) }, Label());
        var lockObject = Lock(doors, txt, new[] { new AudioClip(), new AudioClip() });
        Click(lockObject);
        PlayerLoop.Run(2);
        Click(lockObject);
        PlayerLoop.Run(2);
        Assert.Equal("I am need a key!", txt.text);
        PlayerLoop.Run(1);
        Assert.Equal("", txt.text);
        bd.key = true;
        Click(lockObject);
        doors[0].SetActive(true);
        Click(lockObject);
        Assert.True(doors[0].activeSelf);
    }
}
