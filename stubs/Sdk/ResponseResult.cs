// Stand-in for UniShare's ResponseResult: what a share callback receives.
namespace UniShare
{
    public class ResponseResult
    {
        public ReturnType returnType;
        public string description;
    }
}
