/// <summary>
/// Holds a byte array of NetworkDefine.BufferSize bytes plus a position index; Clear resets the
/// index and zeroes every byte.
/// </summary>
public class NetBuffer
{
    public byte[] m_Buffer = new byte[NetworkDefine.BufferSize];
    public int m_PosIndex = 0;

    public void Clear()
    {
        m_PosIndex = 0;
        for (int i = 0; i < m_Buffer.Length; i++)
        {
            m_Buffer[i] = 0;
        }
    }
}
