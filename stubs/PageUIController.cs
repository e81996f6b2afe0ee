// Stand-in for the maker's web runtime (VALRELIO.Runtime.WebUI), which can't be had: the base
// class of page controllers, empty because nothing here calls a member of it.
namespace VALRELIO.Runtime.WebUI.Controllers
{
    /// <summary>
    /// 页面控制器基类（运行时的替身）
    /// </summary>
    public class PageUIController
    {
    }
}
