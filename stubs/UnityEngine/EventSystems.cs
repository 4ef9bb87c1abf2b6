// Stand-in for UnityEngine.EventSystems: the pointer event that Game's pointer handlers take.
namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
	}
}
