/*
 * A food item built from network data, whose point is given in hundredths of a unit. After a snake
 * is set as its eater, each Update pulls it toward that snake's mouth and shrinks it. It then
 * queues its id in BattleData and disposes itself once it is close enough, or once the snake has
 * no transform.
 */
using UnityEngine;
using netData;
public class FoodNet: FoodObj {
    private SnakeNet m_kEatSnake;
    public FoodNet(FoodData data) : base(data.id, data.length, data.color, new Vector2(data.point.x / 100f, data.point.y / 100f))
    {
        
    }
    public override void Update()
    {
        if (m_kEatSnake != null)
        {
            if (m_kEatSnake.GetTrans() != null)
            {
                Vector3 enf = m_kEatSnake.GetTrans().position + m_kEatSnake.GetTrans().right * m_kEatSnake.GetScale() / 2;

                // m_fEatTime grows every frame, so the lerp factor reaches 1 within about a second
                // and the food lands on the target.
                m_kTrans.position = Vector2.Lerp(m_kTrans.position, enf, m_fEatTime += Time.deltaTime);
                m_fScale = Mathf.Lerp(m_fScale, 0.4f * m_fScale, 0.3f);
                m_kTrans.localScale = Vector3.one * m_fScale;

                // A squared distance of 0.1 means within about 0.32 units.
                if (Vector2.SqrMagnitude(m_kTrans.position - enf) < 0.1f)
                {
                    BattleData.Instance().kFoodDelIds.Add(GetId());
                    Dispose();
                }
            }
            else
            {
                BattleData.Instance().kFoodDelIds.Add(GetId());
                Dispose();
            }
        }
    }
    public void SetEatSnakeTrans(SnakeNet snake)
    {
        m_kEatSnake = snake;
    }
    public bool IsBeEat()
    {
        return m_kEatSnake != null;
    }
}
