using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class Enemy_Hpbar_Script : MonoBehaviour
{
    public _Unit Enum_Unit;
    public GameObject Canvas_Parent_Obj;
    public GameObject HpBar_Prefab;
    GameObject HpBar_Prefab_Instantiate;
    GameObject HpBar_Prefab_Child_Instantiate;    //차일드 오브젝트 생성
    [HideInInspector]
    public Vector3 HpBar_Prefab_DisVector3;  //체력바와 캐릭터의 거리 벡터 값
    [HideInInspector]
    public Image HpBar_Prefab_Controll;     //참조해주는 용도(원래 체력바)
    Transform Transform_HpBar_Prefab;        //체력바 프리팹 트랜스폼
    Transform Transform_This_Obj;            //부모 영웅 오브젝트   

    public Image HpBar_UI_Controll;
    public Image HpBar_UI_Controll_Shadow;
    public Text Health_Text;
    float Health_MaxValue_ControllType;
    [HideInInspector]
    public int Health_CurrentVal;                   //현재 체력 변수
    float Health_CurrentVal_Shadow;                 //지연식 체력바

    public GameObject Damage_Text_Prefab;
    public GameObject Big_Text_Prefab;
    public GameObject Potion_Text_Prefab;
    GameObject Text_Instantiate;           //데미지 텍스트 인스턴트 변수
    [HideInInspector]
    public string Damage_Text_Value;
    [HideInInspector]
    public string Potion_Text_Value;
  
    public float HpBar_Distance;                    //체력바로부터 유닛의거리
    public float Health_MaxVal;
    [HideInInspector]
    public int Fix_Enemy_Defense;        
    public float Enemy_Defense;
    public Text Enemy_Defense_Text;

    public Enemy_Sprite_Script Enemy_Sprite_Script;

    [HideInInspector]
    public bool Fixed_Bool;
    public Vector3 Fixed_Unit;

    //기존의 SkillUnit_Script에 속해 있었지만 몬스터 체력값에 변화를 줘야하기 때문에 이쪽으로 이동한다.
    public static int Combat_Instinct_AddDamge;     //전투 본능(스킬) 데미지 추가 변수 
    int Combat_Instinct_AddDamge_Val;               //체력에 따라 Combat_Instinct_AddDamge에 저장되는 변수
    public static int Gash_Percent;
    public GameObject Extra_Damage_Prefab_Instantiate;
    int Extra_Damage;       //강화 테스트선택에서 균열 선택 시, 보스 몬스터에게 입히는 추가대미지 량 
    CapsuleCollider Boss_Collider;  //보스 몬스터 찾음 -> 보스 몬스터 존재여부에 의해 추가 대미지 가할지 안 가할지 판단의 모티브가 됨

    public GameObject Death_Blood_Prefab;           // 몬스터 죽었을 때 남기는 피 장판 효과
    public Vector3 Death_Blood_Vector3;             // 몬스터 죽었을 때 남기는 피 장판 효과의 임팩트 축
    public GameObject Death_Cloud_Prefab;           // 몬스터 죽었을 때 남기는 임팩트 효과
    public Vector3 Death_Cloud_Vector3;             // 몬스터 죽었을 때 남기는 임팩트 효과의 임팩트 축
    public Animator Boss_Ani;
    public AudioClip Boss_Damge_Sound;
    public AudioClip Boss_Potion_Sound;

    public GameObject[] Unit_Obj = new GameObject[10];

    public delegate void DamageEvent();
    public event DamageEvent Damage_Apply;

    void Start()
    {
        HpBar_Prefab_Instantiate = Instantiate(HpBar_Prefab, transform.position, Quaternion.Euler(0, 0, 0)) as GameObject;
        Transform_HpBar_Prefab = HpBar_Prefab_Instantiate.GetComponent<Transform>();
        Transform_This_Obj = gameObject.GetComponent<Transform>();
        HpBar_Prefab_Instantiate.transform.SetParent(Canvas_Parent_Obj.transform);
        HpBar_Prefab_Instantiate.GetComponent<RectTransform>().transform.localScale = new Vector3(1, 1, 1);

        Unit_MiniBar(); //체력바 컨트롤러 함수
        HpBar_Prefab_DisVector3 = new Vector3(0.0f, HpBar_Distance, 0.0f);



        Health_CurrentVal = (int)Health_MaxVal;

//---------------------------------------------------------------------

        if (HpBar_UI_Controll_Shadow != null)
        {
            Health_Text.text = Health_CurrentVal.ToString();
        }   

        Health_MaxValue_ControllType = 1 / Health_MaxVal;
        //방어력 수정

        if (PlayManager.Stage_Level == "Easy")
        {
            Enemy_Defense = (int)(Enemy_Defense * 0.4f);
        }
        else if (PlayManager.Stage_Level == "Normal")
        {
            Enemy_Defense = (int)(Enemy_Defense * 0.7f);
        }
        else if (PlayManager.Stage_Level == "Hard")
        {

        }
        Enemy_Defense -= PlayerPrefs.GetInt("Ruse Value");

        if (Enemy_Defense < 0)
        {
            Enemy_Defense = 0;
        }

        Fix_Enemy_Defense = (int)Enemy_Defense;

        if (Enemy_Defense_Text != null)
        {
            Enemy_Defense_Text.text = Fix_Enemy_Defense.ToString();
        }


        Enemy_Defense = 1 - (1 - 1.0f / (0.01f * Enemy_Defense + 1.0f));

        //유닛 갱신시 델리게이트 직하단 이벤트 변경
        Damage_Apply = null;
        Damage_Apply += Ene_MaxHp_Damage_Apply;

        Fixed_Bool = true;

        Boss_Collider = gameObject.GetComponent<CapsuleCollider>();

        Gash_Percent = PlayerPrefs.GetInt("Gash Value");
        Extra_Damage = 10 + (int)(PlayerPrefs.GetInt("KillTheBoss_Sword_AtkPower") * PlayerPrefs.GetInt("Fracture Value") * 0.01f);

        //전투 본능(스킬) 최초 데미지 추가량 (ex: 50%, Combat Instinct_Sword * 50 % + Combat Instinct_Value) 
        Combat_Instinct_AddDamge_Val = (int)((PlayerPrefs.GetInt("KillTheBoss_Sword_AtkPower") + PlayerPrefs.GetInt("KillTheBoss_Value_AtkPower")) * PlayerPrefs.GetInt("Combat Instinct Value") * 0.0101f);


        if(Profile_Panel.ItemSet_Bool == true)
        {
            Combat_Instinct_AddDamge_Val = (int)(Combat_Instinct_AddDamge_Val * 1.15f);
        }

        if(Main_UnityAds.Goblin_Buff == true)
        {
            Combat_Instinct_AddDamge_Val = (int)(Combat_Instinct_AddDamge_Val * 1.2f);
        }
    }



    void Update()
    {
        if (HpBar_Prefab_Controll != null)
        {
            Transform_HpBar_Prefab.position = Camera.main.ViewportToScreenPoint(Camera.main.WorldToViewportPoint(Transform_This_Obj.position + Transform_This_Obj.localRotation * HpBar_Prefab_DisVector3));
            Transform_HpBar_Prefab.rotation = Transform_This_Obj.localRotation;
        }

        if (Fixed_Bool == true)
        {
            Transform_This_Obj.localPosition = Transform_This_Obj.localRotation * Fixed_Unit;
        }

        if (Damage_Apply != null) Damage_Apply();
    }

    void Unit_MiniBar() //체력바 컨트롤러 함수
    {

        //---------------------------------------------- 캔버스 안에 있는 체력바를 정확하게 불러오기
        HpBar_Prefab_Child_Instantiate = HpBar_Prefab_Instantiate.transform.FindChild("HpBar_Controll").gameObject;
        HpBar_Prefab_Controll = HpBar_Prefab_Child_Instantiate.GetComponent<Image>();

        if (HpBar_UI_Controll == null)
        {
            HpBar_UI_Controll = HpBar_Prefab_Controll;
        }

    }

    void Ene_MaxHp_Damage_Apply()       //적과의 충돌판정 + 스케일 변동(위에 방어력 수식이 포함)
    {
        if (Enum_Unit == _Unit.Boss) Combat_Instinct_Method();

        //--------------------------------------------------------------------------------------------
        if (Health_CurrentVal <= 0)     //체력바가 다 달면, 터지기
        {
            Health_CurrentVal = 0;      //0이면 터지기에서 0으로 값을 초기화

            if(Enum_Unit == _Unit.Boss)
            {
                PlayManager PlayManager = GameObject.Find("PlayManager").GetComponent<PlayManager>();

                PlayManager.Game_Victory = true;

                PlayManager.Game_Finish_Method();       //최종 승리(컨티뉴 창 창출), 게임 멈추기

                Destroy(HpBar_Prefab_Instantiate);      //체력바 인스턴스화 파괴
                if (Boss_Ani != null)
                {
                    Boss_Ani.Play("Boss_Die");
                }

                if (Death_Blood_Prefab != null)
                {
                    Instantiate(Death_Blood_Prefab, Transform_This_Obj.position + Transform_This_Obj.localRotation * Death_Blood_Vector3, Quaternion.identity);
                }
                if (Death_Cloud_Prefab != null)
                {
                    Instantiate(Death_Cloud_Prefab, Transform_This_Obj.position + Transform_This_Obj.localRotation * Death_Cloud_Vector3, Quaternion.identity);
                }
            }
            else if (Enum_Unit == _Unit.Monster || Enum_Unit == _Unit.Etc_Ene)
            {
                if (Boss_Ani != null)
                {
                    Boss_Ani.Play("Boss_Die");
                }

                if (Death_Blood_Prefab != null)
                {
                    Instantiate(Death_Blood_Prefab, Transform_This_Obj.position + Transform_This_Obj.localRotation * Death_Blood_Vector3, Quaternion.identity);
                }
                if (Death_Cloud_Prefab != null)
                {
                    Instantiate(Death_Cloud_Prefab, Transform_This_Obj.position + Transform_This_Obj.localRotation * Death_Cloud_Vector3, Quaternion.identity);
                }

                Destroy(HpBar_Prefab_Instantiate);      //체력바 인스턴스화 파괴
                Destroy(transform.parent.gameObject);   //몬스터 파괴(체력바보다 늦게 호출되도록 조작)  
            }

            Damage_Apply -= Ene_MaxHp_Damage_Apply;
        }





        if (Health_CurrentVal > Health_MaxVal)   //Heal에 의한 관통 방지
        {
            Health_CurrentVal = (int)Health_MaxVal;
        }

        if (HpBar_UI_Controll_Shadow != null)
        {
            Health_Text.text = Health_CurrentVal.ToString();
        }
        //텍스트 갱신
        

        
        //체력바 갖고 있는 체력 내부에서의 gauge 설정 
        HpBar_UI_Controll.fillAmount = HpBar_Prefab_Controll.fillAmount = (Health_CurrentVal * Health_MaxValue_ControllType);
    }




    public void Effect_Text_Create(string Text_Type)    //텍스트 생성(피, 치유)
    {
        if (Text_Type == "Damage")      //데미지 텍스트 생성
        {
            //인스턴스화 (생성할 대상 프리팹, 부모 위치값 + 왼쪽으로 좀 이동, 회전값)
            Text_Instantiate = Instantiate(Damage_Text_Prefab, Transform_This_Obj.position + new Vector3(-100, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;

            //생성된 텍스트의 동적 텍스트의 값 = \n은 \n!! 
            Text_Instantiate.GetComponent<Text>().text = Damage_Text_Value;
            Unit_ImpactColor("Red");

            if (HpBar_UI_Controll_Shadow != null)
            {
                Health_CurrentVal_Shadow = (Health_CurrentVal * Health_MaxValue_ControllType);
                InvokeRepeating("HealthBar_Delay_Method", 1.5f, 0.02f);
            }

            if (Boss_Damge_Sound != null)
            {
                GetComponent<AudioSource>().PlayOneShot(Boss_Damge_Sound);
            }
        }

        else if (Text_Type == "Big")       //크리티컬 텍스트 생성
        {
            //인스턴스화 (생성할 대상 프리팹, 부모 위치값 + 왼쪽으로 좀 이동, 회전값)
            Text_Instantiate = Instantiate(Big_Text_Prefab, Transform_This_Obj.position + new Vector3(-100, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;

            //생성된 텍스트의 동적 텍스트의 값 = \n은 \n!! 
            Text_Instantiate.GetComponent<Text>().text = "<Size=20>CRITICAL</Size>\n<Size=34>" + Damage_Text_Value + "</Size>";
            Unit_ImpactColor("Red");

            if (HpBar_UI_Controll_Shadow != null)
            {
                Health_CurrentVal_Shadow = (Health_CurrentVal * Health_MaxValue_ControllType);
                InvokeRepeating("HealthBar_Delay_Method", 1.5f, 0.02f);
            }

            if (Boss_Damge_Sound != null)
            {
                GetComponent<AudioSource>().PlayOneShot(Boss_Damge_Sound);
            }
        }

        else if (Text_Type == "Potion")   //포션 텍스트 성성
        {
            Text_Instantiate = Instantiate(Potion_Text_Prefab, Transform_This_Obj.position + new Vector3(-100, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
            Text_Instantiate.GetComponent<Text>().text = Potion_Text_Value;
            Unit_ImpactColor("Blue");
            if (HpBar_UI_Controll_Shadow != null)
            {
                HpBar_UI_Controll_Shadow.fillAmount = (Health_CurrentVal_Shadow = (Health_CurrentVal * Health_MaxValue_ControllType));
            }

            if (Boss_Potion_Sound != null)
            {
                GetComponent<AudioSource>().PlayOneShot(Boss_Potion_Sound);
            }
        }

        //캔버스 바로 아래로 생성된 텍스트 프리팹을 위치시킴(캔버스를 식별 못하기 때문에 수동연결)
        Text_Instantiate.transform.SetParent(Canvas_Parent_Obj.transform);

        //생성된 프리팹의 크기에 변화가 강제로 생겼으니, 변화를 초기화(강제로 크기를 건들여서, 비례 관계를 초기화 시키는 것이다) 
        Text_Instantiate.GetComponent<Text>().transform.localScale = new Vector3(1, 1, 0);

        //몬스터를 따라 다니는 효과 적용
        Text_Instantiate.GetComponent<Effect_Text_Script>().Create_Tran = this.gameObject.transform;

        if(Enemy_Sprite_Script != null)
        {
            Enemy_Sprite_Script.EneSprite_Change();
        }

    }

    void Unit_ImpactColor(string Temp_String)
    {
        if (Temp_String == "Red")
        {
            for (int i = 0; i < 10; i++)
            {
                if (Unit_Obj[i] != null)
                {
                    Unit_Obj[i].GetComponent<SpriteRenderer>().color = hexColor(229, 153, 153, 255);
                }
            }

            StartCoroutine(DelayTime(0.05f));
        }
        else if (Temp_String == "Blue")
        {
            for (int i = 0; i < 10; i++)
            {
                if (Unit_Obj[i] != null)
                {
                    Unit_Obj[i].GetComponent<SpriteRenderer>().color = hexColor(197, 255, 64, 255);
                }
            }

            StartCoroutine(DelayTime(0.2f));
        }
        else if (Temp_String == "White")
        {
            for (int i = 0; i < 10; i++)
            {
                if (Unit_Obj[i] != null)
                {
                    Unit_Obj[i].GetComponent<SpriteRenderer>().color = hexColor(255, 255, 255, 255);
                }
            }
        }
    }

    IEnumerator DelayTime(float Temp_Float)     //유닛 색 변이효과 (딜레이)
    {
        yield return new WaitForSeconds(Temp_Float);
        Unit_ImpactColor("White");
    }

    void HealthBar_Delay_Method()
    {
        HpBar_UI_Controll_Shadow.fillAmount = HpBar_UI_Controll_Shadow.fillAmount - 0.001f;

        if (HpBar_UI_Controll_Shadow.fillAmount < Health_CurrentVal_Shadow)
        {
            CancelInvoke("HealthBar_Delay_Method");
        }
    }

    void Combat_Instinct_Method()
    {
        //체력이 절반 이상인 순간, 추가데미지 0
        if (Health_CurrentVal > Health_MaxVal * 0.5)
        {
            Combat_Instinct_AddDamge = 0;
        }
        //체력이 절반 이하인 순간, 추가데미지 (Combat_Instinct_AddDamge_Val)
        else if (Health_CurrentVal <= Health_MaxVal * 0.5)
        {
            Combat_Instinct_AddDamge = Combat_Instinct_AddDamge_Val;
        }
    }

    private Vector4 hexColor(float r, float g, float b, float a)
    {
        Vector4 RGBA = new Vector4(r / 255, g / 255, b / 255, a / 255);
        return RGBA;
    }

    public void Continue_Method()    
    {
        //3초동안(Etc_Skill)
        InvokeRepeating("Continue_Damage", 0.5f, 0.5f);    //컨티뉴 데미지
        StartCoroutine(Continue_DelayTime(3.0f));          //최종 해제
    }

    void Continue_Damage()  //컨티뉴 디메지
    {
        if (Boss_Collider.enabled == true)
        {
            Health_CurrentVal -= Extra_Damage;

            Damage_Text_Value = Extra_Damage.ToString();
            Effect_Text_Create("Damage");
        }
    }

    IEnumerator Continue_DelayTime(float Temp_float)        //컨티뉴 해제
    {
        yield return new WaitForSeconds(Temp_float);

        CancelInvoke("Continue_Damage");
    }

    public void Tray_Method()       //보스몬스터가 한정된 시간 동안(Etc_Skill) 이동불능
    {
        StartCoroutine(Trap_DelayTime());
    }

    public IEnumerator Trap_DelayTime()
    {
        //보스인 상황에서만 작동
        if (Enum_Unit == _Unit.Boss)
        {
            gameObject.transform.parent.GetComponent<Entire_Enemy_Move>().TrapMove_Speed = 0;   //보스몬스터 이동 불능 상태

            yield return new WaitForSeconds(3);

            gameObject.transform.parent.GetComponent<Entire_Enemy_Move>().TrapMove_Speed = 1;   //보스몬스터 이동 불능 정지
        }
    }
}
