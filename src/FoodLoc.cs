/*
 * Every third LogicUpdate, the food checks each active, non-invincible snake and credits its
 * energy to the first one in reach. Update then draws it toward that snake's head while shrinking
 * it, and removes and disposes it once it arrives, once the snake's transform is gone, or once its
 * origin leaves the camera.
 */
using UnityEngine;

public class FoodLoc : FoodObj
{
	SnakeLoc m_kEatSnake;

	//食物检测间隔
	private int logicInterval;


	public FoodLoc(int id, int energy, int color, Vector2 pos) : base(id, energy, color, pos)
	{
		this.logicInterval = 0;
	}

	public override void Update ()
	{
		if (m_kEatSnake != null) {
			if(m_kEatSnake.GetTrans() != null){
			Vector3 eatPos = m_kEatSnake.GetTrans().position + m_kEatSnake.GetTrans().right * m_kEatSnake.GetScale() / 2f;
			// The lerp factor grows by deltaTime each frame, so the pull gets stronger over time.
			m_kTrans.position = Vector2.Lerp(m_kTrans.position, eatPos, (m_fEatTime += Time.deltaTime));
			
			// Scale becomes s + 0.3 * (0.4s - s) = 0.82s, shrinking by 18% each frame.
			m_fScale = Mathf.Lerp(m_fScale, 0.4f * m_fScale, 0.3f);
			m_kTrans.localScale = Vector3.one * m_fScale;
			if(Vector2.SqrMagnitude(m_kTrans.position - eatPos) < 0.1f)
			{
				BattleDataLoc.Instance().kFoods.Remove(this);
				Dispose();
			}
			}
			else
			{
				BattleDataLoc.Instance().kFoods.Remove(this);
				Dispose();
			}
		} else if (BattleDataLoc.Instance().kCurrentSnake != null && !BattleDataLoc.Instance().kCamera.PointInCamera(m_kOriginPos)) {
			BattleDataLoc.Instance().kFoods.Remove(this);
			Dispose();
		}
	}

	public void LogicUpdate(){
		//利用替身思维 状态 减客户端计算压力
		this.logicInterval++;
		if(this.logicInterval == 3){
		
			//检查
			for(int i =0;i< BattleDataLoc.Instance().kAllSnakeLoc.Count;i++){
				SnakeLoc tmpSnake = BattleDataLoc.Instance().kAllSnakeLoc[i];
				if(tmpSnake != null){
					//当蛇存活 且 可被食用
					if(tmpSnake.IsActive() && !tmpSnake.IsInvincible()){
						this.CheckSnakeEat(tmpSnake);
					}
				}
			}
			this.logicInterval = 0;
		}
	}
	
	private void CheckSnakeEat(SnakeLoc snakeLoc)
	{
		// Once a snake has claimed this food, no other snake can take its energy.
		if (m_kEatSnake != null) {
			return;
		}

		//吃蛇的头多前面一些 1f
		float eatDist = snakeLoc.GetScale() + 1f;
		Vector2 snakePos = snakeLoc.GetPos();
		
		float distX = Mathf.Abs(snakePos.x - m_kOriginPos.x);
		float distY = Mathf.Abs(snakePos.y - m_kOriginPos.y);
		
		//X方向上的差大于 吃的最大距离 完全没突破可能，后面计算可以越过，这里就过滤掉
		if(distX > eatDist && distY > eatDist){
			return ;
		}
		
		if ((snakePos-m_kOriginPos).sqrMagnitude < eatDist*eatDist) {
			m_kEatSnake = snakeLoc;
			snakeLoc.SetEnergy(snakeLoc.GetEnergy() + m_nEnergy);
		}
	}
}
