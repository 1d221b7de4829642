// Stand-in for the LZMA SDK's ICodeProgress: the progress sink Decoder.Code takes (the game passes null).
namespace SevenZip
{
    public interface ICodeProgress
    {
    }
}
