/*
 * Configures and fires the player's automatic weapon attacks. Start reads the equipped weapon
 * number and stat values from PlayerPrefs, sorts the weapon into sword, spear or Ax, and derives
 * damage, attack interval, combo rate, critical and double-attack chances and spawn offsets. While
 * a touch is held, Update attacks once the interval has passed: an afterimage appears at once, and
 * a coroutine spawns the damaging Player_AttackPrefab_Script object 0.14 seconds later and fills
 * in its damage, health-bar links and, for Ax, homing. Two public skill methods spawn skill
 * objects whose damage comes from their argument.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Player_AttackTable_Script : MonoBehaviour
{
    public Player_Hpbar_Script Player_Hpbar_Script;

    /// <summary>
    /// Indexed by weapon type: 0 sword, 1 spear, 2 Ax.
    /// </summary>
    public GameObject[] Afterimage_Prefab = new GameObject[3];
    public GameObject[] AttackSpirit_Prfefab = new GameObject[3];
    public _WeaponType _Attack_Type;
    public GameObject Attack_Position;

    private GameObject AfterImage_Copy;
    private GameObject AttackSpirit_Copy;
    private GameObject AttackSpirit_Instantiate;
    /// <summary>
    /// Time.timeSinceLevelLoad after which the next attack may fire; it starts at 0, so the first
    /// touch attacks immediately.
    /// </summary>
    private float Attack_Rate_Time;

    [HideInInspector]
    public int Attack_Damage;
    [HideInInspector]
    public float Attack_Rate_Val;

    private Vector3 Attack_Distance;
    private int Weapon_EngleVal;
    /// <summary>
    /// Extra z rotation applied to every spawn; a spear keeps identity until its first attack rolls
    /// an angle.
    /// </summary>
    private Quaternion Weapon_Dir_Qua = Quaternion.identity;
    private Transform Transform_This_Obj;

    /// <summary>
    /// Compared with a 0..10000 roll, so it is in hundredths of a percent: 2500 means about 25%.
    /// </summary>
    private int Critical_Chance;
    /// <summary>
    /// Critical multiplier stored as a percent: 150 gives 1.5x.
    /// </summary>
    private float Critical_Index;

    /// <summary>
    /// Percent chance of a second attack, compared with a 0..100 roll.
    /// </summary>
    private float Oneshottwokill;
    /// <summary>
    /// Interval in seconds for the projectile's damage-growth timer, used only when below 1.
    /// </summary>
    private float Destroy_Value;

    public Animator Passive_3_Hopefullytheblood;
    public PlayEtc_Pot_Com_Ski_Script PlayEtc_Pot_Com_Ski_Script;

    Vector3 Skill_Vector3;
    GameObject Skill_Instantiate;
    public GameObject Attack_of_beginner;
    public GameObject Attack_of_beginner_Serve;
    public GameObject Shadow_in_the_heavens;

    private AudioSource AudioSound;
    public AudioClip Player_Attack_Empty_Sound;
    public AudioClip Player_Attack_Sword_Sound;
    public AudioClip Player_Attack_Spear_Sound;
    public AudioClip Player_Attack_Ax_Sound;

    void Start()
    {
        AudioSound = this.gameObject.GetComponent<AudioSource>();

        // Weapon number taken from the item name after its first three characters; Substring
        // throws for a name shorter than three and int.Parse throws if the rest is not an integer.
        // A number in none of the lists below leaves _Attack_Type at its inspector value and
        // Combo_Rate unset.
        int Temp_Int_6 = int.Parse(PlayerPrefs.GetString("KillTheBoss_Sword_ItemName").Substring(3));

        // SWORD
        if (Temp_Int_6 == 1 || Temp_Int_6 == 2 || Temp_Int_6 == 3 || Temp_Int_6 == 4 || Temp_Int_6 == 9 || Temp_Int_6 == 10 || Temp_Int_6 == 13 || Temp_Int_6 == 15 || Temp_Int_6 == 18 || Temp_Int_6 == 19 || Temp_Int_6 == 23 || Temp_Int_6 == 26 || Temp_Int_6 == 27 || Temp_Int_6 == 28 || Temp_Int_6 == 34 || Temp_Int_6 == 37 || Temp_Int_6 == 38 || Temp_Int_6 == 39 || Temp_Int_6 == 45 || Temp_Int_6 == 46 || Temp_Int_6 == 47 || Temp_Int_6 == 52 || Temp_Int_6 == 53 || Temp_Int_6 == 54 || Temp_Int_6 == 57 || Temp_Int_6 == 58 || Temp_Int_6 == 59 || Temp_Int_6 == 65 || Temp_Int_6 == 66 || Temp_Int_6 == 69 || Temp_Int_6 == 70 || Temp_Int_6 == 76 || Temp_Int_6 == 77 || Temp_Int_6 == 80 || Temp_Int_6 == 81 || Temp_Int_6 == 86 || Temp_Int_6 == 87 || Temp_Int_6 == 88 || Temp_Int_6 == 91 || Temp_Int_6 == 92 || Temp_Int_6 == 98 || Temp_Int_6 == 99 || Temp_Int_6 == 102 || Temp_Int_6 == 103 || Temp_Int_6 == 109 || Temp_Int_6 == 110)
        {
            _Attack_Type = _WeaponType.Type_Sword;
            // Per-type base plus the Corsair percent: a value of 10 gives 1.3 + 0.1 = 1.4 for a
            // sword.
            PlayEtc_Pot_Com_Ski_Script.Combo_Rate = 1.3f + (PlayerPrefs.GetInt("Corsair Value") * 0.01f);
        }
        // SPEAR
        else if (Temp_Int_6 == 6 || Temp_Int_6 == 7 || Temp_Int_6 == 8 || Temp_Int_6 == 12 || Temp_Int_6 == 17 || Temp_Int_6 == 21 || Temp_Int_6 == 25 || Temp_Int_6 == 31 || Temp_Int_6 == 32 || Temp_Int_6 == 33 || Temp_Int_6 == 35 || Temp_Int_6 == 42 || Temp_Int_6 == 43 || Temp_Int_6 == 50 || Temp_Int_6 == 51 || Temp_Int_6 == 55 || Temp_Int_6 == 62 || Temp_Int_6 == 63 || Temp_Int_6 == 64 || Temp_Int_6 == 68 || Temp_Int_6 == 73 || Temp_Int_6 == 74 || Temp_Int_6 == 78 || Temp_Int_6 == 84 || Temp_Int_6 == 85 || Temp_Int_6 == 89 || Temp_Int_6 == 95 || Temp_Int_6 == 96 || Temp_Int_6 == 100 || Temp_Int_6 == 106 || Temp_Int_6 == 107 || Temp_Int_6 == 108 || Temp_Int_6 == 112)
        {
            _Attack_Type = _WeaponType.Type_Spear;
            PlayEtc_Pot_Com_Ski_Script.Combo_Rate = 0.9f + (PlayerPrefs.GetInt("Corsair Value") * 0.01f);
        }
        // AX
        else if (Temp_Int_6 == 5 || Temp_Int_6 == 11 || Temp_Int_6 == 14 || Temp_Int_6 == 16 || Temp_Int_6 == 20 || Temp_Int_6 == 22 || Temp_Int_6 == 24 || Temp_Int_6 == 29 || Temp_Int_6 == 30 || Temp_Int_6 == 36 || Temp_Int_6 == 40 || Temp_Int_6 == 41 || Temp_Int_6 == 44 || Temp_Int_6 == 48 || Temp_Int_6 == 49 || Temp_Int_6 == 56 || Temp_Int_6 == 60 || Temp_Int_6 == 61 || Temp_Int_6 == 67 || Temp_Int_6 == 71 || Temp_Int_6 == 72 || Temp_Int_6 == 75 || Temp_Int_6 == 79 || Temp_Int_6 == 82 || Temp_Int_6 == 83 || Temp_Int_6 == 90 || Temp_Int_6 == 93 || Temp_Int_6 == 94 || Temp_Int_6 == 97 || Temp_Int_6 == 101 || Temp_Int_6 == 104 || Temp_Int_6 == 105 || Temp_Int_6 == 111)
        {
            _Attack_Type = _WeaponType.Type_Ax;
            PlayEtc_Pot_Com_Ski_Script.Combo_Rate = 2.0f + (PlayerPrefs.GetInt("Corsair Value") * 0.01f);
        }

        // Weapon attack plus stat attack; the set bonus and buff then multiply with truncation at
        // each step, so 100 becomes 115, then 138.
        Attack_Damage = PlayerPrefs.GetInt("KillTheBoss_Sword_AtkPower") + PlayerPrefs.GetInt("KillTheBoss_Value_AtkPower");

        if (Profile_Panel.ItemSet_Bool == true)
        {
            Attack_Damage = (int)(Attack_Damage * 1.15f);
        }

        if (Main_UnityAds.Goblin_Buff == true)
        {
            Attack_Damage = (int)(Attack_Damage * 1.2f);
        }

        if (_Attack_Type == _WeaponType.Type_Sword)
        {
            // Interval = (600 - weapon speed / 2) / divisor x (1 - speed stat %). A sword with
            // speed 200 and stat 10 gives 500 / 720 x 0.9 = 0.625 s; the spear divisor 1400 makes
            // attacks faster and the Ax divisor 350 slower.
            Attack_Rate_Val = ((600 - (PlayerPrefs.GetInt("KillTheBoss_Sword_AtkSpeed") * 0.5f)) / 720) * (1 - (PlayerPrefs.GetInt("KillTheBoss_Value_AtkSpeed") * 0.01f));
        }
        else if (_Attack_Type == _WeaponType.Type_Spear)
        {
            Attack_Rate_Val = ((600 - (PlayerPrefs.GetInt("KillTheBoss_Sword_AtkSpeed") * 0.5f)) / 1400) * (1 - (PlayerPrefs.GetInt("KillTheBoss_Value_AtkSpeed") * 0.01f));
        }
        else if (_Attack_Type == _WeaponType.Type_Ax)
        {
            Attack_Rate_Val = ((600 - (PlayerPrefs.GetInt("KillTheBoss_Sword_AtkSpeed") * 0.5f)) / 350) * (1 - (PlayerPrefs.GetInt("KillTheBoss_Value_AtkSpeed") * 0.01f));
        }

        if (Profile_Panel.ItemSet_Bool == true)
        {
            Attack_Rate_Val = Attack_Rate_Val * 0.85f;
        }

        // Floor so that a very high speed, or a speed stat of 100 or more that makes the factor
        // zero or negative, still leaves 0.02 s between attacks.
        if (Attack_Rate_Val < 0.02f)
        {
            Attack_Rate_Val = 0.02f;
        }

        Critical_Chance = PlayerPrefs.GetInt("Raid Value");
        Critical_Index = PlayerPrefs.GetInt("Deadly Value") * 0.01f;

        Oneshottwokill = PlayerPrefs.GetInt("One shot two kill Value");
        Destroy_Value = PlayerPrefs.GetInt("Destroy Value") * 0.01f;

        // Spawn offset shared by both skill methods, rotated by this object's rotation.
        Skill_Vector3 = new Vector3(-0.45f, 0.5f, 0);

        if (_Attack_Type == _WeaponType.Type_Sword)
        {
            // Sword: small forward offset and a fixed 5 degree tilt.
            Attack_Distance = new Vector3(0, 0.2f, 0);
            AfterImage_Copy = Afterimage_Prefab[0];
            AttackSpirit_Copy = AttackSpirit_Prfefab[0];
            Weapon_EngleVal = 5;
            Weapon_Dir_Qua.eulerAngles = new Vector3(0, 0, Weapon_EngleVal);

            // The empty clip is replaced by the weapon's own clip, which
            // Player_AttackSpirit_Method plays.
            Player_Attack_Empty_Sound = Player_Attack_Sword_Sound;
        }
        else if (_Attack_Type == _WeaponType.Type_Spear)
        {
            // Spear: the tilt is rolled again on each attack, so none is set here.
            Attack_Distance = new Vector3(-0.2f, 0.8f, 0);
            AfterImage_Copy = Afterimage_Prefab[1];
            AttackSpirit_Copy = AttackSpirit_Prfefab[1];

            Player_Attack_Empty_Sound = Player_Attack_Spear_Sound;
        }
        else if (_Attack_Type == _WeaponType.Type_Ax)
        {
            Attack_Distance = new Vector3(0, 0, 0);
            AfterImage_Copy = Afterimage_Prefab[2];
            AttackSpirit_Copy = AttackSpirit_Prfefab[2];

            // Ax: spawns turned 180 degrees, and its projectiles then home through Ax_Guided.
            Weapon_EngleVal = 180;
            Weapon_Dir_Qua.eulerAngles = new Vector3(0, 0, Weapon_EngleVal);

            Player_Attack_Empty_Sound = Player_Attack_Ax_Sound;
        }

        // Cached here and used by every spawn.
        Transform_This_Obj = this.gameObject.GetComponent<Transform>();
    }

    void Update()
    {
        // Attacks only when the interval has passed; the touch check happens inside.
        if (Attack_Rate_Time < Time.timeSinceLevelLoad)
        {
            Player_Afterimage_Method();
        }
    }

    private void Player_Afterimage_Method()
    {
        // 터치 중일 때
        if (Entire_Player_Move.Tocuh_KeyIn != 0)
        {
            // Spear일 경우 팩 회전
            if (_Attack_Type == _WeaponType.Type_Spear)
            {
                // Spear tilt per attack: Random.Range(-10, 10) gives -10..9, plus 7 gives -3..16
                // degrees.
                Weapon_EngleVal = UnityEngine.Random.Range(-10, 10) + 7;
                Weapon_Dir_Qua.eulerAngles = new Vector3(0, 0, Weapon_EngleVal);
            }

            // DownPlace로부터의 위치
            Instantiate(AfterImage_Copy, Attack_Position.transform.position + Transform_This_Obj.localRotation * Attack_Distance, Transform_This_Obj.rotation * Weapon_Dir_Qua);
            // The interval counts from this spawn; with no touch it is not reset, so the next
            // touch attacks at once.
            Attack_Rate_Time = Time.timeSinceLevelLoad + Attack_Rate_Val;

            //공격팩
            StartCoroutine(AttackPrefab_DelayTime(0.14f));

            // 2회 공격 처리
            int Temp_Int = UnityEngine.Random.Range(0, 101);
            // Double attack: both projectile coroutines read Weapon_Dir_Qua when they run 0.14 s
            // later, so for a spear both use the angle rolled here.
            if (Oneshottwokill > Temp_Int)
            {
                // Spear일 경우 팩 회전
                if (_Attack_Type == _WeaponType.Type_Spear)
                {
                    Weapon_EngleVal = UnityEngine.Random.Range(-10, 10) + 7;
                    Weapon_Dir_Qua.eulerAngles = new Vector3(0, 0, Weapon_EngleVal);
                }

                Instantiate(AfterImage_Copy, Attack_Position.transform.position + Transform_This_Obj.localRotation * Attack_Distance, Transform_This_Obj.rotation * Weapon_Dir_Qua);
                Attack_Rate_Time = Time.timeSinceLevelLoad + Attack_Rate_Val;

                //공격팩
                StartCoroutine(AttackPrefab_DelayTime(0.14f));
            }
        }
    }

    /// <summary>
    /// Delay between the afterimage and the damaging object.
    /// </summary>
    IEnumerator AttackPrefab_DelayTime(float Temp_Float)
    {
        yield return new WaitForSeconds(Temp_Float);
        Player_AttackSpirit_Method();
    }

    private void Player_AttackSpirit_Method()
    {
        //공격팩
        AudioSound.PlayOneShot(Player_Attack_Empty_Sound);
        // Uses the offset and tilt current at spawn time, not those from when the coroutine
        // started.
        AttackSpirit_Instantiate = Instantiate(AttackSpirit_Copy, Attack_Position.transform.position + Transform_This_Obj.localRotation * Attack_Distance, Transform_This_Obj.rotation * Weapon_Dir_Qua) as GameObject;
        // The projectile needs these links to heal the player and play the animation on basic
        // attacks.
        AttackSpirit_Instantiate.GetComponent<Player_AttackPrefab_Script>().Player_Hpbar_Script = Player_Hpbar_Script;
        AttackSpirit_Instantiate.GetComponent<Player_AttackPrefab_Script>().Passive_3_Hopefullytheblood = Passive_3_Hopefullytheblood;

        // Values of 1 second or more turn damage growth off; smaller ones start its repeating 10%
        // boost.
        if (Destroy_Value < 1)
        {
            AttackSpirit_Instantiate.GetComponent<Player_AttackPrefab_Script>().Destroy_Method(Destroy_Value);
        }

        if (_Attack_Type == _WeaponType.Type_Ax)
        {
            // Ax projectiles home on Entire_AutoLook's target: Target_Trans is set first, then
            // Ax_Guided joins the per-frame event.
            AttackSpirit_Instantiate.GetComponent<Player_AttackPrefab_Script>().Target_Trans = this.gameObject.GetComponent<Entire_AutoLook>().Target_Pos;
            AttackSpirit_Instantiate.GetComponent<Player_AttackPrefab_Script>().Ax_AddApply += AttackSpirit_Instantiate.GetComponent<Player_AttackPrefab_Script>().Ax_Guided;
        }

        System.Random Temp_Int = new System.Random();
        // Roll of 0..10000 inclusive for the critical check.
        int Temp_Random = Temp_Int.Next(0, 10001);

        if (Critical_Chance <= Temp_Random)
        {
            // Normal hit: base plus bonuses plus Random.Range(0, Joke), which is 0..Joke-1 (0 when
            // Joke is 0). Base 138 with no other bonuses and Joke 10 gives 138..147.
            AttackSpirit_Instantiate.GetComponent<Player_AttackPrefab_Script>().Attack_Damage = Attack_Damage + Player_Hpbar_Script.Life_and_Death_AddDamge + Enemy_Hpbar_Script.Combat_Instinct_AddDamge + PlayEtc_Pot_Com_Ski_Script.Combo_AddDamage + UnityEngine.Random.Range(0, Player_Hpbar_Script.Joke) + PlayEtc_Pot_Com_Ski_Script.Skill_No8_AddDamage;
        }
        else if (Critical_Chance > Temp_Random)
        {
            // Critical hit: the same sum times Critical_Index, truncated, so 140 at 1.5 gives 210,
            // shown as big text.
            AttackSpirit_Instantiate.GetComponent<Player_AttackPrefab_Script>().Big_Text = true;
            AttackSpirit_Instantiate.GetComponent<Player_AttackPrefab_Script>().Attack_Damage = (int)((Attack_Damage + Player_Hpbar_Script.Life_and_Death_AddDamge + Enemy_Hpbar_Script.Combat_Instinct_AddDamge + PlayEtc_Pot_Com_Ski_Script.Combo_AddDamage + UnityEngine.Random.Range(0, Player_Hpbar_Script.Joke) + PlayEtc_Pot_Com_Ski_Script.Skill_No8_AddDamage) * Critical_Index);
        }
    }

    /// <summary>
    /// Temp_int is a percent of base damage: 250 with 138 gives 345. Only the first spawned object
    /// gets damage and the health-bar link; the second is spawned at the same place without setup.
    /// </summary>
    public void Attack_of_Beginner_Skill(int Temp_int)
    {
        Skill_Instantiate = Instantiate(Attack_of_beginner, Attack_Position.transform.position + Transform_This_Obj.localRotation * Skill_Vector3, Transform_This_Obj.rotation) as GameObject;
        Skill_Instantiate.GetComponent<Player_AttackPrefab_Script>().Player_Hpbar_Script = Player_Hpbar_Script;
        Skill_Instantiate.GetComponent<Player_AttackPrefab_Script>().Attack_Damage = (int)(Attack_Damage * (Temp_int * 0.01f));
        Instantiate(Attack_of_beginner_Serve, Attack_Position.transform.position + Transform_This_Obj.localRotation * Skill_Vector3, Transform_This_Obj.rotation);
    }

    /// <summary>
    /// Unlike the beginner skill, Temp_int is used as flat damage.
    /// </summary>
    public void Shadow_in_the_heavens_Skill(int Temp_int)
    {
        Skill_Instantiate = Instantiate(Shadow_in_the_heavens, Attack_Position.transform.position + Transform_This_Obj.localRotation * Skill_Vector3, Transform_This_Obj.rotation) as GameObject;
        Skill_Instantiate.GetComponent<Player_AttackPrefab_Script>().Player_Hpbar_Script = Player_Hpbar_Script;
        Skill_Instantiate.GetComponent<Player_AttackPrefab_Script>().Attack_Damage = Temp_int;
    }
}
