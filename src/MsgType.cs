/// <summary>
/// Message content kinds, with None as zero ahead of text and audio.
/// </summary>
public enum MsgType
{
    None,
    TextType,
    AudioType,
}
