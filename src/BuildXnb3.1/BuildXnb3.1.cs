/*
 * Loads a named XNA content texture and returns its pixels as System.Drawing colors. LoadTexture
 * starts a LoadGame, whose LoadContent exits at once so Run returns after setup, then loads the
 * asset through that game's content manager and copies each pixel across.
 */
using System.Drawing;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace BuildXnb3._1
{
    public class LoadGame : Game
    {
        public GraphicsDeviceManager graphics;
        public SpriteBatch spriteBatch;

        public LoadGame()
        {
            graphics = new GraphicsDeviceManager(this);
            // Asset names passed to Content.Load resolve relative to this folder.
            Content.RootDirectory = "Content";
        }

        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);
            // Ends the game loop so that Run in LoadTexture returns.
            Exit();
        }
    }
    
    public class BuildXnb3_1
    {
        public static System.Drawing.Color[] LoadTexture(string name, ref int w, ref int h)
        {
            LoadGame game = new LoadGame();
            // Blocks until LoadContent calls Exit.
            game.Run();

            Texture2D tex = game.Content.Load<Texture2D>(name);
            w = tex.Width;
            h = tex.Height;

            // One entry per pixel, so a 4x3 texture gives 12.
            Microsoft.Xna.Framework.Graphics.Color[] data = new Microsoft.Xna.Framework.Graphics.Color[tex.Width * tex.Height];
            System.Drawing.Color[] colors = new System.Drawing.Color[tex.Width * tex.Height];

            tex.GetData<Microsoft.Xna.Framework.Graphics.Color>(data);
            // Reorders channels into the alpha, red, green, blue argument order of FromArgb.
            for (int i = 0; i < data.Length; i++)
                colors[i] = System.Drawing.Color.FromArgb(data[i].A, data[i].R, data[i].G, data[i].B);
            return colors;
        }
    }
}
