// Stand-in for Unity IAP: Mainmenu names its namespaces and calls nothing in them.
namespace UnityEngine.Purchasing
{
}

namespace Stores
{
}
