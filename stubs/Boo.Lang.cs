// Stand-in for the Boo.Lang namespace (Unity's old Boo runtime): seven scripts name it with `using Boo.Lang;` and none uses it.
// An empty namespace only counts in the same compilation, so this file is compiled with the scripts.
namespace Boo.Lang { }
