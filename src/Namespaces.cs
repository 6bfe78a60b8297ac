// Namespaces that files import and that hold none of the game's types.
namespace Engine.Persistence
{
}

namespace Engine.Options
{
}

namespace Engine.Analytics
{
}
