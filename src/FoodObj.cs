/*
 * Defines battle timing constants and FoodObj, which shows one food item by taking a pooled sprite
 * object or creating a new one, styling it from a skin record and sizing it by energy; Dispose
 * returns the object to the shared pool.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Globalization;

public class BattleConstant
{
    public const float serverFrameCount = 20f;
    public const float bodyIntervalDistancePer = 0.25f;
    /// <summary>
    /// Logic period in seconds that BattleMainLoc counts down between movement steps.
    /// </summary>
    public const float clientFrameInterval = 0.047f;
}

public class TimeMode
{
    public const int nT = 0;
    public const int pT = 1;
}

public class FoodObj
{
    protected GameObject m_kObj;
    protected string m_strObjName;
    protected Transform m_kTrans;

    protected int m_nId;
    protected int m_nEnergy;
    protected float m_fScale;
    protected Vector2 m_kShakePos;
    protected Vector2 m_kOriginPos;
    protected float m_fPosShakeTime = 0.2f;

    protected float m_fEatTime = 0.1f;

    public static List<GameObject> kObjs = new List<GameObject>();
    public static int nObjCount = 0;

    public FoodObj(int id, int energy, int color, Vector2 pos)
    {
        m_nId = id;
        m_nEnergy = energy;
        SkinDesc skinDesc = DataManager.Instance.SkinDescContainer.GetSkinData(color);
 
        // The skin's first resource is a '#'-separated record: field 1 is the sprite name, field 2
        // the colour and field 3 a size factor, so it needs at least four fields.
        string[] desc = skinDesc.m_res[0].Split('#');

        GameObject kObj = null;
        m_strObjName = desc[1];
        // Takes from the front of the pool; when the pool is empty, a new object is made and given
        // the next sorting order.
        if (kObjs.Count > 0)
        {
            kObj = kObjs[0];
            kObjs.RemoveAt(0);
        }

        SpriteRenderer sprRender;
        if (kObj != null)
        {
            m_kObj = kObj;
            sprRender = m_kObj.GetComponent<SpriteRenderer>();
        }
        else
        {
            m_kObj = ResourcesManager.Instance.CreatePrefab("food",string.Format("Prefabs"));
            sprRender = m_kObj.GetComponent<SpriteRenderer>();
            nObjCount++;
            sprRender.sortingOrder = nObjCount;
        }
      

  
        float energyScale = 30f / 380f;
        float foodSize = float.Parse(desc[3], CultureInfo.InvariantCulture);        
        // Scale is (30 * energy + 350) / 380 capped at 3.1, then multiplied by 0.8 and the size
        // factor: energy 10 gives 650 / 380, about 1.71, so 1.37 times the size; energies of 28
        // and above reach the cap.
        m_fScale = Mathf.Min(3.1f, energyScale * m_nEnergy + 350f / 380f) * 0.8f * foodSize;

        sprRender.sprite = ResourcesManager.Instance.LoadSpriteFromPrefab(m_strObjName);
        sprRender.sortingLayerName = "Food";

        sprRender.color = NGUIText.ParseColor(desc[2], 0);
      
        
        m_kObj.SetActive(true);
        m_kTrans = m_kObj.transform;
        m_kTrans.localScale = Vector3.one * m_fScale;

        m_kObj.name = m_nId.ToString();
        m_kOriginPos = pos;
        m_kObj.transform.position = m_kOriginPos;
        m_kShakePos = m_kOriginPos;
    }

    public virtual void Update()
    {
       
    }
  

    public int GetId()
    {
        return m_nId;
    }

    public Vector2 GetPos()
    {
        return m_kOriginPos;
    }

    public void Dispose()
    {
        // Goes back to the end of the pool while the constructor takes from the front; the object
        // keeps its sprite, colour and scale until it is reused.
        kObjs.Add(m_kObj);
        m_kObj.SetActive(false);
    }

    public int GetEnergy()
    {
        return m_nEnergy;
    }
}
