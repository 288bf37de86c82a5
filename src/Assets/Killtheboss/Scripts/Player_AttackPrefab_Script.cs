/*
 * Drives one player projectile or skill object. Each frame it moves along its own up axis,
 * destroys itself once outside the play rectangle, and raises Ax_AddApply so attached handlers
 * such as homing or the Skill_No9 spawner run. Player_AttackTable_Script writes damage, the target
 * and health-bar links right after instantiation. OnTriggerEnter chooses behaviour from the
 * collider's tag and PlayerAttack_Type: bosses take damage, summoned objects and boxes are broken
 * against Attack_Hp, and some types spawn follow-up attacks. A basic attack follows different
 * damage rules from every other type.
 */
using System;
using UnityEngine;

public class Player_AttackPrefab_Script : MonoBehaviour
{
    /// <summary>
    /// Handlers on Ax_AddApply are called once per Update; Start adds Skill_No9_Attack for that
    /// type, and Player_AttackTable_Script adds Ax_Guided for Ax projectiles.
    /// </summary>
    public delegate void AxEvent();
    public event AxEvent Ax_AddApply;

    // Player의 공격력은 Player_AttackTable_Script에서 보내준다.

    public Player_Hpbar_Script Player_Hpbar_Script;
    public _PlayerAttack_Type PlayerAttack_Type;

    public Animator Passive_3_Hopefullytheblood;

    private GameObject Target_Obj;
    /// <summary>
    /// Set from outside after spawning; OnTriggerEnter overwrites it with the defense-reduced value
    /// before subtracting it.
    /// </summary>
    public int Attack_Damage;
    public int Attack_Speed;
    /// <summary>
    /// Number of summoned objects (and, for Skill_No7, boxes) this object can break before it is
    /// removed; with 3 it is removed on the third break.
    /// </summary>
    public int Attack_Hp;
    /// <summary>
    /// Local offset for hit effects and Skill_No9 shots, rotated by this object's rotation before
    /// it is added to the position.
    /// </summary>
    public Vector3 Impact_Move;
    public GameObject Offset_Prefab;
    public GameObject Penertrate_Prefab;
    [HideInInspector]
    public bool Big_Text = false;

    private Transform Transform_This_Obj;

    [HideInInspector]
    public Transform Target_Trans;

    private GameObject Instantiate_GameObject;
    public GameObject Skill_No7_Prefab_Attack;
    public GameObject Skill_No9_Prefab_Attack;

    private Quaternion No9_Dir_Qua;
    /// <summary>
    /// Time.timeSinceLevelLoad at which the next Skill_No9 shot is allowed; starting at 0 lets the
    /// first shot fire on the first Update.
    /// </summary>
    private float No9_Rate_Time;
    public float No9_Rate_Val;
    private int No9_EngleVal;

    public GameObject Trap_Prefab;
    public GameObject Explosives_Prefab;

    /// <summary>
    /// Half extents of the play area: the object is destroyed once x leaves -6.4..6.4 or y leaves
    /// -3.6..3.6.
    /// </summary>
    private float deadHeight_x = 6.4f;
    private float deadHeight_y = 3.6f;

    /// <summary>
    /// Three hit effects; Random.Range(0, 3) picks index 0, 1 or 2 per hit.
    /// </summary>
    public GameObject[] BossHit_Prefab = new GameObject[3];

    /// <summary>
    /// World up, the reference Ax_Guided measures from; it matches the local axis Update moves
    /// along.
    /// </summary>
    private Vector3 Skill_MoveVector3 = new Vector3(0, 1, 0);

    void Start()
    {
        Transform_This_Obj = this.gameObject.GetComponent<Transform>();

        // Only Skill_No9 objects subscribe their own periodic shot spawner here.
        if (PlayerAttack_Type == _PlayerAttack_Type.Skill_No9)
        {
            Ax_AddApply += Skill_No9_Attack;
        }
    }

    void Update()
    {
        // Translate works in local space by default, so the spawn rotation sets the direction;
        // Attack_Speed is in units per second.
        Transform_This_Obj.Translate(Vector3.up * Attack_Speed * Time.deltaTime);

        if (Transform_This_Obj.position.x > deadHeight_x || Transform_This_Obj.position.x < -deadHeight_x || Transform_This_Obj.position.y > deadHeight_y || Transform_This_Obj.position.y < -deadHeight_y)
        {
            // Destroy takes effect at the end of the frame, so the event below still runs this
            // frame.
            Destroy(this.gameObject);
        }

        // An event with no handlers is null, so it is checked before the call.
        if (Ax_AddApply != null)
        {
            Ax_AddApply();
        }
    }

