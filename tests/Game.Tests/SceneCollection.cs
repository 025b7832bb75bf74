using Xunit;

namespace Game.Tests
{
    // Tests that run the player loop share the engine's one scene: they run one at a time.
    [CollectionDefinition("Scene", DisableParallelization = true)]
    public class SceneCollection { }
}
