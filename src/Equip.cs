/*
 * Holds one equipment entry, a template id and a place, taken from EquipData; UpDataEquip
 * overwrites both in place.
 */
using netData;

public class Equip
{
    protected int m_Place;

    protected int m_Id;

    public Equip(EquipData equipdata)
    {
        m_Place = equipdata.pos;
        m_Id = equipdata.tempId;
    }

    public int Place
    {
        get { return m_Place; }
    }
    public int Id
    {
        get {return m_Id;}
    }
    public void UpDataEquip(EquipData data)
    {
        m_Id = data.tempId;
        m_Place = data.pos;
    }
}
