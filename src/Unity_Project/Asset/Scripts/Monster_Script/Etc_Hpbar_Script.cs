using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A simpler health bar. It has no difficulty scaling, death effects or health text, and it
/// destroys its own object at zero health.
/// </summary>
public class Etc_Hpbar_Script : MonoBehaviour
{
    public GameObject Canvas_Parent_Obj;
    public GameObject HpBar_Prefab;
    GameObject HpBar_Prefab_Instantiate;
    GameObject HpBar_Prefab_Child_Instantiate;    //차일드 오브젝트 생성
    Vector3 HpBar_Prefab_Vector3;  //체력바와 캐릭터의 거리 벡터 값
    [HideInInspector]
    public Image HpBar_Prefab_Controll;     //참조해주는 용도(원래 체력바)
    Transform Transform_HpBar_Prefab;        //체력바 프리팹 트랜스폼
    Transform Transform_This_Obj;            //부모 영웅 오브젝트   

    float Health_MaxValue_ControllType;
    [HideInInspector]
    public int Health_CurrentVal;                   //현재 체력 변수

    public GameObject Damage_Text_Prefab;
    public GameObject Big_Text_Prefab;
    GameObject Text_Instantiate;           //데미지 텍스트 인스턴트 변수
    [HideInInspector]
    public string Text_Value;

    public float HpBar_Distance;                    //체력바로부터 유닛의거리
    public float Health_MaxVal;
    public float Enemy_Defense;

    public GameObject[] Unit_Obj = new GameObject[10];           //임팩트 색을 변경할 오브젝트를 넣을 배열

    public delegate void DamageEvent();
    public event DamageEvent Damage_Apply;

    void Start()
    {
        HpBar_Prefab_Instantiate = Instantiate(HpBar_Prefab, transform.position, Quaternion.Euler(0, 0, 0)) as GameObject;
        Transform_HpBar_Prefab = HpBar_Prefab_Instantiate.GetComponent<Transform>();
        Transform_This_Obj = gameObject.GetComponent<Transform>();
        HpBar_Prefab_Instantiate.transform.SetParent(Canvas_Parent_Obj.transform);
        // SetParent keeps the world transform by default, so local scale is reset to 1.
        HpBar_Prefab_Instantiate.GetComponent<RectTransform>().transform.localScale = new Vector3(1, 1, 1);

        Unit_MiniBar(); //체력바 컨트롤러 함수
        HpBar_Prefab_Vector3 = new Vector3(0.0f, HpBar_Distance, 0.0f);

        Health_CurrentVal = (int)Health_MaxVal;

        // Health_MaxVal must not be zero. After the next statement, Enemy_Defense holds 1 / (1 + D
        // / 100), so D = 100 gives 0.5.
        Health_MaxValue_ControllType = 1 / Health_MaxVal;
        //방어력 수정

        Enemy_Defense = 1 - (1 - 1.0f / (0.01f * Enemy_Defense + 1.0f));

        //유닛 갱신시 델리게이트 직하단 이벤트 변경
        Damage_Apply = null;
        // The event is cleared first so this handler is the only subscriber.
        Damage_Apply += Ene_MaxHp_Damage_Apply;


    }



    void Update()
    {
        if (HpBar_Prefab_Controll != null)
        {
            Transform_HpBar_Prefab.position = Camera.main.ViewportToScreenPoint(Camera.main.WorldToViewportPoint(Transform_This_Obj.position + Transform_This_Obj.localRotation * HpBar_Prefab_Vector3));
            Transform_HpBar_Prefab.rotation = Transform_This_Obj.localRotation;
        }
        
        // Called without a null check. The handler is never removed, and the object is destroyed
        // at zero health.
        Damage_Apply();
    }

    void Unit_MiniBar() //체력바 컨트롤러 함수
    {

        //---------------------------------------------- 캔버스 안에 있는 체력바를 정확하게 불러오기

        HpBar_Prefab_Child_Instantiate = HpBar_Prefab_Instantiate.transform.FindChild("HpBar_Controll").gameObject;
        HpBar_Prefab_Controll = HpBar_Prefab_Child_Instantiate.GetComponent<Image>();
    }

    void Ene_MaxHp_Damage_Apply()       //적과의 충돌판정 + 스케일 변동(위에 방어력 수식이 포함)
    {
        if (Health_CurrentVal <= 0)     //체력바가 다 달면, 터지기
        {
            Health_CurrentVal = 0;      //0이면 터지기에서 0으로 값을 초기화

            Destroy(HpBar_Prefab_Instantiate);      //체력바 인스턴스화 파괴
            // Destroys this object itself, unlike Enemy_Hpbar_Script, which destroys its parent.
            Destroy(gameObject);   //몬스터 파괴(체력바보다 늦게 호출되도록 조작)  
        }

        // Destroy waits until the end of the frame, so on the zero-health frame this still sets
        // the fill to 0.
        HpBar_Prefab_Controll.fillAmount = Health_CurrentVal * Health_MaxValue_ControllType;
    }


    public void Effect_Text_Create(string Text_Type)    //텍스트 생성(피, 치유)
    {
        if (Text_Type == "Damage")      //데미지 텍스트 생성
        {
            //인스턴스화 (생성할 대상 프리팹, 부모 위치값 + 왼쪽으로 좀 이동, 회전값)
            Text_Instantiate = Instantiate(Damage_Text_Prefab, Transform_This_Obj.position + new Vector3(-100, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;

            //생성된 텍스트의 동적 텍스트의 값 = \n은 \n!! 
            Text_Instantiate.GetComponent<Text>().text = Text_Value;
        }

        else if (Text_Type == "Big")       //크리티컬 텍스트 생성
        {
            //인스턴스화 (생성할 대상 프리팹, 부모 위치값 + 왼쪽으로 좀 이동, 회전값)
            Text_Instantiate = Instantiate(Big_Text_Prefab, Transform_This_Obj.position + new Vector3(-100, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;

            //생성된 텍스트의 동적 텍스트의 값 = \n은 \n!! 
            Text_Instantiate.GetComponent<Text>().text = "CRITICAL\n" + Text_Value;
        }

        //캔버스 바로 아래로 생성된 텍스트 프리팹을 위치시킴(캔버스를 식별 못하기 때문에 수동연결)
        Text_Instantiate.transform.SetParent(Canvas_Parent_Obj.transform);

        //생성된 프리팹의 크기에 변화가 강제로 생겼으니, 변화를 초기화(강제로 크기를 건들여서, 비례 관계를 초기화 시키는 것이다) 
        Text_Instantiate.GetComponent<Text>().transform.localScale = new Vector3(1, 1, 0);

        Text_Instantiate.GetComponent<Effect_Text_Script>().Create_Tran = this.gameObject.transform;

        // Flashes red, then reverts to white after 0.05 s.
        Unit_ImpactColor("Red");

    }


    void Unit_ImpactColor(string Temp_String)
    {
        if (Temp_String == "Red")
        {
            // Always reads 10 slots, so Unit_Obj needs at least 10 entries, each non-null one with
            // a SpriteRenderer.
            for (int i = 0; i < 10; i++)
            {
                if (Unit_Obj[i] != null)
                {
                    Unit_Obj[i].GetComponent<SpriteRenderer>().color = hexColor(229, 153, 153, 255);
                }
            }

            StartCoroutine(DelayTime(0.05f));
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

    private Vector4 hexColor(float r, float g, float b, float a)
    {
        Vector4 RGBA = new Vector4(r / 255, g / 255, b / 255, a / 255);
        return RGBA;
    }
}
