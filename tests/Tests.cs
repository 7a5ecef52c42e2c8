/*
 * Checks both loaders against .xnb textures the tests write into the Content folder beside the
 * test binary, then checks the example program's printed output.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using BuildXnb3._1;
using SuperXNB;
using Xunit;
using DrawingColor = System.Drawing.Color;

public class Tests
{
    /// <summary>Writes Content/name.xnb: one Texture2D of one level, pixels as the file stores them
    /// </summary>
    static void WriteXnb(string name, byte version, int surfaceFormat, int width, int height, byte[] pixels)
    {
        MemoryStream stream = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write(Encoding.ASCII.GetBytes("XNBw"));
        // After the four bytes "XNBw" come the version, zero flags, four bytes for the file size,
        // and a one-byte count of type readers.
        writer.Write(new byte[] { version, 0, 0, 0, 0, 0, 1 });///flags, file size (set below), one type reader
        // BinaryWriter prefixes the string with its 7-bit encoded length, which
        // BinaryReader.ReadString expects.
        writer.Write("Microsoft.Xna.Framework.Content.Texture2DReader");
        writer.Write(0);
        writer.Write(new byte[] { 0, 1 });///no shared resources, object of type reader 1
        // Writes the surface format, width, height, one level, and the byte length of that level.
        foreach (int value in new[] { surfaceFormat, width, height, 1, pixels.Length })
            writer.Write(value);
        writer.Write(pixels);
        // Offset 6 is where the file size goes, and the size is known only once everything has
        // been written.
        writer.Seek(6, SeekOrigin.Begin);
        writer.Write((int)stream.Length);
        Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "Content"));
        File.WriteAllBytes(Path.Combine(AppContext.BaseDirectory, "Content", name + ".xnb"), stream.ToArray());
    }

    [Fact]
    public void Xna31TextureKeepsEveryChannel()
    {
        // Version 4 with format 1 is stored as B, G, R, A, so the bytes 1, 2, 3, 4 must come back
        // as ARGB (4, 3, 2, 1).
        WriteXnb("tex31", 4, 1, 2, 1, new byte[] { 1, 2, 3, 4, 50, 60, 70, 80 });///B, G, R, A
        int w = 0, h = 0;
        DrawingColor[] pixels = BuildXnb3_1.LoadTexture("tex31", ref w, ref h);
        Assert.Equal((2, 1), (w, h));
        Assert.Equal(new[] { DrawingColor.FromArgb(4, 3, 2, 1), DrawingColor.FromArgb(80, 70, 60, 50) }, pixels);
    }

    [Fact]
    public void Xna40TexturesDrawnAndReadBack()
    {
        // The last pixel is stored as 90, 80, 70 with alpha 0, and the test expects it back as all
        // zeros.
        WriteXnb("tex40a", 5, 0, 2, 2, new byte[] { 255, 0, 0, 255, 10, 20, 30, 40, 1, 2, 3, 200, 90, 80, 70, 0 });///R, G, B, A
        // Every fourth byte is an alpha of 255 and every other byte is i*10, so pixel p has R=40p,
        // G=40p+10, B=40p+20; for p=5 that gives 200, 210, 220.
        WriteXnb("tex40b", 5, 0, 3, 2, Enumerable.Range(0, 24).Select(i => (byte)(i % 4 == 3 ? 255 : i * 10)).ToArray());
        SuperXNBBegin.Main();
        SuperXNBBegin.LoadTexture("tex40a");
        Assert.Equal((2, 2), (SuperTexture.width, SuperTexture.height));
        Assert.Equal(new[] { DrawingColor.FromArgb(255, 255, 0, 0), DrawingColor.FromArgb(40, 10, 20, 30), DrawingColor.FromArgb(200, 1, 2, 3), DrawingColor.FromArgb(0, 0, 0, 0) }, SuperTexture.gameTextureData);
        // The second load replaces the first texture's size and data in SuperTexture's fields.
        SuperXNBBegin.LoadTexture("tex40b");
        Assert.Equal((3, 2), (SuperTexture.width, SuperTexture.height));
        Assert.Equal(Enumerable.Range(0, 6).Select(p => DrawingColor.FromArgb(255, p * 40, p * 40 + 10, p * 40 + 20)), SuperTexture.gameTextureData);
    }

    [Fact]
    public void ExamplePrintsSizeAndRowsOfSample()
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Assert.Equal(0, Example.Program.Main(new[] { "3.1", "sample31" }));
        // The expected text assumes "\n" is the newline that Console.WriteLine writes.
        Assert.Equal("sample31: 2x2\nFFFF0000 FF00FF00\n800000FF 00FFFFFF\n", output.ToString());
    }
}
