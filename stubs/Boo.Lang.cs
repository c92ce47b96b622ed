// Stand-in for the Boo.Lang library, which no registry serves. footballControls names the
// namespace and uses nothing from it, so it stays empty.
namespace Boo.Lang {
}
