// Stand-in for UniShare's ReturnType: the outcome a share callback reports.
namespace UniShare
{
    public enum ReturnType
    {
        ESocketSuccess,
        EUserCancel,
        EAuthErr,
        ETimeout,
        ERequestErr,
    }
}
