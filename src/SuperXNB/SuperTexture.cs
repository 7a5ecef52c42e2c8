/*
 * Loads an XNB texture through a ContentManager, draws it onto an off-screen render target with
 * the shared SpriteBatch, and reads the pixels back as System.Drawing colors. The results go into
 * static fields that every caller shares, so each load replaces the previous image, width and
 * height. It relies on SuperXNB.graphics and SuperXNB.spriteBatch, which exist only after a
 * SuperXNB has been constructed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Drawing;
using Microsoft.Xna.Framework.Content;

namespace SuperXNB
{
    /// <summary>纹理类
    /// </summary>
    public class SuperTexture
    {
        /// <summary>XNA方式 储存贴图对象
        /// </summary>
        public static Texture2D gameTexture;/// 通用的图形处理接口，可以根据工作目的的不同采用不同的设定。
        /// <summary>使用ARGB颜色数据的修改方式
        /// </summary>
        public static System.Drawing.Color[] gameTextureData;/// System.Drawing.Color 通用型的色域定义，使用ARGB颜色值来定义2D平面点的颜色。
        /// <summary>获取或设置图片的宽度
        /// </summary>
        public static int width = 0, height = 0;

        /// <summary>加载贴图
        /// </summary>
        /// <param name="content">资源加载管理器，用来实际执行资源加载任务</param>
        /// <param name="fileName">xnb纹理文件名文本，包括了文件名（但无扩展名）与路径</param>
        public static void LoadTexture(ContentManager content, string fileName)
        {
            // Unloading disposes every asset this manager loaded before, including the previous
            // gameTexture, so older references to it become unusable.
            content.Unload();///资源对象的资源加载管理器内的XNB资源加载清空
            gameTexture = content.Load<Texture2D>(fileName);///使用图形资源的资源加载管理器内的加载函数来加载图形数据fileName路径中的文件
            // The target matches the texture's size and uses the Color format, so reading it back
            // gives exactly one color per pixel.
            RenderTarget2D tempRenderTarget2D = new RenderTarget2D(SuperXNB.graphics.GraphicsDevice, gameTexture.Width, gameTexture.Height, false, SurfaceFormat.Color, DepthFormat.Depth24Stencil8);///复制出图形数据的原始中间数据，绘制为局部图片对象。
            SuperXNB.graphics.GraphicsDevice.SetRenderTarget(tempRenderTarget2D);
            // Clearing to Transparent means any pixel the sprite does not cover reads back with
            // alpha zero.
            SuperXNB.graphics.GraphicsDevice.Clear(Microsoft.Xna.Framework.Color.Transparent);
            SuperXNB.spriteBatch.Begin();///启动sprite批量处理模式
            SuperXNB.spriteBatch.Draw(gameTexture, Vector2.Zero, Microsoft.Xna.Framework.Color.White);
            SuperXNB.spriteBatch.End();///结束sprite的绘图操作
            // Setting the target back to null sends later drawing to the back buffer again, and
            // the target's contents can then be read.
            SuperXNB.graphics.GraphicsDevice.SetRenderTarget(null);

            height = gameTexture.Height;///设置“高度”变量的数值为加载图片内容的高度
            width = gameTexture.Width;///设置“宽度”变量的数值为加载图片内容的宽度

            // Pixels are row-major: pixel (x, y) sits at index y * width + x, so in a 4x3 image
            // pixel (1, 2) is at index 9 of 12.
            gameTextureData = new System.Drawing.Color[gameTexture.Width * gameTexture.Height];///清空游戏图像的颜色数据
            Microsoft.Xna.Framework.Color[] tempColor = new Microsoft.Xna.Framework.Color[gameTexture.Width * gameTexture.Height];///创建中间色彩数组
            tempRenderTarget2D.GetData(tempColor);///接受绘制的中间数据
            for (int i = 0; i < tempColor.Length; i++)///开始遍历所有颜色并 进行数据格式转换
            {
                gameTextureData[i] = System.Drawing.Color.FromArgb(tempColor[i].A, tempColor[i].R, tempColor[i].G, tempColor[i].B);///相同点 四个局部通道
                // Any fully transparent pixel is reset to all-zero channels, so it compares equal
                // to every other transparent pixel whatever RGB it carried.
                if (gameTextureData[i].A == 0) { gameTextureData[i] = System.Drawing.Color.FromArgb(0, 0, 0, 0); }///不合理点 数据屏蔽
            }
            tempRenderTarget2D.Dispose();///释放中间数据
            tempRenderTarget2D = null;///空指针化
        }
    }
}
