// Stand-in for the EvviRex texture library. FXEditor builds a texture cache and hands it to the
// preview, which is itself a stand-in that draws no textures, so these classes hold nothing.
using EvviRex.Interfaces.Interfaces;
using EvviRex.Texture.Reader;

namespace EvviRex.Texture.Reader
{
    public class AllTextureReader
    {
    }

    public class DdsLoader
    {
    }

    public class TextureSearcher
    {
    }
}

namespace EvviRex.Texture.Object
{
    public class TextureCache : ITextureCache
    {
        public TextureCache(AllTextureReader reader, DdsLoader ddsLoader, TextureSearcher searcher)
        {
        }
    }
}
