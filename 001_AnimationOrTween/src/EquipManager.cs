using System.Collections.Generic;
using netData;


/// <summary>
/// Worn equipment keyed by template id (not by slot), so two entries with the same id keep only the
/// last.
/// </summary>
public class EquipManager
{
    private Dictionary<int, Equip> m_EquipDic;

    public EquipManager()
    {
        m_EquipDic = new Dictionary<int, Equip>();
    }
    public Dictionary<int,Equip> EquipDic
    {
        get { return m_EquipDic; }
    }

    public void Init(List<EquipData> equipList)
    {
        m_EquipDic.Clear();
        //初始化
        if (equipList != null)
        {
         
            for (int i = 0; i < equipList.Count; i++)
            {
                Equip newEquip = new Equip(equipList[i]);
                m_EquipDic[newEquip.Id] = newEquip;
            }
        }
    }
    public void DressEquipData(List<EquipData> equipList)
    {
        int tempSize = equipList.Count;
        for (int i = 0; i < tempSize; i++)
        {
            // Each update builds a throwaway Equip and checks the key by pos, while the dictionary
            // is keyed by id. Stored entries are not changed here; only the Equip_Update event
            // goes out.
            Equip equip = new Equip(equipList[i]);
            if (m_EquipDic.ContainsKey(equipList[i].pos))
            {
                equip.UpDataEquip(equipList[i]);
            }
        }

        LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.Equip_Update);
    }
}
