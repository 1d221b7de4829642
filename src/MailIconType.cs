using UnityEngine;

/// <summary>
/// Icon kinds for mail attachments, with None as the zero default.
/// </summary>
public enum MailIconType
{
    None,
    Gem,
    Money,
    Prop,
}
