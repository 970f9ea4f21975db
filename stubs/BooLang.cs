// Stand-in of the namespace Boo.Lang, which eight scripts name in a using and none of whose types
// they use. NuGet does not serve it; a namespace with no type is not seen from another assembly,
// so it holds one internal class.
namespace Boo.Lang {
	
	internal class Builtins {
	}
}
