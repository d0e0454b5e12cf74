// Stand-in for the rest of PlayHaven's SDK: the types that src/PlayHaven/Handlers.cs names in its
// delegates. Nothing calls a member of them, so they are empty.
namespace PlayHaven
{
    public class Error
    {
    }

    public class Reward
    {
    }

    public class Purchase
    {
    }
}
