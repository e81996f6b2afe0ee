// Stand-in for the maker's web runtime (VALRELIO.Runtime.Biz.Service), which can't be had: the
// marker interface that every service interface extends.
namespace VALRELIO.Runtime.Biz.Service
{
    /// <summary>
    /// 强类型Service标记接口（运行时的替身）
    /// </summary>
    public interface IStronglyTypedService
    {
    }
}
