using UnityEngine;

/// <summary>
/// Swaps sprites as health falls below evenly spaced thresholds.
/// </summary>
public class Enemy_Sprite_Script : MonoBehaviour
{
    public SpriteRenderer[] Enemy_Sprite;
    public Sprite[] Sprite_Group;
    public float[] Health_Limit_Group;

    public Enemy_Hpbar_Script Enemy_Hpbar_Script;

    int Sprite_num;

    public GameObject EtcHit_Prefab;             // 피격 시 생성하는 효과
    public float EtcHit_Distance;                   // 피격 효과 랜덤 거리
    Vector3 EtcHit_Vector3;                      // 피격 효과 랜덤 좌표값

    void Start ()
    {
        Sprite_num = 0;

        // Overwrites any inspector values. With max 100 and 3 sprites, the thresholds are 75, 50
        // and 25.
        Health_Limit_Group = new float[Sprite_Group.Length];

        for (int i = 0; i < Sprite_Group.Length; i++)
        {
            Health_Limit_Group[i] = Enemy_Hpbar_Script.Health_MaxVal * (Sprite_Group.Length - i) / (Sprite_Group.Length + 1);
        }
	}

    public void EneSprite_Change()
    {
        if (EtcHit_Prefab != null)
        {
            float RandomNum = Random.Range(EtcHit_Distance * -1, EtcHit_Distance + 0.1f);
            // One random value serves both axes, so the offset lies on the diagonal.
            EtcHit_Vector3 = new Vector3(RandomNum, RandomNum, 0);
            Instantiate(EtcHit_Prefab, transform.position + transform.localRotation * EtcHit_Vector3, transform.rotation);
        }


        if (Sprite_Group.Length != 0)
        {
            // Starts at Sprite_num, so each threshold fires only once. A large hit steps through
            // every threshold it crosses.
            for (int i = 0 + Sprite_num; i < Sprite_Group.Length; i++)
            {
                //현재 체력값이 변경 순간, 다른 이미지로 교체하기
                if (Enemy_Hpbar_Script.Health_CurrentVal < Health_Limit_Group[i])
                {
                    //인덱스(0)부터 갯수(1)까지 하나라도 맞았다면, 그 다음 번호로 넘어가기 = 중복실행 방지

                    Sprite_num++;

                    //Sprite_num에 따라 피격 스프라이트 변환
                    for (int j = 0; j < Enemy_Sprite.Length; j++)
                    {
                        Enemy_Sprite[j].sprite = Sprite_Group[i];
                    }
                }
            }
        }
    }
}
