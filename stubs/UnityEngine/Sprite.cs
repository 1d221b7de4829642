// Stand-in for Unity's Sprite: a named piece of art (blank here).
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
