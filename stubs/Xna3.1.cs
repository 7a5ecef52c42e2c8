/// XNA Framework 3.1 stand-in: no registry serves XNA 3.1, so this plain replacement holds only what src/BuildXnb3.1 calls.
/// It has no window or graphics device; ContentManager.Load really reads uncompressed XNA 3.1 (.xnb version 4) textures.
using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework
{
    /// <summary>Game with no window: Run loads the content once and returns
    /// </summary>
    public class Game
    {
        public ContentManager Content { get; } = new ContentManager();
        public GraphicsDevice GraphicsDevice { get; } = new GraphicsDevice();

        /// <summary>
        /// Run only calls LoadContent and returns; XNA's Run keeps looping until Exit.
        /// </summary>
        public void Run()
        {
            LoadContent();
        }

        public void Exit()
        {
        }

        protected virtual void LoadContent()
        {
        }
    }

    public class GraphicsDeviceManager
    {
        public GraphicsDeviceManager(Game game)
        {
        }
    }
}

namespace Microsoft.Xna.Framework.Audio { }
namespace Microsoft.Xna.Framework.Input { }
namespace Microsoft.Xna.Framework.Media { }

namespace Microsoft.Xna.Framework.Graphics
{
    public class GraphicsDevice
    {
    }

    public class SpriteBatch
    {
        public SpriteBatch(GraphicsDevice graphicsDevice)
        {
        }
    }

    /// <summary>XNA 3.1 colour, laid out as SurfaceFormat.Color stores it: B, G, R, A
    /// </summary>
    public struct Color
    {
        public byte B, G, R, A;
    }

    public class Texture2D
    {
        private readonly byte[] pixels;///level 0, four bytes a pixel
        public int Width { get; }
        public int Height { get; }

        public Texture2D(int width, int height, byte[] pixels)
        {
            Width = width;
            Height = height;
            this.pixels = pixels;
        }

        public void GetData<T>(T[] data) where T : struct
        {
            MemoryMarshal.Cast<byte, T>(pixels).CopyTo(data);
        }
    }
}

namespace Microsoft.Xna.Framework.Content
{
    public class ContentManager
    {
        public string RootDirectory { get; set; } = "";

        /// <summary>Reads RootDirectory/assetName.xnb under the program's folder
        /// </summary>
        public T Load<T>(string assetName)
        {
            using BinaryReader reader = new BinaryReader(File.OpenRead(Path.Combine(AppContext.BaseDirectory, RootDirectory, assetName + ".xnb")));
            byte[] header = reader.ReadBytes(6);///"XNB", platform, version, flags
            if (header[0] != 'X' || header[1] != 'N' || header[2] != 'B' || header[4] != 4 || header[5] != 0)
                throw new InvalidDataException(assetName + " is not an uncompressed XNA 3.1 .xnb");
            reader.ReadInt32();///file size
            for (int readers = reader.Read7BitEncodedInt(); readers > 0; readers--)
            {
                reader.ReadString();///type reader name
                reader.ReadInt32();///type reader version
            }
            reader.Read7BitEncodedInt();///shared resource count
            reader.Read7BitEncodedInt();///the object's type reader index
            if (reader.ReadInt32() != 1)
                throw new InvalidDataException(assetName + " is not SurfaceFormat.Color");
            int width = reader.ReadInt32(), height = reader.ReadInt32();
            reader.ReadInt32();///level count
            return (T)(object)new Texture2D(width, height, reader.ReadBytes(reader.ReadInt32()));
        }
    }
}
