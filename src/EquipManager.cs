/*
 * Keeps equipment keyed by template id: Init rebuilds the table from a full list, and
 * DressEquipData applies partial updates to entries already present, then raises Equip_Update.
 */
using System.Collections.Generic;
using netData;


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
                // Indexer assignment, so a repeated template id keeps the last entry instead of
                // throwing.
                m_EquipDic[newEquip.Id] = newEquip;
            }
        }
    }
    public void DressEquipData(List<EquipData> equipList)
    {
        int tempSize = equipList.Count;
        for (int i = 0; i < tempSize; i++)
        {
            // Each update builds a temporary Equip to read its id, then updates the stored entry
            // with that id.
            Equip equip = new Equip(equipList[i]);
            Equip stored;
            // Ids not already in the table are ignored; the update event still fires once after
            // the loop, even for an empty list.
            if (m_EquipDic.TryGetValue(equip.Id, out stored))
            {
                stored.UpDataEquip(equipList[i]);
            }
        }

        LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.Equip_Update);
    }
}
