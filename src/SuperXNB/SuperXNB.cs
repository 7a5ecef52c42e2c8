/*
 * Main builds the game object but does not start its loop. The constructor creates the graphics
 * device and the shared SpriteBatch, which SuperTexture reads through static fields.
 * SuperXNBBegin.LoadTexture passes the game's ContentManager to SuperTexture, so Main must run
 * before it is called.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SuperXNB
{
    #region 主函数
    public class SuperXNBBegin
    {
        /// <summary>
        /// This stays null until Main runs, and LoadTexture would fail before that.
        /// </summary>
        public static SuperXNB superXNB;
        /// <summary>是XNA游戏的主入口点。</summary>
        [STAThread]
        public static void Main()
        {
            superXNB = new SuperXNB();
        }
        /// <summary>
        /// The path is relative to Content.RootDirectory and has no extension.
        /// </summary>
        public static void LoadTexture(string pathName)
        {
            SuperTexture.LoadTexture(superXNB.Content, pathName);
        }
    }
    #endregion
    public class SuperXNB : Game///自主编写的用来控制XNA代码的主函数对象
    {
        /// <summary>
        /// These are static so SuperTexture can reach them without a Game reference. Each new
        /// SuperXNB overwrites them.
        /// </summary>
        public static GraphicsDeviceManager graphics;
        public static SpriteBatch spriteBatch;

        ///构造函数
        public SuperXNB()
        {
            graphics = new GraphicsDeviceManager(this);///创建图形设备管理器graphics
            Content.RootDirectory = "Content";///设置图形设备的资源内容根目录
            // Applying changes here creates the GraphicsDevice at once, so the SpriteBatch can be
            // built in the constructor instead of waiting for LoadContent.
            graphics.ApplyChanges();///创建图形设备，SpriteBatch需要它
            spriteBatch = new SpriteBatch(GraphicsDevice);///将图形设备放在sprite批量处理上
        }

        /// <summary>此游戏初始化
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
        }

        /// <summary>LoadContent将在每次将资源加载到graphics中时调用，不用于本工程
        /// </summary>
        protected override void LoadContent()
        {
        }

        /// <summary>Unload资源对象，不用于本工程
        /// </summary>
        protected override void UnloadContent()
        {
        }
    }
}