    /// <summary>
    /// Turns the object toward Target_Trans a little each frame. Vector3.Angle gives an unsigned
    /// 0..180 angle from up, so a target on the right is mirrored to 360 - x to get the
    /// counterclockwise z rotation: a target straight to the right gives 90, then 270, which points
    /// local up along +x.
    /// </summary>
    public void Ax_Guided()
    {
        Vector3 Dir = (Target_Trans.position - Transform_This_Obj.position).normalized;

        float x = Vector3.Angle(Skill_MoveVector3, Dir);

        if (Target_Trans.position.x > Transform_This_Obj.position.x)
        {
            x = 360.0f - x;
        }

        Quaternion Tao = Quaternion.identity;
        Tao.eulerAngles = new Vector3(0, 0, x);

        // Slerp by deltaTime * 5 covers only part of the turn each frame, about 8% of the
        // remaining angle at 60 fps, so the heading eases instead of snapping.
        Transform_This_Obj.rotation = Quaternion.Slerp(Transform_This_Obj.rotation, Tao, Time.deltaTime * 5);
    }

    /// <summary>
    /// Skill_No12 objects ignore bosses and act only on summoned objects and boxes; colliders with
    /// other tags are ignored.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // 보스에게 부딪힌 부분
        // 12번 제외

        if (other.gameObject.CompareTag("Enemy_Tag") && PlayerAttack_Type != _PlayerAttack_Type.Skill_No12)
        {
            // 기본공격일 경우
            if (PlayerAttack_Type == _PlayerAttack_Type.Attack)
            {
                // Heals the player by a percent of this hit's damage before defense: 5 with 200
                // damage heals 10.
                int Temp_Int_1 = PlayerPrefs.GetInt("Hopefully the blood Value");
                if (Temp_Int_1 > 0)
                {
                    Temp_Int_1 = (int)(Temp_Int_1 * Attack_Damage * 0.01f);
                    Player_Hpbar_Script.Health_CurrentVal += Temp_Int_1;

                    Passive_3_Hopefullytheblood.Play("Passive_3_Hopefully the blood");
                }

                Target_Obj = other.gameObject;
                // Roll of 0..100 inclusive; with Gash_Percent 30 the call happens on 30 of the 101
                // outcomes.
                int Temp_Int_2 = UnityEngine.Random.Range(0, 101);
                if (Enemy_Hpbar_Script.Gash_Percent > Temp_Int_2)
                {
                    Target_Obj.GetComponent<Enemy_Hpbar_Script>().Continue_Method();
                }

                int Temp_Int = UnityEngine.Random.Range(0, 101);

                // A successful penetration roll skips the defense multiplier and spawns its
                // marker; otherwise damage is scaled, so 100 at Enemy_Defense 0.8 becomes 80.
                if (Player_Hpbar_Script.Penetrate > Temp_Int)
                {
                    if (Penertrate_Prefab != null)
                    {
                        Instantiate(Penertrate_Prefab, Target_Obj.transform.position + new Vector3(0.3f, 0.25f, 0), Quaternion.Euler(0, 0, 0));
                    }
                }
                else
                {
                    Attack_Damage = (int)(Attack_Damage * Target_Obj.GetComponent<Enemy_Hpbar_Script>().Enemy_Defense);
                }

                Target_Obj.GetComponent<Enemy_Hpbar_Script>().Health_CurrentVal -= Attack_Damage;
                // The shown text is the damage actually subtracted.
                Target_Obj.GetComponent<Enemy_Hpbar_Script>().Damage_Text_Value = Attack_Damage.ToString();

                if (Big_Text == false)
                {
                    Target_Obj.GetComponent<Enemy_Hpbar_Script>().Effect_Text_Create("Damage");
                }
                else if (Big_Text == true)
                {
                    Target_Obj.GetComponent<Enemy_Hpbar_Script>().Effect_Text_Create("Big");
                }

                // Static combo counter shared by every projectile.
                PlayEtc_Pot_Com_Ski_Script.Combo_Number++;

                int Temp_Int_3 = UnityEngine.Random.Range(0, 3);
                // Hit effects spawn only for targets without an Enemy_Sprite_Script.
                if (Target_Obj.GetComponent<Enemy_Hpbar_Script>().Enemy_Sprite_Script == null)
                {
                    Instantiate(BossHit_Prefab[Temp_Int_3], Transform_This_Obj.position + Transform_This_Obj.localRotation * Impact_Move, Transform_This_Obj.rotation);
                }

                // A basic attack is used up by the first boss it hits; the type checks below no
                // longer match Attack.
                Destroy(this.gameObject);
            }

            // 기본공격이 아닌경우
            if (PlayerAttack_Type != _PlayerAttack_Type.Attack)
            {
                // Every non-basic type, Trap included, applies defense and shows plain damage text
                // with no healing, Gash roll or penetration; it is not destroyed here, so it can
                // hit again.
                Target_Obj = other.gameObject;

                Attack_Damage = (int)(Attack_Damage * Target_Obj.GetComponent<Enemy_Hpbar_Script>().Enemy_Defense);

                Target_Obj.GetComponent<Enemy_Hpbar_Script>().Health_CurrentVal -= Attack_Damage;
                Target_Obj.GetComponent<Enemy_Hpbar_Script>().Damage_Text_Value = Attack_Damage.ToString();
                Target_Obj.GetComponent<Enemy_Hpbar_Script>().Effect_Text_Create("Damage");

                PlayEtc_Pot_Com_Ski_Script.Combo_Number++;

                int Temp_Int_4 = UnityEngine.Random.Range(0, 3);
                if (Target_Obj.GetComponent<Enemy_Hpbar_Script>().Enemy_Sprite_Script == null)
                {
                    Instantiate(BossHit_Prefab[Temp_Int_4], Transform_This_Obj.position + Transform_This_Obj.localRotation * Impact_Move, Transform_This_Obj.rotation);
                }
            }

            // 타입이 트랩일 경우
            if (PlayerAttack_Type == _PlayerAttack_Type.Trap)
            {
                // Trap also calls Tray_Method on the target, spawns one trap plus one
                // Explosives_Prefab per point of the stored value (0 spawns none), then removes
                // itself.
                Target_Obj.GetComponent<Enemy_Hpbar_Script>().Tray_Method();

                int Temp_Int = PlayerPrefs.GetInt("Explosives Value");
                Instantiate(Trap_Prefab, Transform_This_Obj.position, Transform_This_Obj.rotation);
                for (int k = 0; k < Temp_Int; k++)
                {
                    Instantiate(Explosives_Prefab, Transform_This_Obj.position, Transform_This_Obj.rotation);
                }

                Destroy(this.gameObject);
            }
        }
        // 소환 몬스터에게 부딪혔을 경우
        else if (other.gameObject.CompareTag("Enemy_Common_Offset"))
        {
            // Summoned object: every type except Skill_No12 breaks it with the offset effect and
            // spends one Attack_Hp.
            Target_Obj = other.gameObject;

            if (PlayerAttack_Type != _PlayerAttack_Type.Skill_No12)
            {
                Instantiate(Offset_Prefab, Target_Obj.transform.position, Target_Obj.transform.rotation);
                Destroy(Target_Obj);
                Attack_Hp = Attack_Hp - 1;
            }

            // Skill_No7 also launches its follow-up attack here.
            if (PlayerAttack_Type == _PlayerAttack_Type.Skill_No7)
            {
                Target_Obj = other.gameObject;

                Instantiate(Offset_Prefab, Target_Obj.transform.position, Target_Obj.transform.rotation);
                Destroy(Target_Obj);

                Skill_No7_Attack();
            }
            else if (PlayerAttack_Type == _PlayerAttack_Type.Skill_No12)
            {
                // Skill_No12 spends Attack_Hp, breaks the object and launches the follow-up; at 0
                // it ends with BossHit_Prefab[0] instead of the offset effect.
                Attack_Hp = Attack_Hp - 1;

                Target_Obj = other.gameObject;

                Instantiate(Offset_Prefab, Target_Obj.transform.position, Target_Obj.transform.rotation);
                Destroy(Target_Obj);

                Skill_No7_Attack();

                if (Attack_Hp <= 0)
                {
                    Instantiate(BossHit_Prefab[0], Transform_This_Obj.position, Transform_This_Obj.rotation);
                    Destroy(this.gameObject);
                }
            }

            // Other types end with the offset effect once Attack_Hp runs out.
            if (Attack_Hp <= 0 && PlayerAttack_Type != _PlayerAttack_Type.Skill_No12)
            {
                Instantiate(Offset_Prefab, Transform_This_Obj.position, Transform_This_Obj.rotation);
                Destroy(this.gameObject);
            }
        }
        // 상자에게 부딪혔을 경우
        else if (other.gameObject.CompareTag("Enemy_Uncommon_Offset"))
        {
            // 2번일 경우
            if (PlayerAttack_Type == _PlayerAttack_Type.Skill_No2)
            {
                // Boxes: Skill_No2 breaks them without spending Attack_Hp; types not handled below
                // pass boxes untouched.
                Target_Obj = other.gameObject;

                Instantiate(Offset_Prefab, Target_Obj.transform.position, Target_Obj.transform.rotation);
                Destroy(Target_Obj);
            }
            // 7번일 경우
            else if (PlayerAttack_Type == _PlayerAttack_Type.Skill_No7)
            {
                // Skill_No7 pays one Attack_Hp per box and fires its follow-up attack.
                Attack_Hp = Attack_Hp - 1;

                Target_Obj = other.gameObject;

                Instantiate(Offset_Prefab, Target_Obj.transform.position, Target_Obj.transform.rotation);
                Destroy(Target_Obj);

                Skill_No7_Attack();

                if (Attack_Hp <= 0)
                {
                    Instantiate(BossHit_Prefab[0], Transform_This_Obj.position, Transform_This_Obj.rotation);
                    Destroy(this.gameObject);
                }
            }
            else if (PlayerAttack_Type == _PlayerAttack_Type.Skill_No12)
            {
                Target_Obj = other.gameObject;

                Instantiate(Offset_Prefab, Target_Obj.transform.position, Target_Obj.transform.rotation);
                Destroy(Target_Obj);

                // Skill_No12 turns a box into healing equal to its Attack_Damage, shown as potion
                // text.
                Player_Hpbar_Script.Health_CurrentVal += Attack_Damage;
                Player_Hpbar_Script.Potion_Text_Value = Attack_Damage.ToString();
                Player_Hpbar_Script.Effect_Text_Create("Potion");
            }
        }
    }

    // 타입이 7번일 경우 공격
    private void Skill_No7_Attack()
    {
        // Spawns the follow-up and passes it this object's current damage.
        Instantiate_GameObject = Instantiate(Skill_No7_Prefab_Attack, Transform_This_Obj.position, Transform_This_Obj.rotation) as GameObject;
        Instantiate_GameObject.GetComponent<Player_AttackPrefab_Script>().Attack_Damage = Attack_Damage;
    }

    /// <summary>
    /// Per-frame Ax_AddApply handler for Skill_No9 that fires one sub-shot every No9_Rate_Val
    /// seconds.
    /// </summary>
    private void Skill_No9_Attack()
    {
        if (No9_Rate_Time < Time.timeSinceLevelLoad)
        {
            // Random.Range(-10, 10) on ints returns -10..9, so the spread is -3..16 degrees.
            No9_EngleVal = UnityEngine.Random.Range(-10, 10) + 7;
            No9_Dir_Qua.eulerAngles = new Vector3(0, 0, No9_EngleVal);

            // The spread is applied after this object's rotation, so it tilts relative to the
            // current heading.
            Instantiate_GameObject = Instantiate(Skill_No9_Prefab_Attack, Transform_This_Obj.position + Transform_This_Obj.localRotation * Impact_Move, Transform_This_Obj.rotation * No9_Dir_Qua) as GameObject;
            Instantiate_GameObject.GetComponent<Player_AttackPrefab_Script>().Attack_Damage = Attack_Damage;

            // With the time at 4.0 and a rate of 0.5, the next shot is allowed after 4.5.
            No9_Rate_Time = Time.timeSinceLevelLoad + No9_Rate_Val;
        }
    }

    /// <summary>
    /// First call after Temp_Float seconds, then every Temp_Float seconds while the object exists.
    /// </summary>
    public void Destroy_Method(float Temp_Float)
    {
        InvokeRepeating("Destroy_Invoke", Temp_Float, Temp_Float);
    }

    private void Destroy_Invoke()
    {
        // Damage grows 10% per tick, truncated: 100 becomes 110, then 121, then 133.
        Attack_Damage = (int)(Attack_Damage * 1.1f);
    }
}
