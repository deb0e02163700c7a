// Stand-in for the Unity engine: the UI namespace, which two scripts import and do not use.
namespace UnityEngine.UI
{
	internal static class Vacio { }
}
